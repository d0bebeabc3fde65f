/*
 * A bindable category built by FunnyDataProvider, holding its ID, its name and TotalCount.
 * TotalCount is the number of stories in the category, counted when the object was built. Each
 * setter raises a change notification only when the new value differs from the stored one.
 * TotalCount does not follow later changes to the stories; only a new read from the provider
 * recomputes it.
 */
using System.Windows;

using Zentevio.Christmas.Framework;

namespace Zentevio.Christmas.Funny.Core.Models
{
    /// <summary>
    /// 分类
    /// </summary>
    public class Category:ModelBase<Category>
    {
                #region CategoryID
        private int categoryID;
        /// <summary>
        /// CategoryID
        /// </summary>
        public int CategoryID
        {
            get
            {
                return this.categoryID;
            }

            set
            {
                // The field starts at 0 on a new object, so assigning ID 0 raises no notification.
                if (this.categoryID != value)
                {
                    this.categoryID = value;
                    this.OnPropertyChanged(m => m.CategoryID);
                }
            }
        }
        #endregion

        #region Name
        private string name;
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged(m => m.Name);
                }
            }
        }
        #endregion

        #region TotalCount
        /// <summary>
        /// Filled from a Count() query, so it is zero or more.
        /// </summary>
        private int totalCount;
        /// <summary>
        /// TotalCount
        /// </summary>
        public int TotalCount
        {
            get
            {
                return this.totalCount;
            }

            set
            {
                if (this.totalCount != value)
                {
                    this.totalCount = value;
                    this.OnPropertyChanged(m => m.TotalCount);
                }
            }
        }
        #endregion

    }
}
