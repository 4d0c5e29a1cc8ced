using MonoTouch.UIKit;
using solveto.tupsu.core;
using MonoTouch.Twitter;

namespace solveto.tupsu.ios
{
    class IOSTupsu : Tupsu
    {
        /// <summary>
        /// Screen the platform hooks present from; set once by the constructor.
        /// </summary>
        private UIViewController vc;

        public IOSTupsu(UIViewController vc) : base()
        {
            this.vc = vc;
        }

        /// <summary>
        /// These overrides hand the work to the device: its browser, and a tweet sheet presented
        /// from vc.
        /// </summary>
        public override void openUrl(string url)
        {
            UIApplication.SharedApplication.OpenUrl(new MonoTouch.Foundation.NSUrl(url));
        }

        public override void openTwitterUrl(string levelname)
        {
            TWTweetComposeViewController tweet = new TWTweetComposeViewController();
            tweet.SetInitialText("I solved level " + levelname + "!");
            vc.PresentViewController(tweet, true, null);
        }

        /// <summary>
        /// The like page's address is the "likeUrl" setting.
        /// </summary>
        public override void openLikeUrl()
        {
            openUrl(settings().value("likeUrl", ""));
        }
    }
}
