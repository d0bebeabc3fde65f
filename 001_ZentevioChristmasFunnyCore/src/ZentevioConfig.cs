/*
 * Holds fixed configuration strings: a contact address, six marketplace IDs used by
 * MoreViewModel.LoadApps, and an API key.
 */
namespace Zentevio.Christmas.Funny.Core
{
    public class ZentevioConfig
    {
        public static readonly string EMAIL = "service@app.example";

        /// <summary>
        /// Each ID flows through AppItem.AppId into ZenteVioHelper.Download, where an empty one
        /// shows the failure message.
        /// </summary>
        public static readonly string APPID_TANGSHI = "YOUR_APPID_TANGSHI";
        public static readonly string APPID_SONGCI = "YOUR_APPID_SONGCI";
        public static readonly string APPID_SHICI = "YOUR_APPID_SHICI";
        public static readonly string APPID_LUNYU = "YOUR_APPID_LUNYU";
        public static readonly string APPID_WENXIAOSHUO = "YOUR_APPID_WENXIAOSHUO";
        public static readonly string APPID_SANMAO1 = "YOUR_APPID_SANMAO1";

        public static readonly string Flurry_APIKEY = "YOUR_FLURRY_APIKEY";
    }
}
