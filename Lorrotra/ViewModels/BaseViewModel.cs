/*
 * Empty base class that the app's view models derive from.
 */
namespace Lorrotra.ViewModels
{
    public class BaseViewModel
    {
        public BaseViewModel()
        {           
        }
    }
}
