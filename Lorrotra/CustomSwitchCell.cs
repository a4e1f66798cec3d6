/*
 * A SwitchCell that carries an extra flag marking it as the last cell.
 */
using Xamarin.Forms;

namespace Lorrotra
{
    public class CustomSwitchCell : SwitchCell
    {
        public bool IsLastCell { get; set; }
    }
}
