using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace solveto.tupsu.ios
{
    /// <summary>
    /// Main has an empty body here, so nothing starts the UIKit run loop.
    /// </summary>
    public class Application
    {
	// This is the main entry point of the application.
	static void Main (string[] args)
	{
	}
    }
}
