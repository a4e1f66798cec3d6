using Lorrotra.Helpers;
using Lorrotra.Analytics;
using Lorrotra.Storage;
using Lorrotra.Services;
using FFImageLoading;
using FFImageLoading.Work;
using FFImageLoading.Transformations;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainSectionPage : SectionContentPage
    {
    }
}
