/*
 * Shows news sections as pages on a navigation stack, with a toolbar button that opens a modal
 * menu of sections. The constructor builds the commands, adds the menu button and pushes the first
 * section. A section picked in the menu comes back through ChooseSectionAction into
 * DisplaySection. Pages built by Section.CreatePageInstanceOfSection get commands that show or
 * hide this page's menu button and logo. The isMainMenuEnabled flag lets the menu open only once
 * per section shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ArticleListPage : CustomNavigationPage
	{
		public Action<Section> ChooseSectionAction { get; private set; }
		/// <summary>
		/// Loaded once per page instance; DisplayMainSection treats the first entry as the main
		/// section.
		/// </summary>
		List<Section> Sections = Section.GetSections();

		public ArticleListPage()
		{
			InitializeComponent();
			ChooseSectionAction = DisplaySection;
			SetupNavigationBarItems();
			DisplayMainSectionCommand = new Xamarin.Forms.Command(DisplayMainSection);
			DisplaySectionCommand = new Xamarin.Forms.Command<Section>(DisplaySection);
			ShowToolbarItemsCommand = new Xamarin.Forms.Command(ShowToolbarItems);
			HideToolbarItemsCommand = new Xamarin.Forms.Command(HideToolbarItems);
			ShowToolbarLogoCommand = new Xamarin.Forms.Command(ShowToolbarLogo);
			HideToolbarLogoCommand = new Xamarin.Forms.Command(HideToolbarLogo);
			DisplayMainSection();
		}

		protected override void OnAppearing()
		{
			// Tapping the icon returns to the main section.
			SetOnIconClicked(DisplayMainSectionCommand);
		}

		public Xamarin.Forms.Command DisplayMainSectionCommand { get; }
		public Xamarin.Forms.Command DisplaySectionCommand { get; }
		private bool isMainMenuEnabled;

		void DisplayMainSection()
		{
			DisplaySection(Sections.FirstOrDefault());
		}

		void DisplaySection(Section section)
		{
			// The flag is set before the null check, so even a null section lets the menu open
			// again.
			isMainMenuEnabled = true;

			if (section == null) return;

			Page pageToDisplay;

			if (section.Type == SectionType.Newspapers)
			{
				// Newspaper pages are built by reflection from section.PageType, with the section
				// as the only constructor argument, and get none of the parent commands.
				pageToDisplay = (NewspaperSectionPage)Activator.CreateInstance(section.PageType, new object[] { section });

				// Nothing is pushed if the top page already has the same title.
				if (Navigation.NavigationStack.LastOrDefault()?.Title == pageToDisplay?.Title) return;
			}
			else
			{
				var pageToDisplayBase = Section.CreatePageInstanceOfSection(section);
				if (Navigation.NavigationStack.LastOrDefault()?.Title == pageToDisplayBase?.Title) return;
				pageToDisplayBase.HideParentToolbarItemsCommand = HideToolbarItemsCommand;
				pageToDisplayBase.ShowParentToolbarItemsCommand = ShowToolbarItemsCommand;
				pageToDisplayBase.ShowToolbarLogoCommand = ShowToolbarLogoCommand;
				pageToDisplayBase.HideToolbarLogoCommand = HideToolbarLogoCommand;
				pageToDisplayBase.DisplaySectionCommand = DisplaySectionCommand;
				pageToDisplay = pageToDisplayBase;
			}

			// The current top page's title is blanked before the new page is pushed.
			if (Navigation.NavigationStack.Count > 0) Navigation.NavigationStack.LastOrDefault().Title = string.Empty;

			// Pushed without animation and not awaited.
			Navigation.PushAsync(pageToDisplay, false);
		}

		void DisplayMainMenu()
		{
			if (isMainMenuEnabled)
			{
				Navigation.PushModalAsync(new MainMenuPage(Sections, ChooseSectionAction));
				// Cleared so repeated taps cannot stack menus until a section is displayed again.
				isMainMenuEnabled = false;
			}
		}

		public Xamarin.Forms.Command ShowToolbarItemsCommand { get; }
		public Xamarin.Forms.Command HideToolbarItemsCommand { get; }
		public Xamarin.Forms.Command ShowToolbarLogoCommand { get; }
		public Xamarin.Forms.Command HideToolbarLogoCommand { get; }
		ToolbarItem MainMenuItem;

		#region NavigationBarItems Configuration

		void InitializeMainMenuItem()
		{
			MainMenuItem = new ToolbarItem()
			{
				Text = "DisplayMainMenu",
				Icon = "burger.png",
				Command = new Xamarin.Forms.Command(obj =>
				{
					DisplayMainMenu();
				})
			};
		}

		void SetupNavigationBarItems()
		{
			InitializeMainMenuItem();
			ShowToolbarItems();
		}

		void ShowToolbarItems()
		{
			if (!ToolbarItems.Contains(MainMenuItem))
			{
				ToolbarItems.Add(MainMenuItem);
			}
		}

		void HideToolbarItems()
		{
			while (ToolbarItems.Contains(MainMenuItem))
			{
				ToolbarItems.Remove(MainMenuItem);
			}
		}

		void ShowToolbarLogo()
		{
			SetIcon(this, "lorrotra_logo.png");
		}

		void HideToolbarLogo()
		{
			// A null image removes the icon.
			SetIcon(this, (FileImageSource)null);
		}

		#endregion
	}
}
