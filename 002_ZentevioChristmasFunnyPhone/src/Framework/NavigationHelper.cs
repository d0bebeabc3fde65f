using Microsoft.Phone.Controls;

namespace Zentevio.Christmas.Framework.Phone
{
    public static class NavigationHelper
    {
        /// <summary>
        /// Clears the page's back stack, so the Back press the page lets through closes the app.
        /// </summary>
        public static void Quit(PhoneApplicationPage page)
        {
            while (page.NavigationService.CanGoBack)
            {
                page.NavigationService.RemoveBackEntry();
            }
        }
    }
}
