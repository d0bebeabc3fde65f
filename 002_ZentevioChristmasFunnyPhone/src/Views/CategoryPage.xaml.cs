/*
 * Lists categories from a CategoryViewModel loaded in the constructor and opens ReadPage for the
 * tapped category, passing its CategoryID in the categoryID query string that ReadPage reads when
 * it loads.
 */
using Microsoft.Phone.Controls;
using Zentevio.Christmas.Funny.Core.Models;
using Zentevio.Christmas.Funny.Core.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Zentevio.Christmas.Funny.Phone
{
    public partial class CategoryPage : PhoneApplicationPage
    {
        private CategoryViewModel viewModel;

        public CategoryPage()
        {
            InitializeComponent();
            this.viewModel = new CategoryViewModel();
            viewModel.LoadCategory();
            this.LayoutRoot.DataContext = viewModel;
        }

        private void LbCategories_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Category item = (Category)LbCategories.SelectedItem;
            // SelectedItem is null when the selection is cleared, so only an actual pick
            // navigates; ReadPage treats any ID above zero as a real category.
            if (item != null)
                NavigationService.Navigate(new Uri(string.Format("/Views/ReadPage.xaml?categoryID={0}", item.CategoryID), UriKind.Relative));
        }
    }
}
