/*
 * Builds a DevExpress report with one header band that prints a message box's content. The
 * constructor stores the text, caption and icon and applies the topup printer settings. The
 * BeforePrint handler fills the controls just before output, so the printed time is when printing
 * starts, not when the report was built.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using IxveliaRetail_Common;

namespace PeldeTra
{
    /// <summary>
    /// Printout of a message box: its icon, caption and text, and the time it was printed.
    /// </summary>
    public class MessageDialogPrintout : XtraReport
    {
        private string text;
        private string caption;
        private MessageBoxIcon icon;
        private TopMarginBand TopMargin;
        private ReportHeaderBand ReportHeader;
        private BottomMarginBand BottomMargin;
        private XRPictureBox IconPictureBox;
        private XRLabel CaptionLabel;
        private XRLabel TextLabel;
        private XRLabel DatePrintedLabel;

        /// <summary>
        /// InitializeComponent runs first, so the Margins.Left set below overrides the designer's
        /// 5. Negative margins become 0. The scale factor is floored at 50 percent, so a setting of
        /// 20 prints at 0.5 and 120 at 1.2.
        /// </summary>
        public MessageDialogPrintout(string text, string caption, MessageBoxIcon icon)
        {
            InitializeComponent();
            this.text = text;
            this.caption = caption;
            this.icon = icon;
            // Determine How Much to Shift Each Row to the Right
            Margins.Left = Math.Max(IxveliaRetailSettings.TopupPrinterMargin, 0);
            // Determine the Scale Factor
            PrintingSystem.Document.ScaleFactor = Math.Max(IxveliaRetailSettings.TopupPrinterScaleFactor, 50) / 100f;
            // Determine the Printer
            PrinterName = IxveliaRetailSettings.TopupPrinter;
        }

        /// <summary>
        /// Any other icon value, such as None, leaves the picture box without an image.
        /// </summary>
        private void Report_BeforePrint(object sender, PrintEventArgs e)
        {
            // The message box's own icon kinds (Asterisk is Information, Hand is Error).
            IconPictureBox.Image = icon == MessageBoxIcon.Error ? SystemIcons.Error.ToBitmap() :
                icon == MessageBoxIcon.Warning ? SystemIcons.Warning.ToBitmap() :
                icon == MessageBoxIcon.Question ? SystemIcons.Question.ToBitmap() :
                icon == MessageBoxIcon.Information ? SystemIcons.Information.ToBitmap() : null;
            // The picture box is hidden when no image was chosen.
            IconPictureBox.Visible = IconPictureBox.Image != null;
            CaptionLabel.Text = caption;
            TextLabel.Text = text;
            // Local clock in 24-hour form, to the second, day first.
            DatePrintedLabel.Text = "ΕΚΤΥΠΩΣΗ: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
        }

        /// <summary>
        /// With Dpi 254 every size is in tenths of a millimetre. The A4 page is therefore 2101 by
        /// 2969, the header band 400 (40 mm) and the text label 530 wide (53 mm).
        /// </summary>
        private void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.IconPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.CaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TextLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.DatePrintedLabel = new DevExpress.XtraReports.UI.XRLabel();
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.IconPictureBox,
            this.CaptionLabel,
            this.TextLabel,
            this.DatePrintedLabel});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 400F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // IconPictureBox
            // 
            this.IconPictureBox.Dpi = 254F;
            this.IconPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.IconPictureBox.Name = "IconPictureBox";
            this.IconPictureBox.SizeF = new System.Drawing.SizeF(100F, 100F);
            this.IconPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // CaptionLabel
            // 
            this.CaptionLabel.CanShrink = true;
            this.CaptionLabel.Dpi = 254F;
            this.CaptionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.CaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(110F, 0F);
            this.CaptionLabel.Name = "CaptionLabel";
            this.CaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.CaptionLabel.SizeF = new System.Drawing.SizeF(420F, 100F);
            this.CaptionLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TextLabel
            // 
            this.TextLabel.CanShrink = true;
            this.TextLabel.Dpi = 254F;
            this.TextLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TextLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 120F);
            this.TextLabel.Multiline = true;
            this.TextLabel.Name = "TextLabel";
            this.TextLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TextLabel.SizeF = new System.Drawing.SizeF(530F, 200F);
            this.TextLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DatePrintedLabel
            // 
            this.DatePrintedLabel.Dpi = 254F;
            this.DatePrintedLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DatePrintedLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 340F);
            this.DatePrintedLabel.Name = "DatePrintedLabel";
            this.DatePrintedLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.DatePrintedLabel.SizeF = new System.Drawing.SizeF(530F, 40F);
            this.DatePrintedLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // MessageDialogPrintout
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.BottomMargin});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(5, 5, 0, 0);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.Version = "9.3";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Report_BeforePrint);
        }
    }
}
