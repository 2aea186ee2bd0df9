// Stand-in for DevExpress (see README): a rich text editor on the Windows Forms RichTextBox.
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple }

    public enum RichEditScrollbarVisibility { Hidden }

    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Document = new Document(this);
            Appearance.Text.Changed = delegate
            {
                Appearance.Text.ApplyTo(this);
                WordWrap = Appearance.Text.TextOptions.WordWrap != Utils.WordWrap.NoWrap;
            };
        }

        public Document Document { get; }

        public string RtfText
        {
            // Mono's RichTextBox writes a character above U+00FF as \' and its whole hex code,
            // which no reader takes back; it is written as \uN? here instead.
            get
            {
                string rtf = Rtf;
                foreach (char c in Text.Where(c => c > '\u00ff').Distinct().OrderByDescending(c => (int)c))
                {
                    rtf = rtf.Replace("\\'" + ((int)c).ToString("X"), "\\u" + (int)c + "?");
                }
                return rtf;
            }
            set { Rtf = value; }
        }

        /// <summary>
        /// The view type is kept, but no view is switched here.
        /// </summary>
        public RichEditViewType ActiveViewType { get; set; }

        public RichEditAppearance Appearance { get; } = new RichEditAppearance();

        public RichEditControlOptions Options { get; } = new RichEditControlOptions();

        public RichEditViews Views { get; } = new RichEditViews();

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }

    public class RichEditAppearance
    {
        public AppearanceObject Text { get; } = new AppearanceObject();
    }

    public class RichEditControlOptions
    {
        public HyperlinkOptions Hyperlinks { get; } = new HyperlinkOptions();
        public VerticalScrollbarOptions VerticalScrollbar { get; } = new VerticalScrollbarOptions();
    }

    public class HyperlinkOptions
    {
        public bool ShowToolTip { get; set; }
    }

    public class VerticalScrollbarOptions
    {
        /// <summary>
        /// Hidden does not hide the scrollbar in this stub, unlike DevExpress; the RichTextBox
        /// keeps its own scrollbars.
        /// </summary>
        public RichEditScrollbarVisibility Visibility { get; set; }
    }

    public class RichEditViews
    {
        public SimpleView SimpleView { get; } = new SimpleView();
    }

    public class SimpleView
    {
        /// <summary>
        /// The padding is kept but does not move the text here, unlike the DevExpress simple view.
        /// </summary>
        public Padding Padding { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum UnderlineType { None, Single }

    public class DocumentPosition
    {
        internal DocumentPosition(int offset)
        {
            Offset = offset;
        }

        internal int Offset { get; }
    }

    public class DocumentRange
    {
        internal DocumentRange(int start, int length)
        {
            Start = start;
            Length = length;
        }

        internal int Start { get; }
        internal int Length { get; }
    }

    // Character settings for a range; those left null keep the text's own.
    public class CharacterProperties
    {
        internal CharacterProperties(DocumentRange range)
        {
            Range = range;
        }

        internal DocumentRange Range { get; }

        public Color? ForeColor { get; set; }
        public string FontName { get; set; }
        public float? FontSize { get; set; }
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public UnderlineType? Underline { get; set; }
    }

    // The text of a RichEditControl, edited through its selection.
    public class Document
    {
        private readonly RichTextBox box;

        internal Document(RichTextBox box)
        {
            this.box = box;
        }

        public DocumentPosition CaretPosition
        {
            set { box.Select(value.Offset, 0); }
        }

        public DocumentPosition CreatePosition(int start)
        {
            return new DocumentPosition(start);
        }

        public DocumentRange InsertText(DocumentPosition position, string text)
        {
            int length = box.TextLength;
            box.Select(position.Offset, 0);
            box.SelectedText = text;
            return new DocumentRange(position.Offset, box.TextLength - length);
        }

        // The image goes in as an RTF picture holding its PNG bytes; sizes in twips (15 a pixel).
        public void InsertImage(DocumentPosition position, Image image)
        {
            byte[] png;
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
            box.Select(position.Offset, 0);
            box.SelectedRtf = @"{\rtf1{\pict\pngblip\picw" + image.Width + @"\pich" + image.Height + @"\picwgoal" + image.Width * 15 + @"\pichgoal" + image.Height * 15 + " " + System.BitConverter.ToString(png).Replace("-", "") + "}}";
        }

        public CharacterProperties BeginUpdateCharacters(DocumentRange range)
        {
            return new CharacterProperties(range);
        }

        public void EndUpdateCharacters(CharacterProperties properties)
        {
            box.Select(properties.Range.Start, properties.Range.Length);
            Font font = box.SelectionFont ?? box.Font;
            FontStyle style = font.Style;
            style = SetStyle(style, FontStyle.Bold, properties.Bold);
            style = SetStyle(style, FontStyle.Italic, properties.Italic);
            style = SetStyle(style, FontStyle.Underline, properties.Underline == null ? (bool?)null : properties.Underline == UnderlineType.Single);
            box.SelectionFont = new Font(properties.FontName ?? font.FontFamily.Name, properties.FontSize ?? font.Size, style);
            if (properties.ForeColor != null) box.SelectionColor = properties.ForeColor.Value;
        }

        private static FontStyle SetStyle(FontStyle style, FontStyle flag, bool? on)
        {
            return on == null ? style : on.Value ? style | flag : style & ~flag;
        }
    }
}

namespace DevExpress.XtraRichEdit.Model
{
    // Names the document model's namespace, which the program imports.
    internal static class DocumentModel
    {
    }
}
