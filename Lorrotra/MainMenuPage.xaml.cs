/*
 * A navigation page that opens straight onto a list of the given sections.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lorrotra.Pages;

namespace Lorrotra
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainMenuPage : CustomNavigationPage
	{
		List<Section> Sections;
		Action<Section> ChooseSectionAction;

		public MainMenuPage(List<Section> sections, Action<Section> chooseSectionAction)
		{
			Initialize();
			this.Sections = sections;
			this.ChooseSectionAction = chooseSectionAction;
			// The fields must be set first because the list page is built from them. It also
			// receives this page so it can work with it.
			Navigation.PushAsync(new SectionListPage(Sections, ChooseSectionAction, this));
		}


		private void Initialize()
		{
			InitializeComponent();
		}
	}
}
