/*
 * Start page whose four tap handlers open the category list, the reading page, the more-apps page
 * and the about page, while the back key asks for confirmation before quitting. The reading page
 * is opened with categoryID=0, which ReadPage loads as the favourites list instead of a category.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Zentevio.Christmas.Funny.Core.ViewModels;
using Zentevio.Christmas.Funny.Core;
using Zentevio.Christmas.Funny.Core.Models;
using Zentevio.Christmas.Framework.Phone;
using System.ComponentModel;
using Microsoft.Phone.Shell;

namespace Zentevio.Christmas.Funny.Phone
{
    public partial class MainPage : PhoneApplicationPage
    {
        private MainViewModel viewModel;

        // 构造函数
        public MainPage()
        {
            InitializeComponent();
            this.viewModel = new MainViewModel();
            this.LayoutRoot.DataContext = viewModel;
        }

        private void PanelStart_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Views/CategoryPage.xaml", UriKind.Relative));
        }

        private void PanelFavorite_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Zero sends ReadPage.Page_Loaded down its favourites branch, which builds an
            // in-memory category named for the favourites.
            NavigationService.Navigate(new Uri("/Views/ReadPage.xaml?categoryID=0", UriKind.Relative));
        }

        private void PanelMore_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Views/MorePage.xaml", UriKind.Relative));
        }

        private void PanelAbout_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Views/AboutPage.xaml", UriKind.Relative));
        }

        protected override void OnBackKeyPress(CancelEventArgs e)
        {
            // Cancel sets e.Cancel so the back press is swallowed and the page stays open; OK
            // falls through to NavigationHelper.Quit, so the app only exits after the user
            // confirms.
            if (MessageBox.Show("确认退出短信传情吗？", "退出", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            NavigationHelper.Quit(this);
        }
    }
}
