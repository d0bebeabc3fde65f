/*
 * Exposes the category list for binding and fills it from FunnyDataProvider.GetCategories. That
 * call opens the local database, so InitLocalDB must have run first.
 */
using Zentevio.Christmas.Framework;
using Zentevio.Christmas.Funny.Core.Models;
using Zentevio.Christmas.Funny.Core.DataStore;
using System.Collections.ObjectModel;

namespace Zentevio.Christmas.Funny.Core.ViewModels
{
    public class CategoryViewModel : ViewModelBase<CategoryViewModel>
    {
        #region Categories
        private ObservableCollection<Category> categories;
        public ObservableCollection<Category> Categories
        {
            get
            {
                return this.categories;
            }

            set
            {
                if (this.categories != value)
                {
                    this.categories = value;
                    this.OnPropertyChanged(m => m.Categories);
                }
            }
        }
        #endregion

        public void LoadCategory()
        {
            // Each call replaces the collection with a new one read fresh from the database, story
            // counts included.
            this.categories = FunnyDataProvider.GetCategories();
        }



    }
}
