// A plain stand-in for iOS, which cannot be had here: it starts the app as iOS does and prints its screen as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Foundation;

namespace Foundation
{
    public class RegisterAttribute(string name) : Attribute
    {
        public string Name => name;
    }

    public class NSDictionary;
}

namespace CoreGraphics
{
    public record struct CGRect(double X, double Y, double Width, double Height);
}

namespace UIKit
{
    public enum UIColor { Brown, White, Black }

    public enum UIControlState { Normal }

    /// <summary>
    /// Subviews are this list's own items, added by collection initializer, unlike UIKit, where
    /// they are added with AddSubview.
    /// </summary>
    public class UIView : List<UIView>
    {
        public CoreGraphics.CGRect Frame { get; set; }
        public UIColor? BackgroundColor { get; set; }
        public override string ToString() => $"{GetType().Name} {Frame} {BackgroundColor}";
    }

    public class UIWindow : UIView;

    public class UIButton : UIView
    {
        public string Title { get; private set; }
        public UIColor TitleColor { get; private set; }
        public event EventHandler TouchDown;
        /// <summary>
        /// The state is ignored, so one title serves every state, unlike UIKit, which keeps a title
        /// per state.
        /// </summary>
        public void SetTitle(string title, UIControlState state) => Title = title;
        public void SetTitleColor(UIColor color, UIControlState state) => TitleColor = color;
        internal void Touch() => TouchDown?.Invoke(this, EventArgs.Empty);
        public override string ToString() => $"{base.ToString()} \"{Title}\" {TitleColor}";
    }

    public class UIViewController
    {
        public UIViewController(nint handle) { }
        public UIView View { get; } = new();
        public virtual void ViewDidLoad() { }
    }

    public class UIApplicationDelegate
    {
        public virtual UIWindow Window { get; set; }
        public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions) => true;
        public virtual void OnResignActivation(UIApplication application) { }
        public virtual void DidEnterBackground(UIApplication application) { }
        public virtual void WillEnterForeground(UIApplication application) { }
        public virtual void OnActivated(UIApplication application) { }
        public virtual void WillTerminate(UIApplication application) { }
    }

    public class UIApplication
    {
        public static void Main(string[] args, string principalClassName, string delegateClassName)
        {
            var application = new UIApplication();
            var appDelegate = (UIApplicationDelegate)Create(delegateClassName);
            var key = Load("Info.plist").Descendants("key").First(key => key.Value == "UIMainStoryboardFile");
            var storyboard = Load(((XElement)key.NextNode).Value + ".storyboard").Root;
            var scene = storyboard.Descendants("viewController").First(scene => (string)scene.Attribute("id") == (string)storyboard.Attribute("initialViewController"));
            var controller = (UIViewController)Create((string)scene.Attribute("customClass"), (nint)1);
            appDelegate.Window = new UIWindow { controller.View };
            appDelegate.FinishedLaunching(application, new NSDictionary());
            controller.ViewDidLoad();
            Print(appDelegate.Window);
            // Each line read from standard input touches every button titled the same, standing in
            // for taps; the activation and background callbacks are never called, unlike iOS.
            for (string line; (line = Console.ReadLine()) != null; Print(appDelegate.Window))
            {
                Views(appDelegate.Window).OfType<UIButton>().Where(button => button.Title == line).ToList().ForEach(button => button.Touch());
            }
            appDelegate.WillTerminate(application);
        }

        static XDocument Load(string name) => XDocument.Load(AppContext.BaseDirectory + name);

        static object Create(string name, params object[] args) => Activator.CreateInstance(
            Assembly.GetEntryAssembly().GetTypes().First(type => type.GetCustomAttribute<RegisterAttribute>()?.Name == name), args);

        static void Print(UIWindow window) => Console.WriteLine(string.Join("\n", Views(window)) + "\n");

        static IEnumerable<UIView> Views(UIView view) => view.SelectMany(Views).Prepend(view);
    }
}
