/*
 * Declares a view model with no members that passes its own type to ViewModelBase.
 */
using Zentevio.Christmas.Framework;

namespace Zentevio.Christmas.Funny.Core.ViewModels
{
    public class FavoriteViewModel : ViewModelBase<FavoriteViewModel>
    {
    }
}
