/*
 * Holds one entry of the app list built by MoreViewModel.LoadApps: a display name, an image path
 * and a marketplace ID. Each setter stores the value and raises a change notification only when
 * the value differs, so bound views refresh without redundant events.
 */
using System.Windows;
using Zentevio.Christmas.Framework;


namespace Zentevio.Christmas.Funny.Core.Models
{
    public class AppItem:ModelBase<AppItem>
    {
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
                // The comparison comes first, so assigning the same name again raises no
                // notification.
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged(m => m.Name);
                }
            }
        }
        #endregion

        #region ImagePath
        private string imagePath;
        /// <summary>
        /// ImagePath
        /// </summary>
        public string ImagePath
        {
            get
            {
                return this.imagePath;
            }

            set
            {
                // Strings compare by value, so assigning an equal path raises no event.
                if (this.imagePath != value)
                {
                    this.imagePath = value;
                    this.OnPropertyChanged(m => m.ImagePath);
                }
            }
        }
        #endregion


        #region AppId
        /// <summary>
        /// Passed to ZenteVioHelper.Download; an empty value makes that call show a failure message.
        /// </summary>
        private string appId;
        /// <summary>
        /// AppId
        /// </summary>
        public string AppId
        {
            get
            {
                return this.appId;
            }

            set
            {
                // A null or empty AppId is still stored here; it is only checked later, in
                // Download.
                if (this.appId != value)
                {
                    this.appId = value;
                    this.OnPropertyChanged(m => m.AppId);
                }
            }
        }
        #endregion
    }
}
