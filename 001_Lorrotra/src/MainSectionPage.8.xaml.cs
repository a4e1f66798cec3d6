using Xamarin.Forms;
namespace Lorrotra
{
	public partial class MainSectionPage : SectionContentPage
	{
		
	}
}
