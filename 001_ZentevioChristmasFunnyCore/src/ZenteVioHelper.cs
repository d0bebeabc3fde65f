/*
 * Opens the marketplace detail page for an app ID, or shows a "download failed" message box when
 * the ID is null or empty.
 */
using System.Windows;
using Microsoft.Phone.Tasks;

namespace Zentevio.Christmas.Funny.Core
{
    public class ZenteVioHelper
    {

        public static void Download(string appId)
        {
            if(!string.IsNullOrEmpty(appId))
            {
                
                var mkt = new MarketplaceDetailTask();

                mkt.ContentIdentifier = appId;
                mkt.Show();
                return;
            }
            MessageBox.Show("下载失败。");
        }
    }
}
