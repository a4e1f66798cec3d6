/*
 * Restyles the app-compat toolbar of a navigation page and keeps its title, logo and navigation
 * icon in step with the CustomNavigationPage element. OnAttachedToWindow finds the toolbar,
 * installs click listeners and styles its direct children, and only then stores the element. Every
 * OnLayout calls RefreshToolbar, which reads that element to hide or center the title or logo and
 * to pick a tinted navigation icon. Navigation-icon clicks run the element's left toolbar item
 * command or fall back to a back-button press, and logo clicks run LogoClickedCommand.
 * OnDetachedFromWindow removes both listeners.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Support.V4.Graphics.Drawable;
using Android.Support.V7.View.Menu;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;
using ResourceManager = Xamarin.Forms.Platform.Android.ResourceManager;
using AView = Android.Views.View;
using Color = Android.Graphics.Color;
using Math = Java.Lang.Math;
using Android.OS;

[assembly: ExportRenderer(typeof(Lorrotra.CustomNavigationPage), typeof(Lorrotra.Droid.CustomNavigationPageRenderer))]

namespace Lorrotra.Droid
{
    public class CustomNavigationPageRenderer : NavigationPageRenderer
    {
        CustomNavigationPage customNavigationPage;
        Android.Support.V7.Widget.Toolbar toolBar;
        TextView titleField;
        ImageView logoImage;
        NavigationOnClickListener navigationOnClickListener;
        LogoOnClickListener logoOnClickListener;

        public CustomNavigationPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            this.toolBar = this.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.action_bar);

            this.navigationOnClickListener = new NavigationOnClickListener(this);
            this.toolBar.SetNavigationOnClickListener(this.navigationOnClickListener);
            this.toolBar.SetBackgroundResource(Resource.Drawable.blackBackground);
            // Logo is set before the child scan below so that the toolbar already holds the logo
            // ImageView the scan looks for.
            this.toolBar.Logo = Android.Support.V4.Content.ContextCompat.GetDrawable(this.Context, Resource.Drawable.logo);

            // Only the toolbar's direct children are scanned. If several are TextViews or
            // ImageViews, the last one of each kind is kept.
            for (int i = 0; i < this.toolBar.ChildCount; i++)
            {
                AView view = this.toolBar.GetChildAt(i);
                if (view is TextView)
                {
                    this.titleField = view as TextView;
                    this.titleField.SetTypeface(Typeface.CreateFromAsset(this.Context.Assets, "fonts/RobotoSlab-Regular.ttf"), TypefaceStyle.Normal);
                    this.titleField.SetTextColor(this.Resources.GetColor(Resource.Color.white));
                    this.titleField.Gravity = GravityFlags.CenterHorizontal;
                }

                if (view is ImageView)
                {
                    this.logoImage = view as ImageView;

                    this.logoOnClickListener = new LogoOnClickListener(this);
                    this.logoImage.SetOnClickListener(this.logoOnClickListener);
                }

                if (view is Android.Support.V7.Widget.ActionMenuView)
                {
                    var actionMenuView = view as Android.Support.V7.Widget.ActionMenuView;
                    // Each item's icons come back as four entries: left, top, right and bottom.
                    // Null entries pass through the tint helper unchanged. The tinted results must
                    // be set back, because the helper returns wrapped drawables rather than
                    // tinting the originals in place.
                    for (int j = 0; j < actionMenuView.ChildCount; j++) {
                        var menuItemView = actionMenuView.GetChildAt(j);
                        if (menuItemView is ActionMenuItemView) {
                            var icons = (menuItemView as ActionMenuItemView).GetCompoundDrawables();
                            var leftIcon = this.ApplyColorStateListToDrawable(icons[0], Resource.Color.bottomtabbarSelectedColor);
                            var topIcon = this.ApplyColorStateListToDrawable(icons[1], Resource.Color.bottomtabbarSelectedColor);
                            var rightIcon = this.ApplyColorStateListToDrawable(icons[2], Resource.Color.bottomtabbarSelectedColor);
                            var bottomIcon = this.ApplyColorStateListToDrawable(icons[3], Resource.Color.bottomtabbarSelectedColor);
                            (menuItemView as ActionMenuItemView).SetCompoundDrawables(leftIcon, topIcon, rightIcon, bottomIcon);
                        }
                    }
                }
            }

            this.customNavigationPage = this.Element as CustomNavigationPage;
        }

        /// <summary>
        /// RefreshToolbar runs after the base layout so the toolbar sizes it reads come from the
        /// finished layout pass.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            this.RefreshToolbar();
        }

        private void RefreshToolbar()
        {
            if (this.titleField != null)
            {
                // Title and logo exclude each other. A Logo on the page hides the title here and
                // shows the logo below, and no Logo does the reverse.
                if (this.customNavigationPage.Logo != null)
                {
                    this.titleField.Visibility = ViewStates.Gone;
                }
                else
                {
                    this.titleField.Visibility = ViewStates.Visible;

                    // The title is re-measured within AtMost bounds of its previous measured size
                    // and then centered. With a toolbar 1080 wide and a title 300 wide, leftMargin
                    // is 780, l is 390, and r is 390 plus the title's laid-out Width. leftMargin /
                    // 2 is integer division, so a margin of 781 also gives 390.
                    this.titleField.Measure(AView.MeasureSpec.MakeMeasureSpec(this.titleField.MeasuredWidth, MeasureSpecMode.AtMost),
                    AView.MeasureSpec.MakeMeasureSpec(this.titleField.MeasuredHeight, MeasureSpecMode.AtMost));

                    int leftMargin = this.toolBar.MeasuredWidth - this.titleField.MeasuredWidth;
                    int topMargin = this.toolBar.MeasuredHeight - this.titleField.MeasuredHeight;
                    int l = Math.Round(leftMargin / 2);
                    int r = l + this.titleField.Width;
                    int t = Math.Round(topMargin / 2);
                    int b = t + this.titleField.Height;

                    this.titleField.Layout(l, t, r, b);
                }
            }

            if (this.logoImage != null)
            {
                if (this.customNavigationPage.Logo == null)
                {
                    this.logoImage.Visibility = ViewStates.Gone;
                }
                else
                {
                    this.logoImage.Visibility = ViewStates.Visible;
                    // The logo is centered the same way, but from the current Width and Height of
                    // the toolbar and the image rather than measured sizes. A toolbar 1080 by 168
                    // with a logo 400 by 100 gives l 340, r 740, t 34 and b 134.
                    this.logoImage.SetImageDrawable(ResourceManager.GetDrawable(this.Resources, this.customNavigationPage.Logo));

                    int leftMargin = this.toolBar.Width - this.logoImage.Width;
                    int topMargin = this.toolBar.Height - this.logoImage.Height;
                    int l = Math.Round(leftMargin / 2);
                    int r = l + this.logoImage.Width;
                    int t = Math.Round(topMargin / 2);
                    int b = t + this.logoImage.Height;

                    this.logoImage.Layout(l, t, r, b);
                }
            }

            if (this.customNavigationPage == null || this.toolBar == null)
            {
                return;
            }

            // The left toolbar item's icon wins when set. Otherwise pages deeper than the root get
            // the back icon. A root page with no left item gets null, which the tint helper passes
            // through and which clears the toolbar's navigation icon.
            Drawable icon;
            if (this.customNavigationPage.LeftToolbarItem != null && this.customNavigationPage.LeftToolbarItem.Icon != null)
            {
                icon = ResourceManager.GetDrawable(this.Resources, this.customNavigationPage.LeftToolbarItem.Icon);
            }
            else if (this.customNavigationPage.Navigation.NavigationStack.Count > 1)
            {
                icon = ContextCompat.GetDrawable(Context, Resource.Drawable.backIcon);
            }
            else
            {
                icon = null;
            }

            var newIcon = this.ApplyColorStateListToDrawable(icon, Resource.Color.bottomtabbarSelectedColor);
            this.toolBar.NavigationIcon = newIcon;
        }

        protected override void OnDetachedFromWindow()
        {
            // The listeners are detached before the base call. OnAttachedToWindow creates and
            // installs new ones on the next attach.
            this.toolBar.SetNavigationOnClickListener(null);
            this.navigationOnClickListener = null;

            if (this.logoImage != null)
            {
                this.logoImage.SetOnClickListener(null);
                this.logoOnClickListener = null;
            }

            base.OnDetachedFromWindow();
        }

        /// <summary>
        /// DrawableCompat.Wrap returns a drawable that accepts a tint list on older API levels too,
        /// so callers must use the returned wrapper and not the drawable they passed in. A null
        /// drawable comes back as null.
        /// </summary>
        private Drawable ApplyColorStateListToDrawable(Drawable drawable, int colorListResId)
        {
            if (drawable == null)
            {
                return drawable;
            }
            var wrappedDrawable = DrawableCompat.Wrap(drawable);
            DrawableCompat.SetTintList(wrappedDrawable, ContextCompat.GetColorStateList(this.Context, colorListResId));
            return wrappedDrawable;
        }


        /// <summary>
        /// Derives from Java.Lang.Object so it can implement the Java click-listener interface.
        /// </summary>
        class NavigationOnClickListener : Object, AView.IOnClickListener
        {
            CustomNavigationPageRenderer parent;

            public NavigationOnClickListener(CustomNavigationPageRenderer parent)
            {
                this.parent = parent;
            }

            ~NavigationOnClickListener()
            {
                this.parent = null;
            }

            /// <summary>
            /// The left toolbar item's command, run with a null parameter, takes priority. When
            /// there is none, or it cannot execute, the click is passed to the element as a
            /// back-button press.
            /// </summary>
            public void OnClick(AView view)
            {
                var toolbarItem = this.parent.customNavigationPage.LeftToolbarItem;
                if (toolbarItem != null && toolbarItem.Command != null && toolbarItem.Command.CanExecute(null))
                {
                    toolbarItem.Command.Execute(null);
                    return;
                }

                this.parent.customNavigationPage.SendBackButtonPressed();
            }
        }

        class LogoOnClickListener : Object, AView.IOnClickListener
        {
            CustomNavigationPageRenderer parent;

            public LogoOnClickListener(CustomNavigationPageRenderer parent)
            {
                this.parent = parent;
            }

            ~LogoOnClickListener()
            {
                this.parent = null;
            }

            /// <summary>
            /// Runs LogoClickedCommand with a null parameter when it exists and can execute;
            /// otherwise the click does nothing.
            /// </summary>
            public void OnClick(AView view)
            {
                var command = this.parent.customNavigationPage.LogoClickedCommand;
                if (command != null && command.CanExecute(null))
                {
                    command.Execute(null);
                }
            }
        }

        private class SetToolbarTintColorTask : Object, IRunnable
        {
            ActionMenuItemView actionMenuItemView;

            public void Run()
            {
            }
        }
    }
}
