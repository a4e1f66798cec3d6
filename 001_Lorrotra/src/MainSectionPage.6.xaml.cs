using Plugin.Settings.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lorrotra.Gestures;

namespace Lorrotra
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class MainSectionPage : SectionContentPage
  {
    public MainSectionPage()
    {
      this.ItemTemplate = new MainDataTemplateSelector();
      InitializeComponent();
      // Page-level bindings resolve against this page itself, not against a separate view model.
      BindingContext = this;
    }
  }
}
