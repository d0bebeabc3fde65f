/*
 * Builds a fixed list of six other apps and exposes it for binding; each has a name, a marketplace
 * ID from ZentevioConfig and a background image. LoadApps makes a new collection and assigns it
 * through the Apps setter, so the change notification fires and a bound list switches to the new
 * items.
 */
using Zentevio.Christmas.Framework;
using System.Collections.ObjectModel;
using Zentevio.Christmas.Funny.Core.Models;

namespace Zentevio.Christmas.Funny.Core.ViewModels
{
    public class MoreViewModel : ViewModelBase<MoreViewModel>
    {
                #region Apps
        private ObservableCollection<AppItem> apps;
        public ObservableCollection<AppItem> Apps
        {
            get
            {
                return this.apps;
            }

            set
            {
                // This is a reference comparison: only a different collection instance raises the
                // notification, while items added to the same instance rely on the collection's
                // own events.
                if (this.apps != value)
                {
                    this.apps = value;
                    this.OnPropertyChanged(m => m.Apps);
                }
            }
        }
        #endregion


        public void LoadApps()
        {
            var apps = new ObservableCollection<AppItem>();

            // Each ImagePath is an app-relative asset path and AppId comes from ZentevioConfig,
            // which Download needs to open the store page.
            apps.Add(new AppItem { Name = "唐诗", AppId = ZentevioConfig.APPID_TANGSHI, ImagePath = "/Assets/bg/zentevio-bg-tangshi.png" });
            apps.Add(new AppItem { Name = "宋词", AppId = ZentevioConfig.APPID_SONGCI, ImagePath = "/Assets/bg/zentevio-bg-songci.png" });
            apps.Add(new AppItem { Name = "诗词三万首", AppId = ZentevioConfig.APPID_SHICI, ImagePath = "/Assets/bg/zentevio-bg-shici.png" });
            apps.Add(new AppItem { Name = "论语", AppId = ZentevioConfig.APPID_LUNYU, ImagePath = "/Assets/bg/zentevio-bg-lunyu.png" });
            apps.Add(new AppItem { Name = "三毛流浪记", AppId = ZentevioConfig.APPID_SANMAO1, ImagePath = "/Assets/bg/zentevio-bg-3m.png" });
            apps.Add(new AppItem { Name = "微小说", AppId = ZentevioConfig.APPID_WENXIAOSHUO, ImagePath = "/Assets/bg/zentevio-bg-wen.png" });

            // Assigned once, after all six items are added, so a bound view receives the complete
            // list at once.
            Apps = apps;
        }
    }
}
