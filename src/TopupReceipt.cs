/*
 * Lays out and fills a printed receipt for a top-up sale as a DevExpress report. The constructor
 * stores the product and transaction details and applies printer settings over the designer
 * layout. Callers may set SecondReceipt and fill InstructionsReplacements before printing. When
 * printing starts, the BeforePrint handler fills the store, product, barcode and transaction
 * fields and picks an instructions template. It renders the template's BBCode-style tags into RTF
 * and finally overlays an optional promo block. Controls with nothing to show are hidden and the
 * controls below them moved up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using IxveliaProductsXml;
using IxveliaPromosXml;
using IxveliaRetail_Common;
using ZXing.QrCode;

namespace PeldeTra {
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class TopupReceipt : DevExpress.XtraReports.UI.XtraReport {
        #region Constants
        
        /// <summary>
        /// Highest [bbver=n] level this renderer understands; a block tagged with a greater n is
        /// dropped from the output.
        /// </summary>
        private const int BBCODE_VERSION = 1;
        /// <summary>
        /// QR module size used when a plain [qrcode] tag gives no size of its own.
        /// </summary>
        private const int QR_SIZE_DEFAULT = 6;

        /// <summary>
        /// Last-resort first-receipt template, used only when every other source yields null; its
        /// %-placeholders are matched case-insensitively by FormatInstructions.
        /// </summary>
        private const string DEFAULT_FIRST_RECEIPT_TEMPLATE =
@"
Οι οδηγίες ενεργοποίησης της κάρτας δεν βρέθηκαν! Παρακαλούμε επικοινωνήστε με το τμήμα υποστήριξης της Ixvelia ΑΕ στο τηλέφωνο 210-0000000.

PIN:
%PIN_NUMBER

SERIAL NUMBER:
%BATCH_NUMBER
        ";

        /// <summary>
        /// Last-resort template for the second receipt, which prints only the serial number.
        /// </summary>
        private const string DEFAULT_SECOND_RECEIPT_TEMPLATE =
@"
ΣΕΙΡΙΑΚΟΣ ΑΡΙΘΜΟΣ:
%BATCH_NUMBER
        ";

        #endregion
        
        #region Fields
        
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRPanel ContainerPanel;
        private DevExpress.XtraReports.UI.XRPictureBox ProviderPictureBox;
        private DevExpress.XtraReports.UI.XRLabel ProductLabel;
        private DevExpress.XtraReports.UI.XRPictureBox LogoPictureBox;
        private DevExpress.XtraReports.UI.XRBarCode ProductBarCode;
        private DevExpress.XtraReports.UI.XRLabel StoreDetailsLabel;
        private DevExpress.XtraReports.UI.XRLabel StoreLiteral;
        private DevExpress.XtraReports.UI.XRLabel StoreNameLabel;
        private DevExpress.XtraReports.UI.XRPanel TransactionPanel;
        private DevExpress.XtraReports.UI.XRLabel TranIdLabel;
        private DevExpress.XtraReports.UI.XRLabel TranIdLiteral;
        private DevExpress.XtraReports.UI.XRLabel DateLiteral;
        private DevExpress.XtraReports.UI.XRLabel TimeLiteral;
        private DevExpress.XtraReports.UI.XRLabel DateLabel;
        private DevExpress.XtraReports.UI.XRLabel TimeLabel;
        private DevExpress.XtraReports.UI.XRLabel ProductLiteral;
        private DevExpress.XtraReports.UI.XRRichText InstructionsRichText;
        private DevExpress.XtraReports.UI.XRLabel ProductSecondLabel;
        private DevExpress.XtraReports.UI.XRPictureBox PromoImagePictureBox;
        private DevExpress.XtraReports.UI.XRLabel PromoBonusCodeLabel;
        private DevExpress.XtraReports.UI.XRPanel PromoPanel;
        private DevExpress.XtraReports.UI.XRLabel PromoExtra3Label;
        private DevExpress.XtraReports.UI.XRLabel PromoExtra2Label;
        private DevExpress.XtraReports.UI.XRLabel PromoExtra1Label;
        private DevExpress.XtraReports.UI.XRPictureBox PromoQrCodePictureBox;
        
        /// <summary>
        /// Chooses the second-receipt template chain and disables promos; it is read only in
        /// BeforePrint, so it must be set before printing.
        /// </summary>
        private bool secondReceipt;
        /// <summary>
        /// Literal search/replace pairs applied to the template text before any tag is parsed.
        /// </summary>
        private Dictionary<string, string> instructionsReplacements;
        /// <summary>
        /// Holds the agent id of the promo actually shown, or 0 when none was shown.
        /// </summary>
        private int promoIdDisplayed;
        
        /// <summary>
        /// Source of templates, logo, barcode, subtitle and PIN formatting; the constructor rejects
        /// null.
        /// </summary>
        private Products.Item product;
        /// <summary>
        /// Per-sale values (PIN, serial, date, time, transaction id, promo data) printed on the
        /// receipt.
        /// </summary>
        private IxveliaRetailTopup topupDetails;

        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Constructors
        
        public TopupReceipt(Products.Item product, IxveliaRetailTopup topupDetails) {
            if (product == null) throw new ArgumentNullException("product");
            
            // Runs before the settings below so that the configured margin, scale and printer
            // replace the designer values.
            InitializeComponent();

            this.instructionsReplacements = new Dictionary<string, string>();
            this.product = product;
            this.topupDetails = topupDetails;

            // configure printer, override designer values
            this.Margins.Left = Math.Max(IxveliaRetailSettings.TopupPrinterMargin, 0); // mm
            // Values below 50 are raised to 50, so the scale is at least 0.5; a setting of 120
            // gives 1.2.
            this.PrintingSystem.Document.ScaleFactor = Math.Max(IxveliaRetailSettings.TopupPrinterScaleFactor, 50) / 100f; // manual workaround - XrScale property ignored when printering through the .NET print API
            this.PrinterName = IxveliaRetailSettings.TopupPrinter;

            // For these printers the paper kind becomes A3 instead of the designer's A4.
            if ((ZonerichFix_Engine.IsZonerich(this.PrinterName)) || (Utils.Contains_IgnoreCase(this.PrinterName, "doPDF"))) {
                this.PaperKind = PaperKind.A3;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Plain flag with no side effects until the report prints.
        /// </summary>
        public bool SecondReceipt {
            get {
                return secondReceipt;
            }
            set {
                secondReceipt = value;
            }
        }

        /// <summary>
        /// The dictionary is created in the constructor and only its contents are meant to change
        /// from outside.
        /// </summary>
        public Dictionary<string, string> InstructionsReplacements {
            get {
                return instructionsReplacements;
            }
            private set {
                instructionsReplacements = value;
            }
        }
        
        public int PromoIdDisplayed {
            get {
                return promoIdDisplayed;
            }
            private set {
                promoIdDisplayed = value;
            }
        }
        
        /// <summary>
        /// True only after ProcessPromos ran to its last line, because PromoIdDisplayed is set
        /// there.
        /// </summary>
        public bool PromoDisplayed {
            get {
                return PromoIdDisplayed != 0;
            }
        }
        
        #endregion
        
        #region Event handlers
        
        /// <summary>
        /// Fills every dynamic control once printing starts, in top-to-bottom order, so that each
        /// hidden control's space is reclaimed before the next one is placed.
        /// </summary>
        private void TopupReceipt_BeforePrint(object sender, PrintEventArgs e) {
            // Prefers an image carried by the product and falls back to a resource looked up by
            // its key.
            Bitmap logo = product.Logo ?? IxveliaProductsXml.Resources.GetTopupLogo(product.LogoKey);
            if (logo != null) {
                LogoPictureBox.Image = logo;
            } else {
                LogoPictureBox.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(LogoPictureBox);
            }

            StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;

            // Empty settings become null so that the ?? chains below skip them.
            string address1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
            string address2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
            string city = string.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
            string phone1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
            string phone2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;

            if ((address1 == null) && (address2 == null)) {
                StoreDetailsLabel.Text = "";
            } else {
                // Only one address line is printed, with Address1 preferred. For example, with
                // Address1 empty, Address2 "X", city "Y", the phone flag on and both phones empty,
                // the label reads "X - Y", then a new line with the phone prefix and "-".
                StoreDetailsLabel.Text = (address1 ?? address2) + (city != null ? " - " + city : "") + (IxveliaRetailSettings.TopupPhoneInReceipt ? ("\r\nΤΗΛ. " + (phone1 ?? phone2 ?? "-")) : "");
            }

            // find instructions
            TemplateSourcesList instructionsSources = new TemplateSourcesList();
            // Candidate sources are queried only when the product's grandparent is marked as a
            // candidate.
            bool isCandidate = product.Parent.Parent.IsCandidate;
            // Sources are tried in list order, from the most specific (the product's own text) to
            // the hard-coded constant. Each is a lambda, so later sources are never queried once
            // one returns.
            if (SecondReceipt) {
                instructionsSources.Add("product", () => product.SecondTemplateText);
                if (isCandidate) instructionsSources.Add("resources candidate", () => IxveliaProductsXml.Resources.GetTopupTemplate_Candidate(product.SecondTemplateKey));
                instructionsSources.Add("resources", () => IxveliaProductsXml.Resources.GetTopupTemplate(product.SecondTemplateKey));
                instructionsSources.Add("product default", () => product.Parent.Parent.DefaultSecondTemplate);
                if (isCandidate) instructionsSources.Add("resources candidate default", () => IxveliaProductsXml.Resources.GetTopupTemplate_Candidate("_DEFAULT_SECOND"));
                instructionsSources.Add("resources default", () => IxveliaProductsXml.Resources.GetTopupTemplate("_DEFAULT_SECOND"));
                instructionsSources.Add("static default", () => DEFAULT_SECOND_RECEIPT_TEMPLATE);
            } else {
                instructionsSources.Add("product", () => product.TemplateText);
                if (isCandidate) instructionsSources.Add("resources candidate", () => IxveliaProductsXml.Resources.GetTopupTemplate_Candidate(product.TemplateKey));
                instructionsSources.Add("resources", () => IxveliaProductsXml.Resources.GetTopupTemplate(product.TemplateKey));
                instructionsSources.Add("product default", () => product.Parent.Parent.DefaultTemplate);
                if (isCandidate) instructionsSources.Add("resources candidate default", () => IxveliaProductsXml.Resources.GetTopupTemplate_Candidate("_DEFAULT_FIRST"));
                instructionsSources.Add("resources default", () => IxveliaProductsXml.Resources.GetTopupTemplate("_DEFAULT_FIRST"));
                instructionsSources.Add("static default", () => DEFAULT_FIRST_RECEIPT_TEMPLATE);
            }
            string instructionsTemplate = null;
            // The first non-null result wins. An empty string also stops the search, and the
            // instructions are then hidden after trimming.
            foreach (KeyValuePair<string, Func<string>> instructionsSource in instructionsSources) {
                instructionsTemplate = instructionsSource.Value();
                if (instructionsTemplate != null) {
                    break;
                }
            }

            // format instructions
            instructionsTemplate = Utils.Trim(instructionsTemplate);
            if (!string.IsNullOrEmpty(instructionsTemplate)) {
                // Older product files indent lines with one space; the regex strips a single
                // leading space per line.
                if (product.ProductsVersion < new Version(4, 0)) {
                    instructionsTemplate = Regex.Replace(instructionsTemplate, @"^ ", "", RegexOptions.Multiline).Trim();
                    // Older first-receipt templates get a bold bilingual heading prepended,
                    // written in the same tag syntax that FormatInstructions parses.
                    if (!SecondReceipt) {
                        instructionsTemplate = "[b]ΟΔΗΓΙΕΣ / INSTRUCTIONS[/b]\r\n\r\n" + instructionsTemplate;
                    }
                }

                FormatInstructions(instructionsTemplate);
            } else {
                InstructionsRichText.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(InstructionsRichText);
            }

            ProductLabel.Text = topupDetails.TopupProductDescription;
            // With no subtitle the label keeps its designer Visible=false and only the controls
            // below it move up.
            if (product.SubTitle != null) {
                ProductSecondLabel.Visible = true;
                ProductSecondLabel.Text = product.SubTitle;
            } else {
                IxveliaUI.MoveUpControlsBelowRemovedControl(ProductSecondLabel);
            }

            string barcode = product.Barcode;
            if (!string.IsNullOrEmpty(barcode)) {
                // Short non-numeric codes use Code 128. A 12-character code uses UPC-A and a
                // 13-character code EAN-13, each with its last character dropped before it is
                // passed to the generator. Any other length keeps the designer's EAN-13 symbology.
                // For example, "ABC12" gives Code 128 and "0123456789012" gives EAN-13 with
                // "012345678901".
                if (barcode.Length <= 10 && !Regex.IsMatch(barcode, @"^\d+$")) {
                    ProductBarCode.Symbology = new DevExpress.XtraPrinting.BarCode.Code128Generator();
                } else if (barcode.Length == 12) {
                    ProductBarCode.Symbology = new DevExpress.XtraPrinting.BarCode.UPCAGenerator();
                    barcode = barcode.Substring(0, 11);
                } else if (barcode.Length == 13) {
                    ProductBarCode.Symbology = new DevExpress.XtraPrinting.BarCode.EAN13Generator();
                    barcode = barcode.Substring(0, 12);
                }
                ProductBarCode.Text = barcode;
            } else if ((product.TopupId == 297) || (product.TopupId == 298) || (product.TopupId == 299)) {
                ProductLiteral.Text = "ΕΙΣΙΤΗΡΙΟ";
                ProductBarCode.Symbology = new DevExpress.XtraPrinting.BarCode.Code128Generator();
                ProductBarCode.Text = topupDetails.TopupSerial;
                ProductBarCode.Location = InstructionsRichText.Location;
                TransactionPanel.Location = new Point(0, InstructionsRichText.Location.Y + ProductBarCode.Height);
                InstructionsRichText.Location = new Point(0, TransactionPanel.Location.Y + TransactionPanel.Height);
            } else {
                ProductBarCode.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(ProductBarCode);
            }

            DateTime now = DateTime.Now;
            // Values from the transaction win; the local clock is used only when they are null or
            // empty, and the time then gets a suffix.
            DateLabel.Text = Utils.NullIfEmpty(topupDetails.TopupDate) ?? now.ToString("dd/MM/yyyy");
            TimeLabel.Text = Utils.NullIfEmpty(topupDetails.TopupTime) ?? (now.ToString("HH:mm:ss") + " (L)");
            // Pads to 11 digits with leading zeros, so 12345 prints as 00000012345.
            TranIdLabel.Text = topupDetails.TopupTrnId.ToString("00000000000");

            // Runs last so that the promo block is placed after all the layout changes above.
            ProcessPromos_Safe();
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// A failure in the promo block is logged and swallowed, so the rest of the receipt still
        /// prints.
        /// </summary>
        private void ProcessPromos_Safe() {
            try {
                ProcessPromos();
            } catch (Exception ex) {
                Logger.Error("ProcessPromos failed", ex);
            }
        }

        /// <summary>
        /// Returns early, leaving PromoPanel hidden and PromoIdDisplayed at 0, on a second receipt,
        /// when promos are not initialized, when the agent id is 0, or when no promo or promo image
        /// is found.
        /// </summary>
        private void ProcessPromos() {
            if (SecondReceipt) return;
            if (!Promos.Initialized) return;
            
            int agentId = topupDetails.AgentId;
            // The affiliation code goes to the text label when the display type is 1 and to the QR
            // code when it is 3; other types show neither.
            string bonusCode = topupDetails.AffilCodeDisplayType == 1 ? topupDetails.AffiliationCode : null;
            string qrCode = topupDetails.AffilCodeDisplayType == 3 ? topupDetails.AffiliationCode : null;
            string extra1 = topupDetails.Spare1;
            string extra2 = topupDetails.Spare2;
            string extra3 = null;
            
            if (agentId == 0) {
                return;
            }
            
            Promos.Item promo = Promos.Current.GetItemById(agentId);
            if (promo == null) {
                return;
            }
            
            Bitmap promoImage = promo.Image ?? IxveliaPromosXml.Resources.GetPromoImage(promo.ImageKey);
            if (promoImage == null) {
                return;
            }
            
            // A small, low-DPI image gets a thinner frame. For example, a 280 px wide image at 96
            // dpi gets a 3 px border and becomes 286 px wide.
            bool isLowRes = (promoImage.Width <= 300) && (promoImage.HorizontalResolution <= 160);
            promoImage = AddBorder(promoImage, isLowRes ? 3 : 4, Color.Black);
            
            PromoImagePictureBox.Image = promoImage;
            PromoImagePictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;

            // Configured positions are scaled by the same factor before use; an empty position
            // stays empty and the label stays hidden.
            ShowPromoText(PromoBonusCodeLabel, bonusCode, ApplyRatio(promo.BonusCodeLocation, 1.3132f), promo.BonusCodeFont);
            ShowPromoText(PromoExtra1Label, extra1, ApplyRatio(promo.Extra1Location, 1.3132f), promo.Extra1Font);
            ShowPromoText(PromoExtra2Label, extra2, ApplyRatio(promo.Extra2Location, 1.3132f), promo.Extra2Font);
            ShowPromoText(PromoExtra3Label, extra3, ApplyRatio(promo.Extra3Location, 1.3132f), promo.Extra3Font);
            ShowPromoQrText(PromoQrCodePictureBox, qrCode, ApplyRatio(promo.QrCodeLocation, 1.3132f), promo.QrCodeSize);

            // Reached only when nothing above threw an exception, so PromoIdDisplayed is set only
            // for a promo that is really shown.
            PromoPanel.Visible = true;
            PromoIdDisplayed = agentId;
        }
        
        /// <summary>
        /// Shows the label only when both text and a position are given. The position is relative
        /// to the promo image, so the image's left edge plus 5 and its top edge are added. A null
        /// font keeps the designer's font.
        /// </summary>
        private void ShowPromoText(DevExpress.XtraReports.UI.XRLabel label, string text, Point location, Font font) {
            if (string.IsNullOrEmpty(text)) return;
            if (location == Point.Empty) return;
            label.LocationF = location;
            label.LeftF += PromoImagePictureBox.LeftF + 5;
            label.TopF += PromoImagePictureBox.TopF;
            label.Text = text;
            if (font != null) label.Font = font;
            label.Visible = true;
        }
        
        /// <summary>
        /// Same placement rule as ShowPromoText but offset 10 from the image's left edge. If QR
        /// generation fails, the error is logged and the picture box stays hidden.
        /// </summary>
        private void ShowPromoQrText(DevExpress.XtraReports.UI.XRPictureBox pictureBox, string text, Point location, int qrSize) {
            if (string.IsNullOrEmpty(text)) return;
            if (location == Point.Empty) return;
            
            Bitmap qrImage;
            try {
                qrImage = QRCode.Generate(text, qrSize, ErrorCorrectionLevel.Q, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            } catch (Exception ex) {
                Logger.Error("QR code generation of text '" + text + "' failed", ex);
                return;
            }
            // Sets the QR bitmap's resolution to 200 dpi before it is placed, which governs its
            // printed size under the picture box's AutoSize sizing.
            qrImage.SetResolution(200, 200);
            
            pictureBox.Image = qrImage;
            pictureBox.LocationF = location;
            pictureBox.LeftF += PromoImagePictureBox.LeftF + 10;
            pictureBox.TopF += PromoImagePictureBox.TopF;
            pictureBox.Visible = true;
        }
        
        /// <summary>
        /// Renders the template into RTF by walking every tag match in order. Text between matches
        /// is appended with the current font, size and style, and each tag then changes that state
        /// or inserts a value. For example, "Hi [b]%PIN_NUMBER[/b] ok" yields "Hi " in Arial 8.25
        /// regular, the formatted PIN in Arial 12 bold, then " ok".
        /// </summary>
        private void FormatInstructions(string instructionsTemplate) {
            if (instructionsTemplate == null) throw new ArgumentNullException("instructionsTemplate");
            
            RichEditControl richEdit = new RichEditControl();
            
            int prevPos = 0;
            
            string initFontName = "Arial";
            float initFontSize = 8.25f;
            string fontName = initFontName, colorName = null;
            float fontSize = initFontSize;
            bool bold = false, italic = false, underline = false;

            // Keys are escaped, so they match literally, but case-insensitively.
            foreach (KeyValuePair<string, string> replacement in InstructionsReplacements) {
                instructionsTemplate = Regex.Replace(instructionsTemplate, Regex.Escape(replacement.Key), replacement.Value, RegexOptions.IgnoreCase);
            }

            // Parser state shared with the callback. qrSize holds int.MinValue outside a [qrcode]
            // block and a module size inside one.
            bool skipContentByVersion = false;
            int qrSize = int.MinValue;
            StringBuilder qrContent = new StringBuilder();
            
            // The replaced string is discarded; Regex.Replace serves only to run the callback once
            // per match, left to right. The generic patterns need at least three word characters,
            // so a bracketed one- or two-letter word other than b, i and u stays plain text.
            Regex.Replace(instructionsTemplate, @"%pin_number|%batch_number|%expire_date|%extra1|%extra2|%extra3|\[b\]|\[/b\]|\[i\]|\[/i\]|\[u\]|\[/u\]|\[big\]|\[/big\]|\[size=(?<size>\d{1,4})\]|\[/size\]|\[font=(?<font>\w+( \w+)*)\]|\[/font\]|\[qrcode\]|\[qrcode=(?<qrcode>\d{1,2})\]|\[/qrcode\]|\[bbver=(?<bbver>\d{1,4})\]|\[/bbver\]|\[\w{3,}\]|\[\w{3,}=\w+\]|\[/\w{3,}\]", delegate(Match match) {
                string bbtag = match.Value.ToLowerInvariant();
  
                if (!skipContentByVersion) {
                    // Text before this match is flushed with the formatting in effect before the
                    // tag, and inside a QR block it is collected for the code instead.
                    string text = instructionsTemplate.Substring(prevPos, match.Index - prevPos);

                    if (qrSize != int.MinValue) {
                        qrContent.Append(text);
                    } else {
                        AppendRichText(richEdit, text, fontName, fontSize, bold, italic, underline);
                    }
                }

                // Advances past the tag even while content is skipped, so skipped text is never
                // flushed later.
                prevPos = match.Index + match.Length;

                if (match.Groups["bbver"].Success) {
                    int version;
                    if (int.TryParse(match.Groups["bbver"].Value, out version)) {
                        // For example, [bbver=2] with BBCODE_VERSION 1 hides everything up to
                        // [/bbver], while [bbver=1] shows it.
                        skipContentByVersion = (version > BBCODE_VERSION);
                    } else {
                        skipContentByVersion = false;
                    }
                
                    return "";
                } else if (bbtag == "[/bbver]") {
                    skipContentByVersion = false;
                
                    return "";
                } else if (skipContentByVersion) {
                    return "";
                } else if (match.Groups["size"].Success) {
                    // The pattern allows only 1 to 4 digits, so Parse cannot fail here.
                    fontSize = Int32.Parse(match.Groups["size"].Value);

                    return "";
                } else if (match.Groups["font"].Success) {
                    fontName = match.Groups["font"].Value;

                    return "";
                } else if (match.Groups["qrcode"].Success) {
                    // [qrcode=n] opens a block and clears any earlier collected content.
                    if (!int.TryParse(match.Groups["qrcode"].Value, out qrSize)) {
                        qrSize = int.MinValue;
                    }
                    qrContent.Length = 0;

                    return "";
                } else if (bbtag == "[qrcode]") {
                    qrSize = QR_SIZE_DEFAULT;
                    qrContent.Length = 0;

                    return "";
                } else if (bbtag == "[/qrcode]") {
                    // An empty or unopened block produces no image. Otherwise the collected text
                    // becomes a QR code with error correction level Q at 200 dpi and is inserted
                    // inline.
                    if ((qrContent.Length > 0) && (qrSize != int.MinValue)) {
                        string qrText = qrContent.ToString();
                        Bitmap qrImage = QRCode.Generate(qrText, qrSize, ErrorCorrectionLevel.Q, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        qrImage.SetResolution(200, 200);
                        AppendImage(richEdit, qrImage);
                    }
                    qrSize = int.MinValue;
                    qrContent.Length = 0;

                    return "";
                } else if (qrSize != int.MinValue) { // inside qrcode tag
                    switch (bbtag) {
                        case "%pin_number":
                            qrContent.Append(product.GetFormattedPin(topupDetails.TopupPin));
                            return "";
                        case "%batch_number":
                            qrContent.Append(topupDetails.TopupSerial);
                            return "";
                        case "%expire_date":
                            qrContent.Append(topupDetails.TopupExpirationDate);
                            return "";
                        case "%extra1":
                            qrContent.Append(topupDetails.ExtraInfo1);
                            return "";
                        case "%extra2":
                            qrContent.Append(topupDetails.ExtraInfo2);
                            return "";
                        case "%extra3":
                            qrContent.Append(topupDetails.ExtraInfo3);
                            return "";
                        default:
                            return "";
                    }
                } else {
                    switch (bbtag) {
                        case "%pin_number":
                            // The PIN and serial always use fixed bold Arial sizes regardless of
                            // surrounding tags, and the expiry date keeps only the current size.
                            AppendRichText(richEdit, product.GetFormattedPin(topupDetails.TopupPin), "Arial", 12f, true, false, false);
                            return match.Value;
                        case "%batch_number":
                            AppendRichText(richEdit, topupDetails.TopupSerial, "Arial", 10f, true, false, false);
                            return match.Value;
                        case "%expire_date":
                            AppendRichText(richEdit, topupDetails.TopupExpirationDate, "Arial", fontSize, true, false, false);
                            return match.Value;
                        case "%extra1":
                            AppendRichText(richEdit, topupDetails.ExtraInfo1, fontName, fontSize, bold, italic, underline);
                            return match.Value;
                        case "%extra2":
                            AppendRichText(richEdit, topupDetails.ExtraInfo2, fontName, fontSize, bold, italic, underline);
                            return match.Value;
                        case "%extra3":
                            AppendRichText(richEdit, topupDetails.ExtraInfo3, fontName, fontSize, bold, italic, underline);
                            return match.Value;
                        case "[b]":
                            bold = true;
                            return "";
                        case "[/b]":
                            bold = false;
                            return "";
                        case "[i]":
                            italic = true;
                            return "";
                        case "[/i]":
                            italic = false;
                            return "";
                        case "[u]":
                            underline = true;
                            return "";
                        case "[/u]":
                            underline = false;
                            return "";
                        case "[big]":
                            // [big] sets a fixed size, and [/big] and [/size] both return to the
                            // initial size rather than to the previous size.
                            fontSize = 10f;
                            return "";
                        case "[/big]":
                            fontSize = initFontSize;
                            return "";
                        case "[/size]":
                            fontSize = initFontSize;
                            return "";
                        case "[/font]":
                            fontName = initFontName;
                            return "";                                            
  
                        default:
                            // An unknown tag written entirely in lower case is removed. One
                            // containing upper-case letters, such as [ABC], is kept and printed as
                            // text.
                            if (match.Value == match.Value.ToLower()) {
                                return ""; // strip unknown BBCode tags, but keep [A-Z]
                            }
                            break;
                    }

                    AppendRichText(richEdit, match.Value, fontName, fontSize, bold, italic, underline); // keep unknown words
                    return match.Value;
                }
            }, RegexOptions.IgnoreCase);

            // Flushes the text after the last tag with the formatting left open at the end.
            AppendRichText(richEdit, instructionsTemplate.Substring(prevPos), fontName, fontSize, bold, italic, underline);
            
            // The temporary editor is only a builder; its RTF is copied into the report control.
            InstructionsRichText.Rtf = richEdit.RtfText;
        }
        
        /// <summary>
        /// Inserts at the current end of the document and formats only the inserted range, so
        /// earlier text keeps its own formatting. Null or empty text adds nothing.
        /// </summary>
        private static void AppendRichText(RichEditControl richEdit, string text, string fontName, float fontSize, bool bold, bool italic, bool underline) {
            if (text == null || text == "") return;

            DevExpress.XtraRichEdit.API.Native.DocumentPosition pos = richEdit.Document.CreatePosition(richEdit.Text.Length);
            DevExpress.XtraRichEdit.API.Native.DocumentRange range = richEdit.Document.InsertText(pos, text);
            DevExpress.XtraRichEdit.API.Native.CharacterProperties cp = richEdit.Document.BeginUpdateCharacters(range);
            cp.FontName = fontName;
            cp.FontSize = fontSize;
            cp.Bold = bold;
            cp.Italic = italic;
            cp.Underline = (underline ? DevExpress.XtraRichEdit.API.Native.UnderlineType.Single : DevExpress.XtraRichEdit.API.Native.UnderlineType.None);
            richEdit.Document.EndUpdateCharacters(cp);
        }

        /// <summary>
        /// Inserts the image inline at the end of the document, after any text appended so far.
        /// </summary>
        private static void AppendImage(RichEditControl richEdit, Bitmap image) {
            if (image == null) return;
            DevExpress.XtraRichEdit.API.Native.DocumentPosition pos = richEdit.Document.CreatePosition(richEdit.Text.Length);
            richEdit.Document.InsertImage(pos, image);
        }
        
        private static string HtmlEncode(string html) {
            return html.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }
        
        /// <summary>
        /// Scales and rounds each coordinate; for example (100, 50) at 1.3132 becomes (131, 66).
        /// Point.Empty is returned unchanged so callers can still tell an unset position.
        /// </summary>
        private static Point ApplyRatio(Point point, float ratio) {
            if (point == Point.Empty) return point;
            else return new Point((int) Math.Round(point.X * ratio), (int) Math.Round(point.Y * ratio));
        }

        /// <summary>
        /// Creates a canvas 2×borderWidth larger in each dimension, fills it with the colour and
        /// draws the image at offset borderWidth pixel for pixel. Copying the resolution keeps the
        /// same DPI. A null image returns null.
        /// </summary>
        private static Bitmap AddBorder(Bitmap image, int borderWidth, Color borderColor) {
            if (image == null) return null;

            Bitmap imageWithBorder = new Bitmap(image.Width + borderWidth * 2, image.Height + borderWidth * 2);
            imageWithBorder.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (Graphics g = Graphics.FromImage(imageWithBorder)) {
                using (Brush b = new SolidBrush(borderColor)) {
                    g.FillRectangle(b, 0, 0, imageWithBorder.Width, imageWithBorder.Height);
                    g.DrawImage(image, new Rectangle(borderWidth, borderWidth, image.Width, image.Height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                }
            }
            return imageWithBorder;
        }
        
        #endregion
        
        #region Helper classes
        
        /// <summary>
        /// A list rather than a dictionary, so that sources keep their priority order. The key is
        /// only a label and is never looked up.
        /// </summary>
        private class TemplateSourcesList : List<KeyValuePair<string, Func<string>>> {
            public void Add(string key, Func<string> value) {
                Add(new KeyValuePair<string, Func<string>>(key, value));
            }
        }
        
        #endregion
        
        #region Control initialization
        
        /// <summary>
        /// Builds the designer layout in tenths of a millimetre (Dpi 254). The positions set here
        /// are the starting point that BeforePrint hides, moves and fills.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopupReceipt));
            DevExpress.XtraPrinting.BarCode.EAN13Generator ean13Generator1 = new DevExpress.XtraPrinting.BarCode.EAN13Generator();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ContainerPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.ProductSecondLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.InstructionsRichText = new DevExpress.XtraReports.UI.XRRichText();
            this.ProductLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.ProductBarCode = new DevExpress.XtraReports.UI.XRBarCode();
            this.ProductLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.LogoPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.StoreLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreDetailsLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TransactionPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.TranIdLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TranIdLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.PromoPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.PromoQrCodePictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.PromoExtra3Label = new DevExpress.XtraReports.UI.XRLabel();
            this.PromoExtra2Label = new DevExpress.XtraReports.UI.XRLabel();
            this.PromoExtra1Label = new DevExpress.XtraReports.UI.XRLabel();
            this.PromoBonusCodeLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.PromoImagePictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.ProviderPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.InstructionsRichText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.Visible = false;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ContainerPanel});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 3000F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // ContainerPanel
            // 
            this.ContainerPanel.BorderWidth = 2;
            this.ContainerPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ProductSecondLabel,
            this.InstructionsRichText,
            this.ProductLiteral,
            this.ProductBarCode,
            this.ProductLabel,
            this.LogoPictureBox,
            this.ProviderPictureBox,
            this.StoreLiteral,
            this.StoreNameLabel,
            this.StoreDetailsLabel,
            this.TransactionPanel,
            this.PromoPanel});
            this.ContainerPanel.Dpi = 254F;
            this.ContainerPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ContainerPanel.SizeF = new System.Drawing.SizeF(800F, 1920F);
            this.ContainerPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ContainerPanel.StylePriority.UseBorderWidth = false;
            this.ContainerPanel.StylePriority.UsePadding = false;
            // 
            // ProductSecondLabel
            // 
            this.ProductSecondLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ProductSecondLabel.BorderWidth = 2;
            this.ProductSecondLabel.CanShrink = true;
            this.ProductSecondLabel.Dpi = 254F;
            this.ProductSecondLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ProductSecondLabel.LocationFloat = new DevExpress.Utils.PointFloat(0.001059771F, 532.9062F);
            this.ProductSecondLabel.Multiline = true;
            this.ProductSecondLabel.Name = "ProductSecondLabel";
            this.ProductSecondLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ProductSecondLabel.SizeF = new System.Drawing.SizeF(530.0001F, 40F);
            this.ProductSecondLabel.StylePriority.UseFont = false;
            this.ProductSecondLabel.StylePriority.UseBorderWidth = false;
            this.ProductSecondLabel.StylePriority.UseBorders = false;
            this.ProductSecondLabel.StylePriority.UseTextAlignment = false;
            this.ProductSecondLabel.Text = "ProductSecondLabel";
            this.ProductSecondLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.ProductSecondLabel.Visible = false;
            // 
            // InstructionsRichText
            // 
            this.InstructionsRichText.CanShrink = true;
            this.InstructionsRichText.Dpi = 254F;
            this.InstructionsRichText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.InstructionsRichText.LocationFloat = new DevExpress.Utils.PointFloat(0.001180887F, 602.9062F);
            this.InstructionsRichText.Name = "InstructionsRichText";
            this.InstructionsRichText.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.InstructionsRichText.SerializableRtfString = ((string)(resources.GetObject("InstructionsRichText.SerializableRtfString")));
            this.InstructionsRichText.SizeF = new System.Drawing.SizeF(530F, 250.0001F);
            this.InstructionsRichText.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
            this.InstructionsRichText.StylePriority.UseFont = false;
            this.InstructionsRichText.StylePriority.UsePadding = false;
            // 
            // ProductLiteral
            // 
            this.ProductLiteral.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.ProductLiteral.BorderWidth = 2;
            this.ProductLiteral.Dpi = 254F;
            this.ProductLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ProductLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 440.9999F);
            this.ProductLiteral.Name = "ProductLiteral";
            this.ProductLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ProductLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99995F);
            this.ProductLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.ProductLiteral.StylePriority.UseFont = false;
            this.ProductLiteral.StylePriority.UseBorderWidth = false;
            this.ProductLiteral.StylePriority.UseBorders = false;
            this.ProductLiteral.StylePriority.UseTextAlignment = false;
            this.ProductLiteral.Text = "ΚΑΡΤΑ";
            this.ProductLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // ProductBarCode
            // 
            this.ProductBarCode.Alignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.ProductBarCode.AutoModule = true;
            this.ProductBarCode.Dpi = 254F;
            this.ProductBarCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ProductBarCode.KeepTogether = false;
            this.ProductBarCode.LocationFloat = new DevExpress.Utils.PointFloat(0.001302004F, 1007.906F);
            this.ProductBarCode.Module = 5.08F;
            this.ProductBarCode.Name = "ProductBarCode";
            this.ProductBarCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 18, 0, 0, 254F);
            this.ProductBarCode.SizeF = new System.Drawing.SizeF(530F, 180F);
            this.ProductBarCode.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 10, 0, 254F);
            this.ProductBarCode.StylePriority.UseFont = false;
            this.ProductBarCode.StylePriority.UsePadding = false;
            this.ProductBarCode.StylePriority.UseTextAlignment = false;
            this.ProductBarCode.Symbology = ean13Generator1;
            this.ProductBarCode.Text = "1234567890123";
            // 
            // ProductLabel
            // 
            this.ProductLabel.CanShrink = true;
            this.ProductLabel.Dpi = 254F;
            this.ProductLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ProductLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 482.9061F);
            this.ProductLabel.Name = "ProductLabel";
            this.ProductLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ProductLabel.SizeF = new System.Drawing.SizeF(530F, 50.00003F);
            this.ProductLabel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.ProductLabel.StylePriority.UseFont = false;
            this.ProductLabel.StylePriority.UseTextAlignment = false;
            this.ProductLabel.Text = "ProductLabel";
            this.ProductLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Dpi = 254F;
            this.LogoPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 269.9999F);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.SizeF = new System.Drawing.SizeF(530F, 151F);
            this.LogoPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;
            this.LogoPictureBox.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            // 
            // StoreLiteral
            // 
            this.StoreLiteral.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.StoreLiteral.BorderWidth = 2;
            this.StoreLiteral.Dpi = 254F;
            this.StoreLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.StoreLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 120F);
            this.StoreLiteral.Name = "StoreLiteral";
            this.StoreLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.StoreLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99995F);
            this.StoreLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 10, 0, 254F);
            this.StoreLiteral.StylePriority.UseFont = false;
            this.StoreLiteral.StylePriority.UseBorderWidth = false;
            this.StoreLiteral.StylePriority.UseBorders = false;
            this.StoreLiteral.StylePriority.UseTextAlignment = false;
            this.StoreLiteral.Text = "ΣΗΜΕΙΟ ΔΙΑΘΕΣΗΣ";
            this.StoreLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // StoreNameLabel
            // 
            this.StoreNameLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.StoreNameLabel.CanShrink = true;
            this.StoreNameLabel.Dpi = 254F;
            this.StoreNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.StoreNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 159.9999F);
            this.StoreNameLabel.Name = "StoreNameLabel";
            this.StoreNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.StoreNameLabel.SizeF = new System.Drawing.SizeF(530.0001F, 50.00003F);
            this.StoreNameLabel.StylePriority.UseBorders = false;
            this.StoreNameLabel.StylePriority.UseFont = false;
            this.StoreNameLabel.StylePriority.UseTextAlignment = false;
            this.StoreNameLabel.Text = "StoreNameLabel";
            this.StoreNameLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // StoreDetailsLabel
            // 
            this.StoreDetailsLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.StoreDetailsLabel.BorderWidth = 2;
            this.StoreDetailsLabel.CanShrink = true;
            this.StoreDetailsLabel.Dpi = 254F;
            this.StoreDetailsLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.StoreDetailsLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 210F);
            this.StoreDetailsLabel.Multiline = true;
            this.StoreDetailsLabel.Name = "StoreDetailsLabel";
            this.StoreDetailsLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.StoreDetailsLabel.SizeF = new System.Drawing.SizeF(530.0001F, 39.99995F);
            this.StoreDetailsLabel.StylePriority.UseBorders = false;
            this.StoreDetailsLabel.StylePriority.UseBorderWidth = false;
            this.StoreDetailsLabel.StylePriority.UseFont = false;
            this.StoreDetailsLabel.StylePriority.UseTextAlignment = false;
            this.StoreDetailsLabel.Text = "StoreDetailsLabel";
            this.StoreDetailsLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TransactionPanel
            // 
            this.TransactionPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.TranIdLabel,
            this.TranIdLiteral,
            this.DateLiteral,
            this.TimeLiteral,
            this.DateLabel,
            this.TimeLabel});
            this.TransactionPanel.Dpi = 254F;
            this.TransactionPanel.KeepTogether = false;
            this.TransactionPanel.LocationFloat = new DevExpress.Utils.PointFloat(0.001766284F, 877.9063F);
            this.TransactionPanel.Name = "TransactionPanel";
            this.TransactionPanel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TransactionPanel.SizeF = new System.Drawing.SizeF(529.9994F, 125.0001F);
            this.TransactionPanel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 25, 0, 254F);
            this.TransactionPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TransactionPanel.StylePriority.UsePadding = false;
            // 
            // TranIdLabel
            // 
            this.TranIdLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TranIdLabel.CanShrink = true;
            this.TranIdLabel.Dpi = 254F;
            this.TranIdLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TranIdLabel.LocationFloat = new DevExpress.Utils.PointFloat(315F, 80.00024F);
            this.TranIdLabel.Name = "TranIdLabel";
            this.TranIdLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TranIdLabel.SizeF = new System.Drawing.SizeF(214.9994F, 40F);
            this.TranIdLabel.StylePriority.UseBorders = false;
            this.TranIdLabel.StylePriority.UseFont = false;
            this.TranIdLabel.StylePriority.UsePadding = false;
            this.TranIdLabel.StylePriority.UseTextAlignment = false;
            this.TranIdLabel.Text = "TranIdLabel";
            this.TranIdLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TranIdLiteral
            // 
            this.TranIdLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TranIdLiteral.CanShrink = true;
            this.TranIdLiteral.Dpi = 254F;
            this.TranIdLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TranIdLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 80.00021F);
            this.TranIdLiteral.Name = "TranIdLiteral";
            this.TranIdLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(27, 0, 0, 0, 254F);
            this.TranIdLiteral.SizeF = new System.Drawing.SizeF(315F, 40F);
            this.TranIdLiteral.StylePriority.UseBorders = false;
            this.TranIdLiteral.StylePriority.UseFont = false;
            this.TranIdLiteral.StylePriority.UsePadding = false;
            this.TranIdLiteral.StylePriority.UseTextAlignment = false;
            this.TranIdLiteral.Text = "ΚΩΔ.ΣΥΝΑΛΛΑΓΗΣ:";
            this.TranIdLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // DateLiteral
            // 
            this.DateLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DateLiteral.CanShrink = true;
            this.DateLiteral.Dpi = 254F;
            this.DateLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateLiteral.LocationFloat = new DevExpress.Utils.PointFloat(1.009305E-05F, 0.0002422333F);
            this.DateLiteral.Name = "DateLiteral";
            this.DateLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(27, 5, 0, 0, 254F);
            this.DateLiteral.SizeF = new System.Drawing.SizeF(315F, 39.99988F);
            this.DateLiteral.StylePriority.UseBorders = false;
            this.DateLiteral.StylePriority.UseFont = false;
            this.DateLiteral.StylePriority.UsePadding = false;
            this.DateLiteral.StylePriority.UseTextAlignment = false;
            this.DateLiteral.Text = "ΗΜΕΡΟΜΗΝΙΑ:";
            this.DateLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TimeLiteral
            // 
            this.TimeLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TimeLiteral.CanShrink = true;
            this.TimeLiteral.Dpi = 254F;
            this.TimeLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TimeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 40.00013F);
            this.TimeLiteral.Name = "TimeLiteral";
            this.TimeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(27, 5, 0, 0, 254F);
            this.TimeLiteral.SizeF = new System.Drawing.SizeF(315F, 40F);
            this.TimeLiteral.StylePriority.UseBorders = false;
            this.TimeLiteral.StylePriority.UseFont = false;
            this.TimeLiteral.StylePriority.UsePadding = false;
            this.TimeLiteral.StylePriority.UseTextAlignment = false;
            this.TimeLiteral.Text = "ΩΡΑ:";
            this.TimeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // DateLabel
            // 
            this.DateLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DateLabel.CanShrink = true;
            this.DateLabel.Dpi = 254F;
            this.DateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateLabel.LocationFloat = new DevExpress.Utils.PointFloat(315F, 0F);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.DateLabel.SizeF = new System.Drawing.SizeF(214.9993F, 40F);
            this.DateLabel.StylePriority.UseBorders = false;
            this.DateLabel.StylePriority.UseFont = false;
            this.DateLabel.StylePriority.UsePadding = false;
            this.DateLabel.StylePriority.UseTextAlignment = false;
            this.DateLabel.Text = "DateLabel";
            this.DateLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TimeLabel
            // 
            this.TimeLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TimeLabel.CanShrink = true;
            this.TimeLabel.Dpi = 254F;
            this.TimeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(315F, 40.00012F);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TimeLabel.SizeF = new System.Drawing.SizeF(214.9993F, 40F);
            this.TimeLabel.StylePriority.UseBorders = false;
            this.TimeLabel.StylePriority.UseFont = false;
            this.TimeLabel.StylePriority.UsePadding = false;
            this.TimeLabel.StylePriority.UseTextAlignment = false;
            this.TimeLabel.Text = "TimeLabel";
            this.TimeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PromoPanel
            // 
            this.PromoPanel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PromoPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PromoQrCodePictureBox,
            this.PromoExtra3Label,
            this.PromoExtra2Label,
            this.PromoExtra1Label,
            this.PromoBonusCodeLabel,
            this.PromoImagePictureBox});
            this.PromoPanel.Dpi = 254F;
            this.PromoPanel.KeepTogether = false;
            this.PromoPanel.LocationFloat = new DevExpress.Utils.PointFloat(10.00133F, 1220.281F);
            this.PromoPanel.Name = "PromoPanel";
            this.PromoPanel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.PromoPanel.SizeF = new System.Drawing.SizeF(520F, 580F);
            this.PromoPanel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 80, 0, 254F);
            this.PromoPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.PromoPanel.StylePriority.UseBorders = false;
            this.PromoPanel.StylePriority.UsePadding = false;
            this.PromoPanel.Visible = false;
            // 
            // PromoQrCodePictureBox
            // 
            this.PromoQrCodePictureBox.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PromoQrCodePictureBox.Dpi = 254F;
            this.PromoQrCodePictureBox.KeepTogether = false;
            this.PromoQrCodePictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 264.979F);
            this.PromoQrCodePictureBox.Name = "PromoQrCodePictureBox";
            this.PromoQrCodePictureBox.SizeF = new System.Drawing.SizeF(508F, 151F);
            this.PromoQrCodePictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;
            this.PromoQrCodePictureBox.StylePriority.UseBorders = false;
            this.PromoQrCodePictureBox.Visible = false;
            // 
            // PromoExtra3Label
            // 
            this.PromoExtra3Label.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PromoExtra3Label.Dpi = 254F;
            this.PromoExtra3Label.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.PromoExtra3Label.LocationFloat = new DevExpress.Utils.PointFloat(0F, 214.979F);
            this.PromoExtra3Label.Name = "PromoExtra3Label";
            this.PromoExtra3Label.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.PromoExtra3Label.SizeF = new System.Drawing.SizeF(508F, 50F);
            this.PromoExtra3Label.StylePriority.UseBorders = false;
            this.PromoExtra3Label.StylePriority.UseFont = false;
            this.PromoExtra3Label.StylePriority.UsePadding = false;
            this.PromoExtra3Label.StylePriority.UseTextAlignment = false;
            this.PromoExtra3Label.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PromoExtra3Label.Visible = false;
            this.PromoExtra3Label.WordWrap = false;
            // 
            // PromoExtra2Label
            // 
            this.PromoExtra2Label.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PromoExtra2Label.Dpi = 254F;
            this.PromoExtra2Label.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.PromoExtra2Label.LocationFloat = new DevExpress.Utils.PointFloat(0F, 164.9789F);
            this.PromoExtra2Label.Name = "PromoExtra2Label";
            this.PromoExtra2Label.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.PromoExtra2Label.SizeF = new System.Drawing.SizeF(508F, 50F);
            this.PromoExtra2Label.StylePriority.UseBorders = false;
            this.PromoExtra2Label.StylePriority.UseFont = false;
            this.PromoExtra2Label.StylePriority.UsePadding = false;
            this.PromoExtra2Label.StylePriority.UseTextAlignment = false;
            this.PromoExtra2Label.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PromoExtra2Label.Visible = false;
            this.PromoExtra2Label.WordWrap = false;
            // 
            // PromoExtra1Label
            // 
            this.PromoExtra1Label.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PromoExtra1Label.Dpi = 254F;
            this.PromoExtra1Label.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.PromoExtra1Label.LocationFloat = new DevExpress.Utils.PointFloat(0F, 114.979F);
            this.PromoExtra1Label.Name = "PromoExtra1Label";
            this.PromoExtra1Label.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.PromoExtra1Label.SizeF = new System.Drawing.SizeF(508F, 50F);
            this.PromoExtra1Label.StylePriority.UseBorders = false;
            this.PromoExtra1Label.StylePriority.UseFont = false;
            this.PromoExtra1Label.StylePriority.UsePadding = false;
            this.PromoExtra1Label.StylePriority.UseTextAlignment = false;
            this.PromoExtra1Label.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PromoExtra1Label.Visible = false;
            this.PromoExtra1Label.WordWrap = false;
            // 
            // PromoBonusCodeLabel
            // 
            this.PromoBonusCodeLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PromoBonusCodeLabel.Dpi = 254F;
            this.PromoBonusCodeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.PromoBonusCodeLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 64.97913F);
            this.PromoBonusCodeLabel.Name = "PromoBonusCodeLabel";
            this.PromoBonusCodeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.PromoBonusCodeLabel.SizeF = new System.Drawing.SizeF(508F, 50F);
            this.PromoBonusCodeLabel.StylePriority.UseBorders = false;
            this.PromoBonusCodeLabel.StylePriority.UseFont = false;
            this.PromoBonusCodeLabel.StylePriority.UsePadding = false;
            this.PromoBonusCodeLabel.StylePriority.UseTextAlignment = false;
            this.PromoBonusCodeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.PromoBonusCodeLabel.Visible = false;
            this.PromoBonusCodeLabel.WordWrap = false;
            // 
            // PromoImagePictureBox
            // 
            this.PromoImagePictureBox.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PromoImagePictureBox.BorderWidth = 2;
            this.PromoImagePictureBox.Dpi = 254F;
            this.PromoImagePictureBox.KeepTogether = false;
            this.PromoImagePictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 64.97916F);
            this.PromoImagePictureBox.Name = "PromoImagePictureBox";
            this.PromoImagePictureBox.SizeF = new System.Drawing.SizeF(508F, 500F);
            this.PromoImagePictureBox.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.PromoImagePictureBox.StylePriority.UseBorders = false;
            this.PromoImagePictureBox.StylePriority.UseBorderWidth = false;
            // 
            // ProviderPictureBox
            // 
            this.ProviderPictureBox.Dpi = 254F;
            this.ProviderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ProviderPictureBox.Image")));
            this.ProviderPictureBox.KeepTogether = false;
            this.ProviderPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ProviderPictureBox.Name = "ProviderPictureBox";
            this.ProviderPictureBox.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ProviderPictureBox.SizeF = new System.Drawing.SizeF(508F, 116.4167F);
            this.ProviderPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
            this.ProviderPictureBox.StylePriority.UsePadding = false;
            // 
            // TopupReceipt
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.Dpi = 254F;
            this.DrawGrid = false;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.Margins = new System.Drawing.Printing.Margins(5, 5, 0, 0);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.SnapGridSize = 31.75F;
            this.Version = "9.3";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.TopupReceipt_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.InstructionsRichText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        
        #endregion
    }
}
