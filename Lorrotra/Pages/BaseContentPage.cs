/*
 * Generic page base that creates a view model of type T on first access and binds the page to that
 * instance in its constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lorrotra.ViewModels;

namespace Lorrotra.Pages
{
    public class BaseContentPage<T>: ContentPage
		where T: BaseViewModel, new()
    {
		protected T viewModel;
        public T ViewModel => this.viewModel ?? (this.viewModel = new T());

		~BaseContentPage()
		{
			viewModel = null;
		}

        public BaseContentPage(): base()
        {        
			this.BindingContext = ViewModel;
        }
    }
}
