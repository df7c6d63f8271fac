using System.Linq;
using Foundation;
using UIKit;

namespace TestIosApp
{
    // The UIApplicationDelegate for the application. This class is responsible for launching the 
    // User Interface of the application, as well as listening (and optionally responding) to application events from iOS.
    [Register("AppDelegate")]
    public partial class AppDelegate : UIApplicationDelegate
    {
        /// <summary>
        /// iOS reads the main window through this property, so the delegate keeps whatever instance
        /// is assigned.
        /// </summary>
        public override UIWindow Window
        {
            get;
            set;
        }

        /// <summary>
        /// Called once at launch, before the app becomes active; returning true reports the launch
        /// as handled.
        /// </summary>
        public override bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            return true;
        }

        public override void OnResignActivation(UIApplication application)
        {
            // Invoked when the application is about to move from active to inactive state.
            // This can occur for certain types of temporary interruptions (such as an incoming phone call or SMS message) 
            // or when the user quits the application and it begins the transition to the background state.
        }

        /// <summary>
        /// Called after the app resigns activation, once it is in the background.
        /// </summary>
        public override void DidEnterBackground(UIApplication application)
        {
        }

        public override void WillEnterForeground(UIApplication application)
        {
            // Called as part of the transition from background to active state.
        }

        public override void OnActivated(UIApplication application)
        {
        }

        public override void WillTerminate(UIApplication application)
        {
            // Called when the application is about to terminate.
        }
    }
}
