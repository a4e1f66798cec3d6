/*
 * Code-behind for a full-screen ad that derives from AdView and only loads its compiled XAML
 * layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
namespace Lorrotra.Widgets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FullScreenAd : AdView
{
    public FullScreenAd()
    {
        InitializeComponent();
    }
}
}
