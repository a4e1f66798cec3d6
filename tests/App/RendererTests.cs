using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Lorrotra.Droid;
using Lorrotra.Widgets;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Lorrotra.Tests.App
{
	using Application = Xamarin.Forms.Application;
	using AView = Android.Views.View;

	/// <summary>Job 15: 002's renderers, made by the platform as their elements are shown, and what they set on the native views.</summary>
	[Collection("Android")]
	public class RendererTests
	{
		public RendererTests()
		{
			TestSetup.InitForms();
		}

		static TabBarPage Tabs => (TabBarPage)Application.Current.MainPage;

		static IEnumerable<AView> Tree(AView view)
			=> new[] { view }.Concat(view is ViewGroup g ? Enumerable.Range(0, g.ChildCount).SelectMany(i => Tree(g.GetChildAt(i))) : Enumerable.Empty<AView>());

		/// <summary>The first native view of type T under the app's content that matches, once the loop has made one.</summary>
		static T Shown<T>(Func<T, bool> match = null) where T : AView
		{
			T found = null;
			Assert.True(TestSetup.RunLoop(() => (found = Tree(Platform.GetRenderer(Application.Current.MainPage).View).OfType<T>().FirstOrDefault(match ?? (_ => true))) != null));
			return found;
		}

		[Fact]
		public void LabelsShowTheirTextInTheirFontWithTheirLineSpacing()
		{
			using var site = TestSetup.StartApp();
			// A home page row's title: CustomLabelRenderer's reduced-spacing text view.
			var row = Shown<CustomLabelRenderer>(r => ((CustomLabel)r.Element).LineHeightFactor == 0.8f && r.Element.Text != "");
			var text = Assert.IsType<ReducedLineSpacingTextView>(row.Control);
			Assert.Equal(row.Element.Text, text.Text);
			Assert.Equal("asset:fonts/OpenSans-ExtraBold.ttf", text.Typeface.ToString());
			Assert.Equal(0.8f, text.LineSpacingMultiplier);
			Assert.Same(text, Tree(row).OfType<Android.Widget.TextView>().Single());

			// CustomLabelV2 on a page pushed on the home tab.
			var label = new CustomLabelV2 { Text = "Τίτλος", FontFamily = "fonts/RobotoSlab-Bold.ttf#Roboto Slab Bold", FontSize = 20, LineHeightFactor = 0.7f };
			label.SetValue(CustomLabel.MaxLinesProperty, 2);
			MainLoop.Post(() => ((NavigationPage)Tabs.CurrentPage).PushAsync(new ContentPage { Content = new StackLayout { Children = { label } } }));
			var v2 = Shown<CustomLabelRendererV2>(r => r.Element == label);
			Assert.Equal(("Τίτλος", "asset:fonts/RobotoSlab-Bold.ttf", 0.7f, 2, 60f), (v2.Control.Text, v2.Control.Typeface.ToString(), v2.Control.LineSpacingMultiplier, v2.Control.MaxLines, v2.Control.TextSize));
			MainLoop.Post(() => {
				label.Text = "Άλλος";
				label.SetValue(CustomLabel.MaxLinesProperty, 3);
			});
			Assert.True(TestSetup.RunLoop(() => v2.Control.Text == "Άλλος" && v2.Control.MaxLines == 3));
		}
	}
}
