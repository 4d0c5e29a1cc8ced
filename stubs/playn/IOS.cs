// Stand-in for PlayN's iOS backend (playn.ios): IOSPlatform registers itself with PlayN and puts
// its game view into the app's view controller. The view turns UIKit touches into pointer
// events, a display link runs one frame per 1/60 s, and drawing the view prints the layer tree.
using System;
using System.Drawing;
using MonoTouch.CoreAnimation;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using playn.core;

namespace playn.ios
{
    public class IOSPlatform : Platform
    {
        /// <summary>The frame time handed to Game.update, in milliseconds.</summary>
        public const float FrameMs = 1000f / 60f;

        /// <summary>The view the game is shown in (full screen, inside the view controller's view).</summary>
        public IOSGameView gameView { get; }

        private IOSPlatform(UIViewController vc) : base(1024, 768)
        {
            gameView = new IOSGameView(this, UIScreen.MainScreen.Bounds);
            vc?.View.AddSubview(gameView);
        }

        /// <summary>Makes a fresh platform for a 1024 x 768 landscape screen and gives it to PlayN.</summary>
        public static IOSPlatform register(UIApplication app, UIViewController vc)
        {
            var platform = new IOSPlatform(vc);
            PlayN.setPlatform(platform);
            return platform;
        }

        /// <summary>Calls game.init() now; from then on the display link runs a frame each 1/60 s.</summary>
        public override void run(Game game)
        {
            this.game = game;
            game.init();
            CADisplayLink.Create(() => frame(FrameMs)).AddToRunLoop(NSRunLoop.Main, NSRunLoop.NSDefaultRunLoopMode);
        }

        /// <summary>Runs one frame by hand (as the display link does).</summary>
        public void tick() => frame(FrameMs);
    }

    /// <summary>The game's UIKit view: touches become pointer events, Draw prints the screen.</summary>
    public class IOSGameView : UIView
    {
        private readonly IOSPlatform platform;

        internal IOSGameView(IOSPlatform platform, RectangleF frame) : base(frame) { this.platform = platform; }

        public override void TouchesBegan(UITouch touch) { PointF p = touch.LocationInView(this); platform.pointerStart(p.X, p.Y); }
        public override void TouchesMoved(UITouch touch) { PointF p = touch.LocationInView(this); platform.pointerDrag(p.X, p.Y); }
        public override void TouchesEnded(UITouch touch) { PointF p = touch.LocationInView(this); platform.pointerEnd(p.X, p.Y); }

        public override void Draw(RectangleF rect) => platform.describe(Console.Out);
    }
}
