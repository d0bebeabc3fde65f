/*
 * Reads categories and stories from the local database and writes a story's favorite flag. Each
 * entity is copied into a Model object, so callers never hold a live data context. Every method
 * opens its own FunnyDataContext on conn and disposes it before returning, so calls share nothing
 * but the connection string. The database file must already exist in isolated storage, which
 * Initilizer.InitLocalDB arranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Data.Linq;
using Zentevio.Christmas.Funny.Core.Models;
using System.Collections.ObjectModel;

namespace Zentevio.Christmas.Funny.Core.DataStore
{
    public class FunnyDataProvider
    {
        /// <summary>
        /// Connection string for funny.sdf in isolated storage; it must name the same file that
        /// Initilizer copies there.
        /// </summary>
        public static string conn = "isostore:/funny.sdf";
        #region Categories

        public static ObservableCollection<Category> GetCategories()
        {
            var lst = new ObservableCollection<Category>();

            using (FunnyDataContext db = new FunnyDataContext(conn))
            {
                Category c;
                foreach (var item in db.Categories)
                {
                    c = new Category();
                    c.CategoryID = item.CategoryID;
                    c.Name = item.Name;

                    // Runs a separate count query for each category, so a category with no stories
                    // gets TotalCount 0.
                    c.TotalCount = db.Stories.Where(s => s.CategoryID == item.CategoryID).Count();
                    lst.Add(c);
                }
            }

            return lst;
        }

        public static Category GetCategoryById(int categoryID)
        {
            using (FunnyDataContext db = new FunnyDataContext(conn))
            {
                var item = db.Categories.FirstOrDefault(c => c.CategoryID == categoryID);
                if (item != null)
                {
                    return new Category
                    {
                        CategoryID = item.CategoryID,
                        Name = item.Name,
                        TotalCount = db.Stories.Where(s => s.CategoryID == categoryID).Count()
                    };
                }
            }
            // Reached when no category matches, so callers such as ReadViewModel.LoadCategory can
            // receive null.
            return null;
        }

        #endregion

        #region Stories

        public static List<Story> GetStoriesByCategoryID(int categoryID)
        {
            var lst = new List<Story>();

            using (FunnyDataContext db = new FunnyDataContext(conn))
            {
                // The query is deferred and runs inside the foreach, while the context is still
                // open.
                var stories = db.Stories.Where(s => s.CategoryID == categoryID);
                Story item;
                foreach (var entity in stories)
                {
                    item = new Story();
                    item.StoryID = entity.StoryID;
                    item.Content = entity.Content;
                    item.IsFavorite = entity.IsFavorite;
                    lst.Add(item);
                }
            }

            return lst;
        }

        public static List<Story> GetFavoriteStories()
        {
            var lst = new List<Story>();

            using (FunnyDataContext db = new FunnyDataContext(conn))
            {
                // Only stories whose IsFavorite string equals "1" are returned; any other value is
                // left out.
                var flag = "1";
                var stories = db.Stories.Where(s => s.IsFavorite == flag);
                Story item;
                foreach (var entity in stories)
                {
                    item = new Story();
                    item.StoryID = entity.StoryID;
                    item.Content = entity.Content;
                    item.IsFavorite = entity.IsFavorite;
                    lst.Add(item);
                }
            }

            return lst;
        }

        

        public static void FavoriteStory(int storyID, string flag)
        {
            using (FunnyDataContext db = new FunnyDataContext(conn))
            {
                StoryEntity entity = db.Stories.FirstOrDefault(s => s.StoryID == storyID);
                // Stores flag exactly as given; GetFavoriteStories lists the story only when flag
                // is "1".
                entity.IsFavorite = flag;
                // SubmitChanges writes the update, which depends on StoryID being mapped as the
                // primary key.
                db.SubmitChanges();
            }
        }

        #endregion

    }
    
}
