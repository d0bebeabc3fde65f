/*
 * Serves the reading page: it keeps the current Category and passes story queries and favorite
 * updates straight to FunnyDataProvider. Stories and favorites come back as plain lists rather
 * than stored state, so each call reads the database again.
 */
using System.Collections.Generic;
using Zentevio.Christmas.Framework;
using Zentevio.Christmas.Funny.Core.Models;
using Zentevio.Christmas.Funny.Core.DataStore;

namespace Zentevio.Christmas.Funny.Core.ViewModels
{
    public class ReadViewModel : ViewModelBase<ReadViewModel>
    {
                #region Category
        private Category category;
        /// <summary>
        /// Category
        /// </summary>
        public Category Category
        {
            get
            {
                return this.category;
            }

            set
            {
                if (this.category != value)
                {
                    this.category = value;
                    this.OnPropertyChanged(m => m.Category);
                }
            }
        }
        #endregion


        public void LoadCategory(int categoryID)
        {
            // Becomes null when no category has this ID.
            this.category = FunnyDataProvider.GetCategoryById(categoryID);
        }

        public List<Story> LoadStories(int categoryID)
        {
            return FunnyDataProvider.GetStoriesByCategoryID(categoryID);
        }

        public List<Story> LoadFavorites()
        {
            return FunnyDataProvider.GetFavoriteStories();
        }

        public void DoFavorite(int storyID,string flag)
        {
            // Writes the flag to the database at once; Story objects already loaded keep their old
            // IsFavorite until they are updated separately.
            FunnyDataProvider.FavoriteStory(storyID, flag);
        }

    }
    
}
