/*
 * On iOS only, this button swaps its image to match its enabled state. The first image assigned is
 * remembered as the enabled image, and DisabledStateImage is shown while the button is disabled.
 */
using System;
using Xamarin.Forms;

namespace Lorrotra.Widgets
{
    public class WebNavigationButton : Button
    {

        #region Property

        public string EnabledStateImage { get; private set; }
        public string DisabledStateImage { get; set; }

        #endregion

        #region Method

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (Device.RuntimePlatform.Equals(Device.iOS))
            {
                // The image is captured only while nothing is remembered yet, so later image
                // changes made by Enable or Disable do not overwrite it.
                if (propertyName == "Image" && EnabledStateImage == null)
                    EnabledStateImage = (string)Image;

                if (propertyName == "IsEnabled")
                {
                    if (IsEnabled)
                        Enable();
                    else
                        Disable();
                }
            }
        }

        private void Enable()
        {
            Image = EnabledStateImage;
        }

        private void Disable()
        {
            Image = DisabledStateImage;
        }

        #endregion
    }
}
