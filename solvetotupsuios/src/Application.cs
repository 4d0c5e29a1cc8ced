using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace solveto.tupsu.ios
{
    /// <summary>
    /// Starts UIKit with the application delegate registered as "AppDelegate".
    /// </summary>
    public class Application
    {
	// This is the main entry point of the application.
	static void Main (string[] args)
	{
		UIApplication.Main (args, null, "AppDelegate");
	}
    }
}
