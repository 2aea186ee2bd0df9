// Stand-in for DevExpress (see README): editor buttons and the editors' option values.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Delete }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public enum BorderStyles { NoBorder, Simple }

    public enum ShowDropDown { SingleClick, Never }

    /// <summary>
    /// Empty here, unlike DevExpress, which defines check styles.
    /// </summary>
    public enum CheckStyles { }

    public class EditorButton
    {
        private bool enabled = true;

        // The button that shows it on its edit, once made.
        internal Control Control;

        public EditorButton()
        {
            Visible = true;
        }

        /// <summary>
        /// Only kind, caption, width, state, side, image and tag are kept; DevExpress also uses the
        /// tip, shortcut and appearance.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            this.enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            Image = image;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; }
        public string Caption { get; }
        public int Width { get; }
        public bool Visible { get; }
        public bool IsLeft { get; }
        public Image Image { get; }
        public object Tag { get; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (Control != null) Control.Enabled = value;
            }
        }
    }
}
