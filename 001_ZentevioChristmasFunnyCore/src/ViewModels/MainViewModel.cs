/*
 * An empty view model with only what ViewModelBase provides.
 */
using Zentevio.Christmas.Framework;
using Zentevio.Christmas.Funny.Core.Models;

namespace Zentevio.Christmas.Funny.Core.ViewModels
{
    public class MainViewModel : ViewModelBase<MainViewModel>
    {

    }
}
