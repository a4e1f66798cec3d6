/*
 * Bit flags naming popup parts, so several combine with bitwise OR.
 */
using System;

namespace FormsPopup
{
    [Flags]
    public enum PopupSectionType
    {
        NotSet = 0,
        Border = 1,
        Backdrop = 2,
        Header = 4,
        Body = 8,
        Footer = 16
    }
}
