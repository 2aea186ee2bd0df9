// Stand-in for DevExpress (see README): appearance settings, put on its control by the control that owns them.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// DevExpress's HorzAlignment also has Far; this stub has no member for right alignment, so
    /// Align can only pick the left or centre column.
    /// </summary>
    public enum HorzAlignment { Default, Near, Center }

    public enum VertAlignment { Default, Top, Center }

    public enum WordWrap { Default, Wrap, NoWrap }

    public class AppearanceObject
    {
        private Font font;
        private Color foreColor;
        private Color backColor;
        private Image image;
        private ContentAlignment imageAlign;

        // Set by the owning control, which applies the values on every change.
        internal Action Changed;

        public AppearanceObject()
        {
            TextOptions = new TextOptions(this);
        }

        public Font Font
        {
            get { return font ?? Control.DefaultFont; }
            set { font = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public Color BorderColor { get; set; }

        public Image Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        public ContentAlignment ImageAlign
        {
            get { return imageAlign; }
            set { imageAlign = value; OnChanged(); }
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; }

        internal void OnChanged()
        {
            Changed?.Invoke();
        }

        // Puts the font and colours that were set on the control.
        internal void ApplyTo(Control control)
        {
            // DevExpress honours the Options.Use* flags, but this stub ignores them and applies
            // any font or non-empty colour that was set; BorderColor, Image, ImageAlign and
            // TextOptions are never applied here.
            if (font != null) control.Font = font;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (!backColor.IsEmpty) control.BackColor = backColor;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        private WordWrap wordWrap;

        internal TextOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; owner.OnChanged(); }
        }

        public VertAlignment VAlignment
        {
            get { return vAlignment; }
            set { vAlignment = value; owner.OnChanged(); }
        }

        public WordWrap WordWrap
        {
            get { return wordWrap; }
            set { wordWrap = value; owner.OnChanged(); }
        }

        // The control's alignment with the row and column these options set replaced.
        // ContentAlignment keeps one bit a cell, four bits a row: MiddleCenter = 2 << 4.
        internal ContentAlignment Align(ContentAlignment current)
        {
            int bits = (int)current;
            int row = bits < 16 ? 0 : bits < 256 ? 1 : 2;
            int col = (bits >> (row * 4)) / 2;
            if (hAlignment != HorzAlignment.Default) col = hAlignment == HorzAlignment.Near ? 0 : 1;
            if (vAlignment != VertAlignment.Default) row = vAlignment == VertAlignment.Top ? 0 : 1;
            return (ContentAlignment)((1 << col) << (row * 4));
        }
    }
}
