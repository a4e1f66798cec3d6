using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace Lorrotra
{
    /// <summary>
    /// Provides bottom bar functionality for a <see cref="Xamarin.Forms.TabbedPage"/> instance.
    /// </summary>
    /// <seealso cref="Xamarin.Forms.TabbedPage" />
    public class BottomBarPage : Xamarin.Forms.TabbedPage
    {
        #region PublicProperties

        /// <summary>
        /// Only stored here; any effect depends on code that reads it.
        /// </summary>
        public bool FixedMode { get; set; }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Exposes the protected OnCurrentPageChanged so outside code can fire the change
        /// notification without actually switching pages.
        /// </summary>
        public void RaiseCurrentPageChanged()
        {
            OnCurrentPageChanged();
        }

        #endregion

        #region Internals

        /// <summary>
        /// The supported bar themes.
        /// </summary>
        public enum BarThemeTypes
        {
            Light,
            DarkWithAlpha,
            DarkWithoutAlpha
        }

        public BarThemeTypes BarTheme { get; set; }

        #endregion
    }
}
