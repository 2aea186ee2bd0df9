// Stand-in for DevExpress (see README): DevExpress.XtraReports.UI report controls; they keep what the layouts set.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraReports.UI
{
    public class XRPanel : XRControl
    {
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; } = true;

        internal override string PrintedText
        {
            get { return Text; }
        }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public string ImageUrl { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public class XRBarCode : XRControl
    {
        public BarCodeGeneratorBase Symbology { get; set; }
        public TextAlignment Alignment { get; set; }
        public bool AutoModule { get; set; }
        public float Module { get; set; }

        internal override string PrintedText
        {
            get { return Text; }
        }
    }

    public class XRRichText : XRControl
    {
        private string rtf;

        // Setting Text replaces the RTF content with plain text.
        public override string Text
        {
            set { base.Text = value; rtf = null; }
        }

        public string Rtf
        {
            set { rtf = value; }
        }

        // The designer stores the RTF here.
        public string SerializableRtfString
        {
            set { rtf = value; }
        }

        internal override string PrintedText
        {
            get
            {
                if (rtf == null)
                {
                    return Text;
                }
                using (var box = new RichTextBox())
                {
                    box.Rtf = rtf;
                    // The closing \par adds no line.
                    return box.Text.TrimEnd('\n');
                }
            }
        }
    }
}
