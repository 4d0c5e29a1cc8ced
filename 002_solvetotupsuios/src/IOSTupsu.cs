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
        /// These overrides have empty bodies, so the calls return without acting.
        /// </summary>
        public override void openUrl(string str)
        {
        }

        public override void openTwitterUrl(string levelname)
        {
        }

        public override void openLikeUrl()
        {
        }
    }
}
