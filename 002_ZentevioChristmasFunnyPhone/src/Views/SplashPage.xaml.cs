/*
 * Plays the splash storyboard for 2000 ms, then starts the local database initialisation on a
 * background worker and navigates to MainPage without waiting for that work to finish.
 */
using Microsoft.Phone.Controls;
using Zentevio.Christmas.Funny.Core;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Zentevio.Christmas.Funny.Phone.Views
{
    public partial class SplashPage : PhoneApplicationPage
    {
        public SplashPage()
        {
            InitializeComponent();
            // Duration is set before Begin, so sbSplash_Completed fires about two seconds after
            // the page is built.
            sbSplash.Duration = TimeSpan.FromMilliseconds(2000);
            sbSplash.Begin();
        }

        private void sbSplash_Completed(object sender, EventArgs e)
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (object obj, DoWorkEventArgs ex) =>
            {
                Initilizer.InitLocalDB();
            };
            bw.RunWorkerAsync();

            Init();
        }

        private void Init()
        {
            NavigationService.Navigate(new Uri("/Views/MainPage.xaml", UriKind.Relative));
        }
    }
}
