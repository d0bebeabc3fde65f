using Microsoft.Phone.Controls;
using Zentevio.Christmas.Funny.Core;
using Zentevio.Christmas.Funny.Core.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Zentevio.Christmas.Funny.Phone.Views
{
    public partial class MorePage : PhoneApplicationPage
    {
        private MoreViewModel viewModel;

        public MorePage()
        {
            InitializeComponent();
            this.viewModel = new MoreViewModel();
            this.LayoutRoot.DataContext = viewModel;
            // The list of apps is loaded once when the page is built, not on each visit.
            viewModel.LoadApps();
        }

        private void OnGetit(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Tag holds the bound AppId of the tapped item, so the template must keep Tag bound on
            // the StackPanel that raises Tap.
            string tag = ((StackPanel)sender).Tag.ToString();
            ZenteVioHelper.Download(tag);
        }
    }
}
