/*
 * A text cell whose tap can be raised from code and that carries display flags.
 */
using Xamarin.Forms;

namespace Lorrotra
{
    public class NavigationCell : TextCell
    {
        public void InvokeTap()
        {
            OnTapped();
        }

        public bool ShouldDisplayDisclosureIndicator { get; set; } = true;

        public NavigationCell()
        {
        }

        public bool IsLastCell { get; set; }
    }
}
