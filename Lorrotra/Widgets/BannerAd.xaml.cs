/*
 * Code-behind for a banner ad view whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace Lorrotra.Widgets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BannerAd : ContentView
{
    public BannerAd()
    {
        InitializeComponent();
    }
}
}
