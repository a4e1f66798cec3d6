using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Share.Abstractions;
using Plugin.MediaManager;
using Plugin.MediaManager.Abstractions.Enums;

namespace Lorrotra
{
	[XamlFilePath("Pages\\Article List\\Sections\\MainSectionPage.xaml")]
	public partial class MainSectionPage : SectionContentPage
	{
    }
}
