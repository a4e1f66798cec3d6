/*
 * Contract for setting a toolbar icon, its tap command and a left toolbar item.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Lorrotra
{
    public interface IToolbarCustomizable
    {
        void SetIcon(BindableObject bindable, FileImageSource icon);
        void SetLeftToolbarItem(ToolbarItem leftToolbarItem);
        void SetOnIconClicked(ICommand command);
    }
}
