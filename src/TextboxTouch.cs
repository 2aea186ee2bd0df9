using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PeldeTra
{
    /// <summary>
    /// Text box for the touch screen: its keyboard button pops up VirtualKeyboard, or
    /// VirtualKeyboardNumeric when NumericOnly, which types straight into the box.
    /// </summary>
    public class TextboxTouch : PopupContainerEdit
    {
        public bool NumericOnly { get; set; }

        public override void ShowPopup()
        {
            // A new keyboard each time, so it starts from the box's current text.
            Control keyboard = NumericOnly ? (Control)new VirtualKeyboardNumeric(this) : new VirtualKeyboard(this);
            if (Properties.PopupControl != null)
            {
                Properties.PopupControl.Dispose();
            }
            Properties.PopupControl = new PopupContainerControl();
            Properties.PopupControl.Size = keyboard.Size;
            Properties.PopupControl.Controls.Add(keyboard);
            base.ShowPopup();
        }
    }
}
