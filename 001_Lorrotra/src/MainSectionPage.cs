using Lorrotra.Classes;
using Lorrotra.DataModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using System.Net.Http;
using LormeTix;

namespace Lorrotra
{	
	public partial class MainSectionPage : SectionContentPage
	{
	}
}
