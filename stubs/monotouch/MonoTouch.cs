// Stand-in for Xamarin's MonoTouch bindings of iOS (MonoTouch.Foundation, MonoTouch.UIKit,
// MonoTouch.CoreAnimation, MonoTouch.Twitter). UIApplication.Main plays the device: it starts the
// registered app delegate, then reads commands from standard input (tap, drag, wait, show), one a
// line, and ends the app at the end of input. The browser and Twitter are hosts: what they would
// open or post is printed to standard output.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using MonoTouch.CoreAnimation;
using MonoTouch.Foundation;

namespace MonoTouch.Foundation
{
    /// <summary>Names a class for the native side; UIApplication.Main finds the delegate by it.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public class NSObject { }

    public class NSDictionary : NSObject { }

    public class NSUrl : NSObject
    {
        public NSUrl(string url) { AbsoluteString = url; }
        public string AbsoluteString { get; }
    }

    /// <summary>The main run loop: it fires its display links once a frame.</summary>
    public class NSRunLoop : NSObject
    {
        public const string NSDefaultRunLoopMode = "kCFRunLoopDefaultMode";
        public static NSRunLoop Main { get; internal set; } = new NSRunLoop();
        internal readonly List<CADisplayLink> links = new List<CADisplayLink>();

        internal void runFrame()
        {
            foreach (CADisplayLink l in links.ToArray())
                l.fire();
        }
    }
}

namespace MonoTouch.CoreAnimation
{
    /// <summary>Calls its action once a frame (1/60 s) while it is in a run loop.</summary>
    public class CADisplayLink : NSObject
    {
        private Action action;
        public static CADisplayLink Create(Action action) => new CADisplayLink { action = action };
        public void AddToRunLoop(NSRunLoop runloop, string mode) => runloop.links.Add(this);
        internal void fire() => action();
    }
}

namespace MonoTouch.UIKit
{
    public class UIScreen : NSObject
    {
        public static UIScreen MainScreen { get; } = new UIScreen();
        /// <summary>An iPad held in landscape: 1024 x 768 points.</summary>
        public RectangleF Bounds => new RectangleF(0, 0, 1024, 768);
    }

    /// <summary>One finger on the screen; its location is in window (screen) coordinates.</summary>
    public class UITouch : NSObject
    {
        internal PointF location;
        public PointF LocationInView(UIView view)
        {
            PointF origin = view == null ? PointF.Empty : view.originInWindow();
            return new PointF(location.X - origin.X, location.Y - origin.Y);
        }
    }

    public class UIView : NSObject
    {
        private readonly List<UIView> subviews = new List<UIView>();
        public UIView(RectangleF frame) { Frame = frame; }
        public RectangleF Frame { get; }
        public RectangleF Bounds => new RectangleF(PointF.Empty, Frame.Size);
        public UIView Superview { get; private set; }

        public void AddSubview(UIView view)
        {
            view.RemoveFromSuperview();
            subviews.Add(view);
            view.Superview = this;
        }

        public void RemoveFromSuperview()
        {
            Superview?.subviews.Remove(this);
            Superview = null;
        }

        /// <summary>The deepest view containing the point (in this view's space).</summary>
        public virtual UIView HitTest(PointF point)
        {
            if (!Bounds.Contains(point)) return null;
            for (int i = subviews.Count - 1; i >= 0; i--)
            {
                UIView v = subviews[i];
                UIView hit = v.HitTest(new PointF(point.X - v.Frame.X, point.Y - v.Frame.Y));
                if (hit != null) return hit;
            }
            return this;
        }

        internal PointF originInWindow()
        {
            PointF p = PointF.Empty;
            for (UIView v = this; v != null && !(v is UIWindow); v = v.Superview) p = new PointF(p.X + v.Frame.X, p.Y + v.Frame.Y);
            return p;
        }

        public virtual void TouchesBegan(UITouch touch) { }
        public virtual void TouchesMoved(UITouch touch) { }
        public virtual void TouchesEnded(UITouch touch) { }

        /// <summary>Draws the view's content; the device's `show` asks every view to draw.</summary>
        public virtual void Draw(RectangleF rect) { }

        internal void drawTree()
        {
            Draw(Bounds);
            foreach (UIView v in subviews.ToArray()) v.drawTree();
        }
    }

    public class UIWindow : UIView
    {
        private UIViewController root;
        public UIWindow(RectangleF frame) : base(frame) { }

        public UIViewController RootViewController
        {
            get => root;
            set
            {
                root?.View.RemoveFromSuperview();
                root = value;
                if (value != null) AddSubview(value.View);
            }
        }

        public void MakeKeyAndVisible()
        {
            if (UIApplication.SharedApplication != null) UIApplication.SharedApplication.KeyWindow = this;
        }
    }

    public class UIViewController : NSObject
    {
        private UIView view;
        public UIView View => view ??= new UIView(UIScreen.MainScreen.Bounds);
        public UIViewController PresentedViewController { get; private set; }
        public UIViewController PresentingViewController { get; private set; }

        public virtual void ViewDidAppear(bool animated) { }

        public void PresentViewController(UIViewController controller, bool animated, Action completionHandler)
        {
            PresentedViewController = controller;
            controller.PresentingViewController = this;
            controller.ViewDidAppear(animated);
            completionHandler?.Invoke();
        }

        public void DismissViewController(bool animated, Action completionHandler)
        {
            UIViewController shown = PresentedViewController ?? this;
            UIViewController from = shown.PresentingViewController;
            if (from != null) from.PresentedViewController = null;
            shown.PresentingViewController = null;
            completionHandler?.Invoke();
        }
    }

    public class UIApplicationDelegate : NSObject
    {
        public virtual bool FinishedLaunching(UIApplication app, NSDictionary options) => true;
        public virtual void WillTerminate(UIApplication app) { }
    }

    public class UIApplication : NSObject
    {
        public static UIApplication SharedApplication { get; private set; }
        public UIWindow KeyWindow { get; internal set; }
        public UIApplicationDelegate Delegate { get; private set; }

        /// <summary>The device's browser is a host: prints what it would open.</summary>
        public bool OpenUrl(NSUrl url)
        {
            Console.Out.WriteLine("open URL " + url.AbsoluteString);
            return true;
        }

        /// <summary>
        /// Starts the app with the delegate registered under delegateClassName, then runs the
        /// device on the commands read from standard input; returns when the input ends.
        /// </summary>
        public static void Main(string[] args, string principalClassName, string delegateClassName)
        {
            NSRunLoop.Main = new NSRunLoop();
            var app = new UIApplication();
            SharedApplication = app;
            app.Delegate = (UIApplicationDelegate)Activator.CreateInstance(findDelegate(delegateClassName), true);
            app.Delegate.FinishedLaunching(app, new NSDictionary());
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#")) continue;
                if (!app.command(words)) Console.Error.WriteLine("unreadable command: " + line);
            }
            app.Delegate.WillTerminate(app);
        }

        private static Type findDelegate(string name)
        {
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && typeof(UIApplicationDelegate).IsAssignableFrom(t)
                        && (t.GetCustomAttribute<RegisterAttribute>()?.Name ?? t.Name) == name)
                        return t;
            }
            throw new InvalidOperationException("No UIApplicationDelegate registered as \"" + name + "\"");
        }

        private bool command(string[] words)
        {
            var numbers = new float[words.Length - 1];
            for (int i = 1; i < words.Length; i++)
                if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i - 1])) return false;
            switch (words[0])
            {
                case "tap" when numbers.Length == 2:
                    touch(new PointF(numbers[0], numbers[1]), new PointF(numbers[0], numbers[1]), 0);
                    return true;
                case "drag" when numbers.Length == 4:
                    touch(new PointF(numbers[0], numbers[1]), new PointF(numbers[2], numbers[3]), 5);
                    return true;
                case "wait" when numbers.Length == 1 && numbers[0] >= 0:
                    for (int i = (int)Math.Round(numbers[0] * 60); i > 0; i--) NSRunLoop.Main.runFrame();
                    return true;
                case "show" when numbers.Length == 0:
                    KeyWindow?.drawTree();
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>A finger put down at from, moved to `to` in the given number of steps, lifted there.</summary>
        private void touch(PointF from, PointF to, int steps)
        {
            UIView view = KeyWindow?.HitTest(from);
            if (view == null)
            {
                Console.Error.WriteLine("no view under " + from);
                return;
            }
            var t = new UITouch { location = from };
            view.TouchesBegan(t);
            for (int i = 1; i <= steps; i++)
            {
                t.location = new PointF(from.X + (to.X - from.X) * i / steps, from.Y + (to.Y - from.Y) * i / steps);
                view.TouchesMoved(t);
            }
            t.location = to;
            view.TouchesEnded(t);
        }
    }
}

namespace MonoTouch.Twitter
{
    using MonoTouch.UIKit;

    /// <summary>The tweet sheet. Twitter is a host: when presented it prints the tweet and closes.</summary>
    public class TWTweetComposeViewController : UIViewController
    {
        private string text = "";

        /// <summary>False (and the text unchanged) if the text is longer than a tweet.</summary>
        public bool SetInitialText(string text)
        {
            if (text != null && text.Length > 140) return false;
            this.text = text ?? "";
            return true;
        }

        public override void ViewDidAppear(bool animated)
        {
            Console.Out.WriteLine("tweet: " + text);
            DismissViewController(animated, null);
        }
    }
}
