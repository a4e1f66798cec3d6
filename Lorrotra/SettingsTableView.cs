/*
 * A TableView subclass that adds no behavior to its base.
 */
using Xamarin.Forms;

namespace Lorrotra
{
    public class SettingsTableView : TableView
    {
        public SettingsTableView() : base()
        {
        }
    }
}
