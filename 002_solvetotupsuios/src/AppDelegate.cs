using MonoTouch.Foundation;


namespace solveto.tupsu.ios
{
    [Register("AppDelegate")]
    public partial class AppDelegate : MonoTouch.UIKit.UIApplicationDelegate
    {
		/// <summary>
		/// Registered under the name "AppDelegate" so native code can find this class by that name.
		/// </summary>
		public AppDelegate()
		{
		}
    }
}
