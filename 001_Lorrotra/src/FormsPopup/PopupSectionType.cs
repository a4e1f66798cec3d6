using System;

namespace FormsPopup
{
    [Flags]
    public enum PopupSectionType
    {
        /// <summary>
        /// NotSet is zero, the default of an unset field of this type.
        /// </summary>
        NotSet = 0,
        Border = 1,
        Backdrop = 2,
        Header = 3,
        Body = 4,
        Footer = 5
    }
}
