using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Zentevio.Christmas.Framework.Phone;
using Zentevio.Christmas.Funny.Core;
using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Navigation;

namespace Zentevio.Christmas.Funny.Phone
{
    public partial class App : Application
    {
        public PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            // Subscribed before InitializeComponent, so exceptions raised while the app's XAML
            // loads also reach the handler.
            UnhandledException += Application_UnhandledException;
            InitializeComponent();
            InitializePhoneApplication();
            if (Debugger.IsAttached)
            {
                // The frame-rate counter is turned off even when a debugger is attached.
                Application.Current.Host.Settings.EnableFrameRateCounter = false;

                // Prevent the screen from turning off while under the debugger by disabling
                // the application's idle detection.
                // Caution:- Use this under debug mode only. Application that disables user idle detection will continue to run
                // and consume battery power when the user is not using the phone.
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }
        }

        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
            // A Flurry session starts on both a fresh launch and on reactivation, since Launching
            // does not run when the app returns from the background.
            FlurryWP7SDK.Api.StartSession(ZentevioConfig.Flurry_APIKEY);

            // The indicator is tied to the root frame here on launch, and again when a new process
            // is activated; ReadPage depends on it to show favourite messages.
            GlobalIndicator.Instance.Initialize(this.RootFrame);
        }

        // Code to execute when the application is activated (brought to foreground)
        // This code will not execute when the application is first launched
        private void Application_Activated(object sender, Microsoft.Phone.Shell.ActivatedEventArgs e)
        {
            FlurryWP7SDK.Api.StartSession(ZentevioConfig.Flurry_APIKEY);
            if (!e.IsApplicationInstancePreserved)
            {
                GlobalIndicator.Instance.Initialize(this.RootFrame);
            }
        }

        // Code to execute when the application is deactivated (sent to background)
        // This code will not execute when the application is closing
        private void Application_Deactivated(object sender, Microsoft.Phone.Shell.DeactivatedEventArgs e)
        {

        }

        // Code to execute when the application is closing (eg, user hit Back)
        // This code will not execute when the application is deactivated
        private void Application_Closing(object sender, Microsoft.Phone.Shell.ClosingEventArgs e)
        {
        }

        // Code to execute if a navigation fails
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                // A navigation has failed; break into the debugger
                Debugger.Break();
            }
        }

        // Code to execute on Unhandled Exceptions
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                // An unhandled exception has occurred; break into the debugger
                Debugger.Break();
            }
        }

        #region Phone application initialization

        // Avoid double-initialization
        private bool phoneApplicationInitialized = false;

        // Do not add any additional code to this method
        private void InitializePhoneApplication()
        {
            // The guard makes a second call do nothing, so the frame and its handlers are never
            // created or attached twice.
            if (phoneApplicationInitialized)
                return;

            // Create the frame but don't set it as RootVisual yet; this allows the splash
            // screen to remain active until the application is ready to render.
            RootFrame = new TransitionFrame();
            // RootVisual is set only after the first navigation completes, which keeps the splash
            // screen visible until a page can render.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // Handle navigation failures
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            phoneApplicationInitialized = true;
        }

        // Do not add any additional code to this method
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // Set the root visual to allow the application to render
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // Remove this handler since it is no longer needed
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        #endregion
    }
}
