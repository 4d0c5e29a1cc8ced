using MonoTouch.Foundation;
using MonoTouch.UIKit;
using playn.core;
using playn.ios;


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

		private UIWindow window;

		/// <summary>
		/// Makes the window and its view controller, registers PlayN's iOS platform on them and
		/// runs the game.
		/// </summary>
		public override bool FinishedLaunching(UIApplication app, NSDictionary options)
		{
			window = new UIWindow(UIScreen.MainScreen.Bounds);
			UIViewController vc = new UIViewController();
			window.RootViewController = vc;
			window.MakeKeyAndVisible();
			IOSPlatform.register(app, vc);
			PlayN.run(new IOSTupsu(vc));
			return true;
		}
    }
}
