/*
 * Base selector whose virtual SelectTemplate returns null unless a subclass overrides it.
 */
using Xamarin.Forms;

namespace Lorrotra.Widgets
{
    public class DataTemplateSelector
    {
        public virtual DataTemplate SelectTemplate(object item, BindableObject container)
        {
            return null;
        }
    }
}
