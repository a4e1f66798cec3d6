// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: LoadApplication makes the
// application current and shows its MainPage through the page's renderer (Platform), and a modal
// page pushed on the application above it until popped; the activity's start, pause and resume
// reach the application's OnStart, OnSleep and OnResume; the back key goes to the top modal page,
// else the MainPage (a navigation page pops, a modal page is popped), and only if none takes it to
// the activity. The host (stubs/Device, tests) hears of each application loaded, before its
// MainPage is shown. The pages are laid out (Forms, in dp) at the content's size.
using System;
using System.Linq;
using Android.Support.V7.App;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AppCompatActivity
	{
		Application application;
		bool started;
		bool paused;

		/// <summary>The app's layout for tabs and for the navigation toolbar.</summary>
		public static int TabLayoutResource { get; set; }

		public static int ToolbarResource { get; set; }

		/// <summary>For the host: an application is loaded, its MainPage not yet shown.</summary>
		public static event Action<Application> ApplicationLoading;

		protected void LoadApplication(Application application)
		{
			this.application = application ?? throw new ArgumentNullException(nameof(application));
			Application.Current = application;
			Platform.Context = this;
			ApplicationLoading?.Invoke(application);
			application.PropertyChanged += (s, e) => {
				if (e.PropertyName == nameof(Application.MainPage))
					ShowMainPage();
			};
			application.ModalPushed += (s, e) => pages.AddView(Renderer(e.Modal).View);
			application.ModalPopped += (s, e) => {
				var renderer = Platform.GetRenderer(e.Modal);
				pages.RemoveView(renderer.View);
				Platform.SetRenderer(e.Modal, null);
				renderer.Dispose();
			};
			SetContentView(pages = new PlatformRenderer(this));
			ShowMainPage();
		}

		PlatformRenderer pages;

		IVisualElementRenderer Renderer(Page page)
		{
			var renderer = Platform.GetRenderer(page) ?? Platform.CreateRendererWithContext(page, this);
			Platform.SetRenderer(page, renderer);
			return renderer;
		}

		void ShowMainPage()
		{
			var page = application.MainPage;
			if (page == null)
				return;
			pages.RemoveAllViews();
			pages.AddView(Renderer(page).View);
		}

		public override void OnBackPressed()
		{
			var page = application?.MainPage?.Navigation.ModalStack.LastOrDefault() ?? application?.MainPage;
			if (page == null || !page.SendBackButtonPressed())
				base.OnBackPressed();
		}

		protected override void OnStart()
		{
			base.OnStart();
			if (!started && application != null) {
				started = true;
				application.SendStart();
			}
		}

		protected override void OnPause()
		{
			base.OnPause();
			paused = true;
			application?.SendSleep();
		}

		protected override void OnResume()
		{
			base.OnResume();
			if (paused) {
				paused = false;
				application?.SendResume();
			}
		}

		/// <summary>The activity's content: the MainPage's renderer, the modal pages' above it; each page is laid out
		/// (by Forms, in dp) at the content's size, then its renderer where the page is.</summary>
		sealed class PlatformRenderer : global::Android.Views.ViewGroup
		{
			public PlatformRenderer(global::Android.Content.Context context) : base(context) { }

			protected override void OnLayout(bool changed, int l, int t, int r, int b)
			{
				for (int i = 0; i < ChildCount; i++) {
					if (!(GetChildAt(i) is IVisualElementRenderer renderer) || renderer.Element == null)
						continue;
					renderer.Element.Layout(new Rectangle(0, 0, Context.FromPixels(r - l), Context.FromPixels(b - t)));
					renderer.UpdateLayout();
				}
			}
		}
	}
}
