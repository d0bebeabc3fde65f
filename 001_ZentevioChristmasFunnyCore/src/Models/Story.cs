/*
 * A bindable copy of one Stories row, filled by FunnyDataProvider with the ID, the text and the
 * favorite flag kept as the database's string. Each setter raises a change notification only when
 * the value changes, so flipping IsFavorite on a bound item updates the view. Writing that change
 * to the database is a separate call through ReadViewModel.DoFavorite.
 */
using System.Windows;

using Zentevio.Christmas.Framework;

namespace Zentevio.Christmas.Funny.Core.Models
{
    public class Story:ModelBase<Story>
    {
        #region StoryID
        private int storyID;
        /// <summary>
        /// StoryID
        /// </summary>
        public int StoryID
        {
            get
            {
                return this.storyID;
            }

            set
            {
                if (this.storyID != value)
                {
                    this.storyID = value;
                    this.OnPropertyChanged(m => m.StoryID);
                }
            }
        }
        #endregion

        #region Content
        private string content;
        /// <summary>
        /// Content
        /// </summary>
        public string Content
        {
            get
            {
                return this.content;
            }

            set
            {
                // Content compares by value, so reassigning identical text raises nothing.
                if (this.content != value)
                {
                    this.content = value;
                    this.OnPropertyChanged(m => m.Content);
                }
            }
        }
        #endregion

        #region IsFavorite
        /// <summary>
        /// This is a string, not a bool: the provider treats "1" as favorite and copies any other
        /// value unchanged.
        /// </summary>
        private string isFavorite;
        /// <summary>
        /// IsFavorite
        /// </summary>
        public string IsFavorite
        {
            get
            {
                return this.isFavorite;
            }

            set
            {
                if (this.isFavorite != value)
                {
                    this.isFavorite = value;
                    this.OnPropertyChanged(m => m.IsFavorite);
                }
            }
        }
        #endregion

    }
}
