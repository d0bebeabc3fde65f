/*
 * Code-behind for a phone page that only loads its XAML layout.
 */
using Microsoft.Phone.Controls;

namespace Zentevio.Christmas.Funny.Phone
{
    public partial class FavoritePage : PhoneApplicationPage
    {
        public FavoritePage()
        {
            InitializeComponent();
        }
    }
}
