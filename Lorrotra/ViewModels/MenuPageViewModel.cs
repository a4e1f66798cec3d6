/*
 * Menu page view model; it adds nothing to its empty base.
 */
using Lorrotra.Models;
using Xamarin.Forms;

namespace Lorrotra.ViewModels
{
    public class MenuPageViewModel : BaseViewModel
    {
        public MenuPageViewModel()
        {            
        }
    }
}
