using System;
using System.Windows.Navigation;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Zentevio.Christmas.Framework.Phone
{
    /// <summary>
    /// One progress indicator shared by every page the frame shows, for short messages in the
    /// system tray.
    /// </summary>
    public class GlobalIndicator
    {
        private static readonly GlobalIndicator instance = new GlobalIndicator();
        private readonly ProgressIndicator indicator = new ProgressIndicator();
        private readonly DispatcherTimer timer = new DispatcherTimer();

        private GlobalIndicator()
        {
            this.timer.Tick += (object sender, EventArgs e) =>
            {
                this.timer.Stop();
                this.indicator.IsVisible = false;
            };
        }

        public static GlobalIndicator Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Gives each page the frame navigates to the shared indicator.
        /// </summary>
        public void Initialize(PhoneApplicationFrame frame)
        {
            frame.Navigated += (object sender, NavigationEventArgs e) =>
            {
                PhoneApplicationPage page = e.Content as PhoneApplicationPage;
                if (page != null)
                {
                    SystemTray.SetProgressIndicator(page, this.indicator);
                }
            };
        }

        /// <summary>
        /// Shows the text for the given number of seconds; a new message restarts the time.
        /// </summary>
        public void ShowMessage(string text, int seconds)
        {
            this.timer.Stop();
            this.indicator.Text = text;
            this.indicator.IsVisible = true;
            this.timer.Interval = TimeSpan.FromSeconds(seconds);
            this.timer.Start();
        }
    }
}
