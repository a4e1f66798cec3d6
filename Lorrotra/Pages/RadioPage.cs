using Lorrotra.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra.Pages
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class RadioPage : BaseContentPage<RadioViewModel>
    {
    }
}
