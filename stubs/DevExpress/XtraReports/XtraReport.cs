// Stand-in for DevExpress (see README): DevExpress.XtraReports.UI.XtraReport; Print() writes the receipt's text to printout/<PrinterName>.txt.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit { TenthsOfAMillimeter }

    public class XtraReport : XRControl
    {
        // Bands in the order they come on paper.
        private static readonly Type[] BandOrder = { typeof(TopMarginBand), typeof(ReportHeaderBand), typeof(DetailBand), typeof(BottomMarginBand) };

        public BandCollection Bands { get; } = new BandCollection();
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
        public Margins Margins { get; set; } = new Margins();
        public PaperKind PaperKind { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public ReportUnit ReportUnit { get; set; }
        public bool DrawGrid { get; set; }
        public float SnapGridSize { get; set; }
        public bool ShowPrintMarginsWarning { get; set; }
        public bool ShowPrintStatusDialog { get; set; }
        public string Version { get; set; }
        public string PrinterName { get; set; }

        /// <summary>
        /// Raises BeforePrint on the report, then on each band and control in paper order, and
        /// returns the lines of every printed text control, band by band, top to bottom, then left
        /// to right. A control prints when it and its parents are visible and not cancelled.
        /// </summary>
        public string GetText()
        {
            var text = new StringBuilder();
            if (!RaiseBeforePrint())
            {
                return "";
            }
            foreach (Band band in Bands.OrderBy(b => Array.IndexOf(BandOrder, b.GetType())))
            {
                var printed = new List<KeyValuePair<XRControl, string>>();
                Collect(band, printed);
                foreach (var pair in printed.OrderBy(p => Math.Round(Offset(p.Key).Y)).ThenBy(p => Offset(p.Key).X))
                {
                    foreach (string line in pair.Value.Replace("\r\n", "\n").Split('\n'))
                    {
                        text.AppendLine(line);
                    }
                }
            }
            return text.ToString();
        }

        // Adds the printed text controls of a visible control, raising BeforePrint top to bottom.
        private static void Collect(XRControl control, List<KeyValuePair<XRControl, string>> printed)
        {
            if (!control.Visible || !control.RaiseBeforePrint())
            {
                return;
            }
            string text = control.PrintedText;
            if (!string.IsNullOrEmpty(text))
            {
                printed.Add(new KeyValuePair<XRControl, string>(control, text));
            }
            foreach (XRControl child in control.Controls.OrderBy(c => c.TopF).ThenBy(c => c.LeftF).ToList())
            {
                Collect(child, printed);
            }
        }

        // Location within the band.
        private static PointF Offset(XRControl control)
        {
            var point = new PointF();
            for (; !(control is Band); control = control.Parent)
            {
                point.X += control.LeftF;
                point.Y += control.TopF;
            }
            return point;
        }

        public void Print()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printout");
            Directory.CreateDirectory(folder);
            string printer = string.IsNullOrEmpty(PrinterName) ? "Default" : PrinterName;
            File.AppendAllText(Path.Combine(folder, printer + ".txt"), GetText() + new string('-', 40) + Environment.NewLine);
        }

        public void ShowPreviewDialog()
        {
            using (var form = new Form { Text = GetType().Name, Width = 400, Height = 600, StartPosition = FormStartPosition.CenterScreen })
            {
                var close = new Button { Text = "Κλείσιμο", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = GetText() });
                form.Controls.Add(close);
                form.CancelButton = close;
                form.ShowDialog();
            }
        }
    }
}
