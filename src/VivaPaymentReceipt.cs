/*
 * Builds a printable receipt for an online payment from a product item and a payment result. The
 * designer method places every control inside one panel in the report header, and leaves the
 * detail band hidden with zero height. The constructor checks and stores its two inputs, then
 * applies the margin, scale and printer settings. Just before printing, the BeforePrint handler
 * fills the labels from store settings and the payment result and formats amounts with the
 * currency text. It hides some blocks and, after each one, moves up the controls below it so the
 * page closes the gap. The SecondReceipt flag must be set before printing; it selects a reduced
 * copy without the order code, fee breakdown, provider transaction id, provider info and
 * disclaimer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using IxveliaProductsXml;
using IxveliaRetail_Common;

namespace PeldeTra
{
  /// <summary>
  /// All visible content lives in the header panel, so hiding a control and moving the ones below
  /// it up is how this report changes its own height.
  /// </summary>
  public class VivaPaymentReceipt : DevExpress.XtraReports.UI.XtraReport
  {
    private DevExpress.XtraReports.UI.DetailBand Detail;
    private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
    private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
    private DevExpress.XtraReports.UI.XRPanel ContainerPanel;
    private DevExpress.XtraReports.UI.XRPictureBox ProviderPictureBox;
    private DevExpress.XtraReports.UI.XRLabel HeaderLabel;
    private DevExpress.XtraReports.UI.XRLabel StoreNameLabel;
    private DevExpress.XtraReports.UI.XRLabel StoreLiteral;
    private DevExpress.XtraReports.UI.XRPanel TransactionPanel;
    private DevExpress.XtraReports.UI.XRLabel TranIdLabel;
    private DevExpress.XtraReports.UI.XRLabel TranIdLiteral;
    private DevExpress.XtraReports.UI.XRLabel DateLiteral;
    private DevExpress.XtraReports.UI.XRLabel TimeLiteral;
    private DevExpress.XtraReports.UI.XRLabel DateLabel;
    private DevExpress.XtraReports.UI.XRLabel TimeLabel;
    private DevExpress.XtraReports.UI.XRLabel lblCompanyName;
    private DevExpress.XtraReports.UI.XRLabel lblCompanyNameLiteral;
    private DevExpress.XtraReports.UI.XRLabel StoreDetailsLabel;
    private DevExpress.XtraReports.UI.XRLabel lblVivaInfo;
    private DevExpress.XtraReports.UI.XRPictureBox LogoPictureBox;
    private DevExpress.XtraReports.UI.XRLabel lblOrderCode;
    private DevExpress.XtraReports.UI.XRLabel lblOrderCodeLiteral;
    private DevExpress.XtraReports.UI.XRLabel lblCustomerTrnsLiteral;
    private DevExpress.XtraReports.UI.XRLabel lblCustomerTrns;
    private DevExpress.XtraReports.UI.XRLabel lblMerchantTrnsLiteral;
    private DevExpress.XtraReports.UI.XRLabel lblMerchantTrns;
    private DevExpress.XtraReports.UI.XRLabel lblPaymentAnalysis;
    private DevExpress.XtraReports.UI.XRLabel xrLabel1;
    private DevExpress.XtraReports.UI.XRLabel lblAmountWithoutFee;
    private DevExpress.XtraReports.UI.XRLabel xrLabel5;
    private DevExpress.XtraReports.UI.XRLabel lblTotalFee;
    private DevExpress.XtraReports.UI.XRLabel xrLabel7;
    private DevExpress.XtraReports.UI.XRLabel lblAmount;
    private DevExpress.XtraReports.UI.XRLabel lblFeesHeader1;
    private DevExpress.XtraReports.UI.XRLabel lblFeesHeader2;
    private DevExpress.XtraReports.UI.XRLabel lblTotalConversionFeeLiteral;
    private DevExpress.XtraReports.UI.XRLabel lblTotalConversionFee;
    private DevExpress.XtraReports.UI.XRLabel lblFeesHeader3;
    private DevExpress.XtraReports.UI.XRLabel lblTotalPaymentFee;
    private DevExpress.XtraReports.UI.XRLabel lblTotalPaymentFeeLiteral;
    private DevExpress.XtraReports.UI.XRLabel lblVivaTransactionId;
    private DevExpress.XtraReports.UI.XRLabel lblVivaTransactionIdLiteral;
    private DevExpress.XtraReports.UI.XRLabel lblDisclaimer;
    private DevExpress.XtraReports.UI.XRLabel lblOnTopFee;
    private DevExpress.XtraReports.UI.XRLabel lblOnTopFeeLiteral;
    /// <summary>
    /// Set only in the constructor and never null after it, because the constructor rejects null
    /// first.
    /// </summary>
    private IxveliaProductsXml.Products.Item product;
    private VivaOnlineResult vivaPaymentResult;

    /// <summary>
    /// Disposes the designer container only when managed resources are being released and the
    /// container exists.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VivaPaymentReceipt));
      this.Detail = new DevExpress.XtraReports.UI.DetailBand();
      this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
      this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
      this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
      this.ContainerPanel = new DevExpress.XtraReports.UI.XRPanel();
      this.lblOnTopFee = new DevExpress.XtraReports.UI.XRLabel();
      this.lblOnTopFeeLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.lblDisclaimer = new DevExpress.XtraReports.UI.XRLabel();
      this.lblVivaTransactionId = new DevExpress.XtraReports.UI.XRLabel();
      this.lblVivaTransactionIdLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.lblTotalPaymentFee = new DevExpress.XtraReports.UI.XRLabel();
      this.lblTotalPaymentFeeLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.lblTotalConversionFeeLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.lblTotalConversionFee = new DevExpress.XtraReports.UI.XRLabel();
      this.lblFeesHeader3 = new DevExpress.XtraReports.UI.XRLabel();
      this.lblFeesHeader2 = new DevExpress.XtraReports.UI.XRLabel();
      this.lblFeesHeader1 = new DevExpress.XtraReports.UI.XRLabel();
      this.lblPaymentAnalysis = new DevExpress.XtraReports.UI.XRLabel();
      this.lblCustomerTrnsLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.lblCustomerTrns = new DevExpress.XtraReports.UI.XRLabel();
      this.lblMerchantTrnsLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.lblMerchantTrns = new DevExpress.XtraReports.UI.XRLabel();
      this.lblOrderCode = new DevExpress.XtraReports.UI.XRLabel();
      this.lblOrderCodeLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.LogoPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
      this.lblVivaInfo = new DevExpress.XtraReports.UI.XRLabel();
      this.StoreDetailsLabel = new DevExpress.XtraReports.UI.XRLabel();
      this.lblCompanyName = new DevExpress.XtraReports.UI.XRLabel();
      this.lblCompanyNameLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.TransactionPanel = new DevExpress.XtraReports.UI.XRPanel();
      this.TranIdLabel = new DevExpress.XtraReports.UI.XRLabel();
      this.TranIdLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.DateLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.TimeLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.DateLabel = new DevExpress.XtraReports.UI.XRLabel();
      this.TimeLabel = new DevExpress.XtraReports.UI.XRLabel();
      this.StoreLiteral = new DevExpress.XtraReports.UI.XRLabel();
      this.HeaderLabel = new DevExpress.XtraReports.UI.XRLabel();
      this.StoreNameLabel = new DevExpress.XtraReports.UI.XRLabel();
      this.ProviderPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
      this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
      this.lblAmountWithoutFee = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
      this.lblTotalFee = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
      this.lblAmount = new DevExpress.XtraReports.UI.XRLabel();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      // 
      // Detail
      // 
      this.Detail.Dpi = 254F;
      this.Detail.HeightF = 0F;
      this.Detail.Name = "Detail";
      this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
      this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      this.Detail.Visible = false;
      // 
      // TopMargin
      // 
      this.TopMargin.Dpi = 254F;
      this.TopMargin.HeightF = 0F;
      this.TopMargin.Name = "TopMargin";
      this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
      this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // BottomMargin
      // 
      this.BottomMargin.Dpi = 254F;
      this.BottomMargin.HeightF = 0F;
      this.BottomMargin.Name = "BottomMargin";
      this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
      this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // ReportHeader
      // 
      this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ContainerPanel});
      this.ReportHeader.Dpi = 254F;
      this.ReportHeader.HeightF = 2400F;
      this.ReportHeader.Name = "ReportHeader";
      this.ReportHeader.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
      // 
      // ContainerPanel
      // 
      this.ContainerPanel.BorderWidth = 2F;
      this.ContainerPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblOnTopFee,
            this.lblOnTopFeeLiteral,
            this.lblDisclaimer,
            this.lblVivaTransactionId,
            this.lblVivaTransactionIdLiteral,
            this.lblTotalPaymentFee,
            this.lblTotalPaymentFeeLiteral,
            this.lblTotalConversionFeeLiteral,
            this.lblTotalConversionFee,
            this.lblFeesHeader3,
            this.lblFeesHeader2,
            this.lblFeesHeader1,
            this.lblPaymentAnalysis,
            this.lblCustomerTrnsLiteral,
            this.lblCustomerTrns,
            this.lblMerchantTrnsLiteral,
            this.lblMerchantTrns,
            this.lblOrderCode,
            this.lblOrderCodeLiteral,
            this.LogoPictureBox,
            this.lblVivaInfo,
            this.StoreDetailsLabel,
            this.lblCompanyName,
            this.lblCompanyNameLiteral,
            this.TransactionPanel,
            this.StoreLiteral,
            this.HeaderLabel,
            this.StoreNameLabel,
            this.ProviderPictureBox,
            this.xrLabel1,
            this.lblAmountWithoutFee,
            this.xrLabel5,
            this.lblTotalFee,
            this.xrLabel7,
            this.lblAmount});
      this.ContainerPanel.Dpi = 254F;
      this.ContainerPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
      this.ContainerPanel.Name = "ContainerPanel";
      this.ContainerPanel.SizeF = new System.Drawing.SizeF(1200F, 2400F);
      this.ContainerPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
      this.ContainerPanel.StylePriority.UseBorderWidth = false;
      this.ContainerPanel.StylePriority.UsePadding = false;
      // 
      // lblOnTopFee
      // 
      this.lblOnTopFee.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblOnTopFee.Dpi = 254F;
      this.lblOnTopFee.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblOnTopFee.LocationFloat = new DevExpress.Utils.PointFloat(400.0002F, 1551.001F);
      this.lblOnTopFee.Name = "lblOnTopFee";
      this.lblOnTopFee.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblOnTopFee.SizeF = new System.Drawing.SizeF(130.0001F, 40.00012F);
      this.lblOnTopFee.StylePriority.UseBorders = false;
      this.lblOnTopFee.StylePriority.UseFont = false;
      this.lblOnTopFee.StylePriority.UsePadding = false;
      this.lblOnTopFee.StylePriority.UseTextAlignment = false;
      this.lblOnTopFee.Text = "0,00 €";
      this.lblOnTopFee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
      // 
      // lblOnTopFeeLiteral
      // 
      this.lblOnTopFeeLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblOnTopFeeLiteral.Dpi = 254F;
      this.lblOnTopFeeLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblOnTopFeeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1521.001F);
      this.lblOnTopFeeLiteral.Multiline = true;
      this.lblOnTopFeeLiteral.Name = "lblOnTopFeeLiteral";
      this.lblOnTopFeeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblOnTopFeeLiteral.SizeF = new System.Drawing.SizeF(400F, 70F);
      this.lblOnTopFeeLiteral.StylePriority.UseBorders = false;
      this.lblOnTopFeeLiteral.StylePriority.UseFont = false;
      this.lblOnTopFeeLiteral.StylePriority.UsePadding = false;
      this.lblOnTopFeeLiteral.StylePriority.UseTextAlignment = false;
      this.lblOnTopFeeLiteral.Text = "ΕΞΟΔΑ ΜΕΤΑΚΥΛΙΟΜΕΝΑ ΑΠΟ ΤΟΝ ΕΜΠΟΡΟ:";
      this.lblOnTopFeeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // lblDisclaimer
      // 
      this.lblDisclaimer.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblDisclaimer.BorderWidth = 2F;
      this.lblDisclaimer.CanShrink = true;
      this.lblDisclaimer.Dpi = 254F;
      this.lblDisclaimer.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblDisclaimer.LocationFloat = new DevExpress.Utils.PointFloat(0.001715819F, 2151.041F);
      this.lblDisclaimer.Multiline = true;
      this.lblDisclaimer.Name = "lblDisclaimer";
      this.lblDisclaimer.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 10, 0, 254F);
      this.lblDisclaimer.SizeF = new System.Drawing.SizeF(530.0001F, 163.3537F);
      this.lblDisclaimer.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
      this.lblDisclaimer.StylePriority.UseBorders = false;
      this.lblDisclaimer.StylePriority.UseBorderWidth = false;
      this.lblDisclaimer.StylePriority.UseFont = false;
      this.lblDisclaimer.StylePriority.UsePadding = false;
      this.lblDisclaimer.StylePriority.UseTextAlignment = false;
      this.lblDisclaimer.Text = "Το παρόν αποτελεί αποκλειστικά και μόνο αποδεικτικό πληρωμής και δεν υποκαθιστά σ" +
    "ε καμία περίπτωση άλλο παραστατικό, όπως π.χ. αεροπορικά ή ακτοπλοϊκά εισιτήρια," +
    " εισιτήρια συναυλιών, θεάτρου κλπ.";
      this.lblDisclaimer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // lblVivaTransactionId
      // 
      this.lblVivaTransactionId.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblVivaTransactionId.CanShrink = true;
      this.lblVivaTransactionId.Dpi = 254F;
      this.lblVivaTransactionId.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblVivaTransactionId.LocationFloat = new DevExpress.Utils.PointFloat(0.001120329F, 1826F);
      this.lblVivaTransactionId.Multiline = true;
      this.lblVivaTransactionId.Name = "lblVivaTransactionId";
      this.lblVivaTransactionId.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblVivaTransactionId.SizeF = new System.Drawing.SizeF(530F, 40F);
      this.lblVivaTransactionId.StylePriority.UseBorders = false;
      this.lblVivaTransactionId.StylePriority.UseFont = false;
      this.lblVivaTransactionId.StylePriority.UseTextAlignment = false;
      this.lblVivaTransactionId.Text = "lblCompanyName";
      this.lblVivaTransactionId.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // lblVivaTransactionIdLiteral
      // 
      this.lblVivaTransactionIdLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblVivaTransactionIdLiteral.Dpi = 254F;
      this.lblVivaTransactionIdLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblVivaTransactionIdLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0.001120329F, 1786.001F);
      this.lblVivaTransactionIdLiteral.Name = "lblVivaTransactionIdLiteral";
      this.lblVivaTransactionIdLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblVivaTransactionIdLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
      this.lblVivaTransactionIdLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
      this.lblVivaTransactionIdLiteral.StylePriority.UseBorders = false;
      this.lblVivaTransactionIdLiteral.StylePriority.UseFont = false;
      this.lblVivaTransactionIdLiteral.StylePriority.UseTextAlignment = false;
      this.lblVivaTransactionIdLiteral.Text = "ΚΩΔΙΚΟΣ ΣΥΝΑΛΛΑΓΗΣ VIVA";
      this.lblVivaTransactionIdLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // lblTotalPaymentFee
      // 
      this.lblTotalPaymentFee.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblTotalPaymentFee.Dpi = 254F;
      this.lblTotalPaymentFee.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblTotalPaymentFee.LocationFloat = new DevExpress.Utils.PointFloat(400F, 1481.001F);
      this.lblTotalPaymentFee.Name = "lblTotalPaymentFee";
      this.lblTotalPaymentFee.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblTotalPaymentFee.SizeF = new System.Drawing.SizeF(130.0001F, 40.00012F);
      this.lblTotalPaymentFee.StylePriority.UseBorders = false;
      this.lblTotalPaymentFee.StylePriority.UseFont = false;
      this.lblTotalPaymentFee.StylePriority.UsePadding = false;
      this.lblTotalPaymentFee.StylePriority.UseTextAlignment = false;
      this.lblTotalPaymentFee.Text = "0,00 €";
      this.lblTotalPaymentFee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
      // 
      // lblTotalPaymentFeeLiteral
      // 
      this.lblTotalPaymentFeeLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblTotalPaymentFeeLiteral.Dpi = 254F;
      this.lblTotalPaymentFeeLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblTotalPaymentFeeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1451.001F);
      this.lblTotalPaymentFeeLiteral.Multiline = true;
      this.lblTotalPaymentFeeLiteral.Name = "lblTotalPaymentFeeLiteral";
      this.lblTotalPaymentFeeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblTotalPaymentFeeLiteral.SizeF = new System.Drawing.SizeF(400F, 70F);
      this.lblTotalPaymentFeeLiteral.StylePriority.UseBorders = false;
      this.lblTotalPaymentFeeLiteral.StylePriority.UseFont = false;
      this.lblTotalPaymentFeeLiteral.StylePriority.UsePadding = false;
      this.lblTotalPaymentFeeLiteral.StylePriority.UseTextAlignment = false;
      this.lblTotalPaymentFeeLiteral.Text = "ΕΞΟΔΑ ΔΙΕΝΕΡΓΕΙΑΣ ΠΛΗΡΩΜΗΣ:";
      this.lblTotalPaymentFeeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // lblTotalConversionFeeLiteral
      // 
      this.lblTotalConversionFeeLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblTotalConversionFeeLiteral.Dpi = 254F;
      this.lblTotalConversionFeeLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblTotalConversionFeeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1381.001F);
      this.lblTotalConversionFeeLiteral.Multiline = true;
      this.lblTotalConversionFeeLiteral.Name = "lblTotalConversionFeeLiteral";
      this.lblTotalConversionFeeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblTotalConversionFeeLiteral.SizeF = new System.Drawing.SizeF(400F, 70F);
      this.lblTotalConversionFeeLiteral.StylePriority.UseBorders = false;
      this.lblTotalConversionFeeLiteral.StylePriority.UseFont = false;
      this.lblTotalConversionFeeLiteral.StylePriority.UsePadding = false;
      this.lblTotalConversionFeeLiteral.StylePriority.UseTextAlignment = false;
      this.lblTotalConversionFeeLiteral.Text = "ΚΟΣΤΟΣ ΜΕΤΑΤΡΟΠΗΣ ΣΕ ΗΛΕΚΤΡΟΝΙΚΟ ΧΡΗΜΑ:";
      this.lblTotalConversionFeeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // lblTotalConversionFee
      // 
      this.lblTotalConversionFee.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblTotalConversionFee.Dpi = 254F;
      this.lblTotalConversionFee.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblTotalConversionFee.LocationFloat = new DevExpress.Utils.PointFloat(400.001F, 1411.001F);
      this.lblTotalConversionFee.Name = "lblTotalConversionFee";
      this.lblTotalConversionFee.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblTotalConversionFee.SizeF = new System.Drawing.SizeF(130.0001F, 40.00012F);
      this.lblTotalConversionFee.StylePriority.UseBorders = false;
      this.lblTotalConversionFee.StylePriority.UseFont = false;
      this.lblTotalConversionFee.StylePriority.UsePadding = false;
      this.lblTotalConversionFee.StylePriority.UseTextAlignment = false;
      this.lblTotalConversionFee.Text = "0,00 €";
      this.lblTotalConversionFee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
      // 
      // lblFeesHeader3
      // 
      this.lblFeesHeader3.Borders = DevExpress.XtraPrinting.BorderSide.Left;
      this.lblFeesHeader3.BorderWidth = 2F;
      this.lblFeesHeader3.Dpi = 254F;
      this.lblFeesHeader3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblFeesHeader3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1331F);
      this.lblFeesHeader3.Name = "lblFeesHeader3";
      this.lblFeesHeader3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 2, 254F);
      this.lblFeesHeader3.SizeF = new System.Drawing.SizeF(530F, 50F);
      this.lblFeesHeader3.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
      this.lblFeesHeader3.StylePriority.UseBorders = false;
      this.lblFeesHeader3.StylePriority.UseBorderWidth = false;
      this.lblFeesHeader3.StylePriority.UseFont = false;
      this.lblFeesHeader3.StylePriority.UsePadding = false;
      this.lblFeesHeader3.StylePriority.UseTextAlignment = false;
      this.lblFeesHeader3.Text = "ΑΝΑΛΥΣΗ ΕΠΙΒΑΡΥΝΣΕΩΝ";
      this.lblFeesHeader3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // lblFeesHeader2
      // 
      this.lblFeesHeader2.CanShrink = true;
      this.lblFeesHeader2.Dpi = 254F;
      this.lblFeesHeader2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblFeesHeader2.LocationFloat = new DevExpress.Utils.PointFloat(0.0002018611F, 1261F);
      this.lblFeesHeader2.Name = "lblFeesHeader2";
      this.lblFeesHeader2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
      this.lblFeesHeader2.SizeF = new System.Drawing.SizeF(530F, 40F);
      this.lblFeesHeader2.StylePriority.UseFont = false;
      this.lblFeesHeader2.StylePriority.UsePadding = false;
      this.lblFeesHeader2.StylePriority.UseTextAlignment = false;
      this.lblFeesHeader2.Text = "Αρ.12 Παρ.16β του ΚΒΣ";
      this.lblFeesHeader2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // lblFeesHeader1
      // 
      this.lblFeesHeader1.CanShrink = true;
      this.lblFeesHeader1.Dpi = 254F;
      this.lblFeesHeader1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblFeesHeader1.LocationFloat = new DevExpress.Utils.PointFloat(0.0002220472F, 1211F);
      this.lblFeesHeader1.Name = "lblFeesHeader1";
      this.lblFeesHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
      this.lblFeesHeader1.SizeF = new System.Drawing.SizeF(530F, 50F);
      this.lblFeesHeader1.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
      this.lblFeesHeader1.StylePriority.UseFont = false;
      this.lblFeesHeader1.StylePriority.UsePadding = false;
      this.lblFeesHeader1.StylePriority.UseTextAlignment = false;
      this.lblFeesHeader1.Text = "ΧΡΕΩΣΤΙΚΟ ΣΗΜΕΙΩΜΑ";
      this.lblFeesHeader1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // lblPaymentAnalysis
      // 
      this.lblPaymentAnalysis.Borders = DevExpress.XtraPrinting.BorderSide.Left;
      this.lblPaymentAnalysis.BorderWidth = 2F;
      this.lblPaymentAnalysis.Dpi = 254F;
      this.lblPaymentAnalysis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblPaymentAnalysis.LocationFloat = new DevExpress.Utils.PointFloat(0.0001413027F, 1001F);
      this.lblPaymentAnalysis.Name = "lblPaymentAnalysis";
      this.lblPaymentAnalysis.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 2, 254F);
      this.lblPaymentAnalysis.SizeF = new System.Drawing.SizeF(530F, 50F);
      this.lblPaymentAnalysis.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
      this.lblPaymentAnalysis.StylePriority.UseBorders = false;
      this.lblPaymentAnalysis.StylePriority.UseBorderWidth = false;
      this.lblPaymentAnalysis.StylePriority.UseFont = false;
      this.lblPaymentAnalysis.StylePriority.UsePadding = false;
      this.lblPaymentAnalysis.StylePriority.UseTextAlignment = false;
      this.lblPaymentAnalysis.Text = "ΑΝΑΛΥΣΗ ΠΛΗΡΩΜΗΣ";
      this.lblPaymentAnalysis.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // lblCustomerTrnsLiteral
      // 
      this.lblCustomerTrnsLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblCustomerTrnsLiteral.Dpi = 254F;
      this.lblCustomerTrnsLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblCustomerTrnsLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 880.9998F);
      this.lblCustomerTrnsLiteral.Name = "lblCustomerTrnsLiteral";
      this.lblCustomerTrnsLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblCustomerTrnsLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
      this.lblCustomerTrnsLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
      this.lblCustomerTrnsLiteral.StylePriority.UseBorders = false;
      this.lblCustomerTrnsLiteral.StylePriority.UseFont = false;
      this.lblCustomerTrnsLiteral.StylePriority.UseTextAlignment = false;
      this.lblCustomerTrnsLiteral.Text = "ΠΛΗΡΩΜΗ";
      this.lblCustomerTrnsLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // lblCustomerTrns
      // 
      this.lblCustomerTrns.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblCustomerTrns.CanShrink = true;
      this.lblCustomerTrns.Dpi = 254F;
      this.lblCustomerTrns.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblCustomerTrns.LocationFloat = new DevExpress.Utils.PointFloat(0F, 920.9996F);
      this.lblCustomerTrns.Multiline = true;
      this.lblCustomerTrns.Name = "lblCustomerTrns";
      this.lblCustomerTrns.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblCustomerTrns.SizeF = new System.Drawing.SizeF(530F, 40F);
      this.lblCustomerTrns.StylePriority.UseBorders = false;
      this.lblCustomerTrns.StylePriority.UseFont = false;
      this.lblCustomerTrns.StylePriority.UseTextAlignment = false;
      this.lblCustomerTrns.Text = "lblCompanyName";
      this.lblCustomerTrns.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // lblMerchantTrnsLiteral
      // 
      this.lblMerchantTrnsLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblMerchantTrnsLiteral.Dpi = 254F;
      this.lblMerchantTrnsLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblMerchantTrnsLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 780.9998F);
      this.lblMerchantTrnsLiteral.Name = "lblMerchantTrnsLiteral";
      this.lblMerchantTrnsLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblMerchantTrnsLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
      this.lblMerchantTrnsLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
      this.lblMerchantTrnsLiteral.StylePriority.UseBorders = false;
      this.lblMerchantTrnsLiteral.StylePriority.UseFont = false;
      this.lblMerchantTrnsLiteral.StylePriority.UseTextAlignment = false;
      this.lblMerchantTrnsLiteral.Text = "ΚΩΔΙΚΟΣ ΕΜΠΟΡΟΥ";
      this.lblMerchantTrnsLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // lblMerchantTrns
      // 
      this.lblMerchantTrns.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblMerchantTrns.CanShrink = true;
      this.lblMerchantTrns.Dpi = 254F;
      this.lblMerchantTrns.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblMerchantTrns.LocationFloat = new DevExpress.Utils.PointFloat(0F, 820.9997F);
      this.lblMerchantTrns.Multiline = true;
      this.lblMerchantTrns.Name = "lblMerchantTrns";
      this.lblMerchantTrns.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblMerchantTrns.SizeF = new System.Drawing.SizeF(530F, 40F);
      this.lblMerchantTrns.StylePriority.UseBorders = false;
      this.lblMerchantTrns.StylePriority.UseFont = false;
      this.lblMerchantTrns.StylePriority.UseTextAlignment = false;
      this.lblMerchantTrns.Text = "lblMerchantTrns";
      this.lblMerchantTrns.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // lblOrderCode
      // 
      this.lblOrderCode.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblOrderCode.CanShrink = true;
      this.lblOrderCode.Dpi = 254F;
      this.lblOrderCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblOrderCode.LocationFloat = new DevExpress.Utils.PointFloat(0F, 720.9998F);
      this.lblOrderCode.Multiline = true;
      this.lblOrderCode.Name = "lblOrderCode";
      this.lblOrderCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblOrderCode.SizeF = new System.Drawing.SizeF(530F, 40F);
      this.lblOrderCode.StylePriority.UseBorders = false;
      this.lblOrderCode.StylePriority.UseFont = false;
      this.lblOrderCode.StylePriority.UseTextAlignment = false;
      this.lblOrderCode.Text = "lblOrderCode";
      this.lblOrderCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // lblOrderCodeLiteral
      // 
      this.lblOrderCodeLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblOrderCodeLiteral.Dpi = 254F;
      this.lblOrderCodeLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblOrderCodeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 680.9998F);
      this.lblOrderCodeLiteral.Name = "lblOrderCodeLiteral";
      this.lblOrderCodeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblOrderCodeLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
      this.lblOrderCodeLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
      this.lblOrderCodeLiteral.StylePriority.UseBorders = false;
      this.lblOrderCodeLiteral.StylePriority.UseFont = false;
      this.lblOrderCodeLiteral.StylePriority.UseTextAlignment = false;
      this.lblOrderCodeLiteral.Text = "ΚΩΔΙΚΟΣ ΠΛΗΡΩΜΗΣ";
      this.lblOrderCodeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // LogoPictureBox
      // 
      this.LogoPictureBox.Dpi = 254F;
      this.LogoPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 279.9999F);
      this.LogoPictureBox.Name = "LogoPictureBox";
      this.LogoPictureBox.SizeF = new System.Drawing.SizeF(530F, 151F);
      this.LogoPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
      this.LogoPictureBox.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
      // 
      // lblVivaInfo
      // 
      this.lblVivaInfo.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblVivaInfo.BorderWidth = 2F;
      this.lblVivaInfo.CanShrink = true;
      this.lblVivaInfo.Dpi = 254F;
      this.lblVivaInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblVivaInfo.LocationFloat = new DevExpress.Utils.PointFloat(0.001715819F, 1906F);
      this.lblVivaInfo.Multiline = true;
      this.lblVivaInfo.Name = "lblVivaInfo";
      this.lblVivaInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 10, 0, 254F);
      this.lblVivaInfo.SizeF = new System.Drawing.SizeF(530.0001F, 204.0415F);
      this.lblVivaInfo.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
      this.lblVivaInfo.StylePriority.UseBorders = false;
      this.lblVivaInfo.StylePriority.UseBorderWidth = false;
      this.lblVivaInfo.StylePriority.UseFont = false;
      this.lblVivaInfo.StylePriority.UsePadding = false;
      this.lblVivaInfo.StylePriority.UseTextAlignment = false;
      this.lblVivaInfo.Text = "VIVA ΥΠΗΡΕΣΙΕΣ ΠΛΗΡΩΜΩΝ ΑΕ\r\nΛ.ΚΑΠΟΔΙΣΤΡΙΟΥ 2, ΜΑΡΟΥΣΙ, 15123\r\nΑΦΜ: 997671771\r" +
    "\nΑΡΜΑΕ: 70355/01ΑΤ/Β/10/311\r\nwww.vivapayments.com\r\n";
      this.lblVivaInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // StoreDetailsLabel
      // 
      this.StoreDetailsLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.StoreDetailsLabel.BorderWidth = 2F;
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
      this.StoreDetailsLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // lblCompanyName
      // 
      this.lblCompanyName.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblCompanyName.CanShrink = true;
      this.lblCompanyName.Dpi = 254F;
      this.lblCompanyName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblCompanyName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 620.9998F);
      this.lblCompanyName.Multiline = true;
      this.lblCompanyName.Name = "lblCompanyName";
      this.lblCompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblCompanyName.SizeF = new System.Drawing.SizeF(530F, 40F);
      this.lblCompanyName.StylePriority.UseBorders = false;
      this.lblCompanyName.StylePriority.UseFont = false;
      this.lblCompanyName.StylePriority.UseTextAlignment = false;
      this.lblCompanyName.Text = "lblPayment";
      this.lblCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // lblCompanyNameLiteral
      // 
      this.lblCompanyNameLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblCompanyNameLiteral.Dpi = 254F;
      this.lblCompanyNameLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblCompanyNameLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 580.9999F);
      this.lblCompanyNameLiteral.Name = "lblCompanyNameLiteral";
      this.lblCompanyNameLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblCompanyNameLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
      this.lblCompanyNameLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 50, 0, 254F);
      this.lblCompanyNameLiteral.StylePriority.UseBorders = false;
      this.lblCompanyNameLiteral.StylePriority.UseFont = false;
      this.lblCompanyNameLiteral.StylePriority.UseTextAlignment = false;
      this.lblCompanyNameLiteral.Text = "ΕΜΠΟΡΟΣ";
      this.lblCompanyNameLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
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
      this.TransactionPanel.LocationFloat = new DevExpress.Utils.PointFloat(0.001715819F, 1631.001F);
      this.TransactionPanel.Name = "TransactionPanel";
      this.TransactionPanel.SizeF = new System.Drawing.SizeF(529.9994F, 125.0001F);
      this.TransactionPanel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
      this.TransactionPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
      // 
      // TranIdLabel
      // 
      this.TranIdLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.TranIdLabel.Dpi = 254F;
      this.TranIdLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.TranIdLabel.LocationFloat = new DevExpress.Utils.PointFloat(300F, 80.00024F);
      this.TranIdLabel.Name = "TranIdLabel";
      this.TranIdLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.TranIdLabel.SizeF = new System.Drawing.SizeF(229.9994F, 40F);
      this.TranIdLabel.StylePriority.UseBorders = false;
      this.TranIdLabel.StylePriority.UseFont = false;
      this.TranIdLabel.StylePriority.UsePadding = false;
      this.TranIdLabel.StylePriority.UseTextAlignment = false;
      this.TranIdLabel.Text = "TranIdLabel";
      this.TranIdLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
      // 
      // TranIdLiteral
      // 
      this.TranIdLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.TranIdLiteral.Dpi = 254F;
      this.TranIdLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.TranIdLiteral.LocationFloat = new DevExpress.Utils.PointFloat(20.00003F, 80.00024F);
      this.TranIdLiteral.Name = "TranIdLiteral";
      this.TranIdLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
      this.TranIdLiteral.SizeF = new System.Drawing.SizeF(280F, 40F);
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
      this.DateLiteral.Dpi = 254F;
      this.DateLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.DateLiteral.LocationFloat = new DevExpress.Utils.PointFloat(20.00003F, 0.0001614888F);
      this.DateLiteral.Name = "DateLiteral";
      this.DateLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.DateLiteral.SizeF = new System.Drawing.SizeF(280F, 40F);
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
      this.TimeLiteral.Dpi = 254F;
      this.TimeLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.TimeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(20.00003F, 40.00012F);
      this.TimeLiteral.Name = "TimeLiteral";
      this.TimeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.TimeLiteral.SizeF = new System.Drawing.SizeF(280F, 39.99988F);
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
      this.DateLabel.Dpi = 254F;
      this.DateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.DateLabel.LocationFloat = new DevExpress.Utils.PointFloat(300F, 0.0001220703F);
      this.DateLabel.Name = "DateLabel";
      this.DateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.DateLabel.SizeF = new System.Drawing.SizeF(229.9993F, 40F);
      this.DateLabel.StylePriority.UseBorders = false;
      this.DateLabel.StylePriority.UseFont = false;
      this.DateLabel.StylePriority.UsePadding = false;
      this.DateLabel.StylePriority.UseTextAlignment = false;
      this.DateLabel.Text = "DateLabel";
      this.DateLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
      // 
      // TimeLabel
      // 
      this.TimeLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.TimeLabel.Dpi = 254F;
      this.TimeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.TimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(300F, 40.00012F);
      this.TimeLabel.Name = "TimeLabel";
      this.TimeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.TimeLabel.SizeF = new System.Drawing.SizeF(229.9992F, 40F);
      this.TimeLabel.StylePriority.UseBorders = false;
      this.TimeLabel.StylePriority.UseFont = false;
      this.TimeLabel.StylePriority.UsePadding = false;
      this.TimeLabel.StylePriority.UseTextAlignment = false;
      this.TimeLabel.Text = "TimeLabel";
      this.TimeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
      // 
      // StoreLiteral
      // 
      this.StoreLiteral.Borders = DevExpress.XtraPrinting.BorderSide.Left;
      this.StoreLiteral.BorderWidth = 2F;
      this.StoreLiteral.Dpi = 254F;
      this.StoreLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.StoreLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 120F);
      this.StoreLiteral.Name = "StoreLiteral";
      this.StoreLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.StoreLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99995F);
      this.StoreLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 10, 0, 254F);
      this.StoreLiteral.StylePriority.UseBorders = false;
      this.StoreLiteral.StylePriority.UseBorderWidth = false;
      this.StoreLiteral.StylePriority.UseFont = false;
      this.StoreLiteral.StylePriority.UseTextAlignment = false;
      this.StoreLiteral.Text = "ΕΙΣΠΡΑΚΤΙΚΟ ΣΗΜΕΙΟ";
      this.StoreLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // HeaderLabel
      // 
      this.HeaderLabel.CanShrink = true;
      this.HeaderLabel.Dpi = 254F;
      this.HeaderLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.HeaderLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 480.9999F);
      this.HeaderLabel.Name = "HeaderLabel";
      this.HeaderLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
      this.HeaderLabel.SizeF = new System.Drawing.SizeF(530F, 49.99997F);
      this.HeaderLabel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 50, 0, 254F);
      this.HeaderLabel.StylePriority.UseFont = false;
      this.HeaderLabel.StylePriority.UsePadding = false;
      this.HeaderLabel.StylePriority.UseTextAlignment = false;
      this.HeaderLabel.Text = "ΑΠΟΔΕΙΚΤΙΚΟ ΣΥΝΑΛΛΑΓΗΣ";
      this.HeaderLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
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
      this.StoreNameLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
      // 
      // ProviderPictureBox
      // 
      this.ProviderPictureBox.Dpi = 254F;
      this.ProviderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ProviderPictureBox.Image")));
      this.ProviderPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
      this.ProviderPictureBox.Name = "ProviderPictureBox";
      this.ProviderPictureBox.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
      this.ProviderPictureBox.SizeF = new System.Drawing.SizeF(530F, 110F);
      this.ProviderPictureBox.StylePriority.UsePadding = false;
      // 
      // xrLabel1
      // 
      this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Left;
      this.xrLabel1.Dpi = 254F;
      this.xrLabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0.0001413027F, 1091F);
      this.xrLabel1.Name = "xrLabel1";
      this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.xrLabel1.SizeF = new System.Drawing.SizeF(400F, 40F);
      this.xrLabel1.StylePriority.UseBorders = false;
      this.xrLabel1.StylePriority.UseFont = false;
      this.xrLabel1.StylePriority.UsePadding = false;
      this.xrLabel1.StylePriority.UseTextAlignment = false;
      this.xrLabel1.Text = "ΣΥΝΟΛΙΚΗ ΕΠΙΒΑΡΥΝΣΗ:";
      this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // lblAmountWithoutFee
      // 
      this.lblAmountWithoutFee.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblAmountWithoutFee.Dpi = 254F;
      this.lblAmountWithoutFee.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblAmountWithoutFee.LocationFloat = new DevExpress.Utils.PointFloat(350.0003F, 1051F);
      this.lblAmountWithoutFee.Name = "lblAmountWithoutFee";
      this.lblAmountWithoutFee.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblAmountWithoutFee.SizeF = new System.Drawing.SizeF(180F, 40F);
      this.lblAmountWithoutFee.StylePriority.UseBorders = false;
      this.lblAmountWithoutFee.StylePriority.UseFont = false;
      this.lblAmountWithoutFee.StylePriority.UsePadding = false;
      this.lblAmountWithoutFee.StylePriority.UseTextAlignment = false;
      this.lblAmountWithoutFee.Text = "0,00 €";
      this.lblAmountWithoutFee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
      // 
      // xrLabel5
      // 
      this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.xrLabel5.Dpi = 254F;
      this.xrLabel5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(0.0001413027F, 1051F);
      this.xrLabel5.Name = "xrLabel5";
      this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.xrLabel5.SizeF = new System.Drawing.SizeF(350.0001F, 40F);
      this.xrLabel5.StylePriority.UseBorders = false;
      this.xrLabel5.StylePriority.UseFont = false;
      this.xrLabel5.StylePriority.UsePadding = false;
      this.xrLabel5.StylePriority.UseTextAlignment = false;
      this.xrLabel5.Text = "ΠΟΣΟ ΕΝΤΟΛΗΣ:";
      this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // lblTotalFee
      // 
      this.lblTotalFee.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblTotalFee.Dpi = 254F;
      this.lblTotalFee.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblTotalFee.LocationFloat = new DevExpress.Utils.PointFloat(400.0002F, 1091F);
      this.lblTotalFee.Name = "lblTotalFee";
      this.lblTotalFee.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblTotalFee.SizeF = new System.Drawing.SizeF(130.0001F, 40.00012F);
      this.lblTotalFee.StylePriority.UseBorders = false;
      this.lblTotalFee.StylePriority.UseFont = false;
      this.lblTotalFee.StylePriority.UsePadding = false;
      this.lblTotalFee.StylePriority.UseTextAlignment = false;
      this.lblTotalFee.Text = "0,00 €";
      this.lblTotalFee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
      // 
      // xrLabel7
      // 
      this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.xrLabel7.Dpi = 254F;
      this.xrLabel7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(0.0001413027F, 1131.001F);
      this.xrLabel7.Name = "xrLabel7";
      this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.xrLabel7.SizeF = new System.Drawing.SizeF(350.0001F, 40F);
      this.xrLabel7.StylePriority.UseBorders = false;
      this.xrLabel7.StylePriority.UseFont = false;
      this.xrLabel7.StylePriority.UsePadding = false;
      this.xrLabel7.StylePriority.UseTextAlignment = false;
      this.xrLabel7.Text = "ΤΕΛΙΚΟ ΠΛΗΡΩΤΕΟ:";
      this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
      // 
      // lblAmount
      // 
      this.lblAmount.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.lblAmount.Dpi = 254F;
      this.lblAmount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.lblAmount.LocationFloat = new DevExpress.Utils.PointFloat(350.0003F, 1131F);
      this.lblAmount.Name = "lblAmount";
      this.lblAmount.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
      this.lblAmount.SizeF = new System.Drawing.SizeF(180F, 40F);
      this.lblAmount.StylePriority.UseBorders = false;
      this.lblAmount.StylePriority.UseFont = false;
      this.lblAmount.StylePriority.UsePadding = false;
      this.lblAmount.StylePriority.UseTextAlignment = false;
      this.lblAmount.Text = "0,00 €";
      this.lblAmount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
      // 
      // VivaPaymentReceipt
      // 
      this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
      this.Dpi = 254F;
      this.DrawGrid = false;
      this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.Margins = new System.Drawing.Printing.Margins(5, 5, 0, 0);
      this.PageHeight = 2969;
      this.PageWidth = 2101;
      this.PaperKind = System.Drawing.Printing.PaperKind.A4;
      this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
      this.ShowPrintMarginsWarning = false;
      this.ShowPrintStatusDialog = false;
      this.SnapGridSize = 31.75F;
      this.Version = "9.3";
      this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Report_BeforePrint);
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }
    #endregion
    /// <summary>
    ///  λέμε αν είναι το δεύτερο, ανώνυμο αντίγραφο της απόδειξης
    /// </summary>
    public bool SecondReceipt {
      get { return secondReceipt; }
      set { secondReceipt = value; }
    }
    /// <summary>
    /// Defaults to false, so a report prints the full copy unless the caller sets SecondReceipt
    /// before printing.
    /// </summary>
    bool secondReceipt;

    /// <summary>
    /// Stays null unless designer components are added, which is why Dispose checks it for null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public VivaPaymentReceipt(IxveliaProductsXml.Products.Item product, VivaOnlineResult vivaPaymentResult)
    {
      // Both arguments are checked before InitializeComponent, so no controls are built for
      // invalid input.
      if (product == null)
        throw new ArgumentNullException("product");
      if (vivaPaymentResult == null)
        throw new ArgumentNullException("vivaPaymentResult");

      InitializeComponent();

      this.product = product;
      this.vivaPaymentResult = vivaPaymentResult;

      // A negative margin setting is clamped to 0.
      Margins.Left = Math.Max(IxveliaRetailSettings.TopupPrinterMargin, 0);
      // The setting is a percentage with a floor of 50, so 30 gives a factor of 0.5 and 120 gives
      // 1.2.
      PrintingSystem.Document.ScaleFactor = Math.Max(IxveliaRetailSettings.TopupPrinterScaleFactor, 50) / 100f;
      PrinterName = IxveliaRetailSettings.TopupPrinter;
    }

    #region Event Handlers

    /// <summary>
    /// Runs each time the report prints and reads settings and the payment result at that moment,
    /// so it reflects values set after construction.
    /// </summary>
    private void Report_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;

      string address1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
      string address2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
      string city = string.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
      string telephone1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
      string telephone2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;
      
      // Uses the first non-empty address line, then appends " - city" if a city is set and, when
      // enabled, a second line with the first non-empty phone or "-". For example, an empty
      // address1, an address2 of "A" and a city of "B" with phones enabled and both phones empty
      // give "A - B", a line break, and the phone prefix followed by "-".
      if (address1 == null && address2 == null)
      {
        StoreDetailsLabel.Text = "";
      }
      else
      {
        StoreDetailsLabel.Text = (address1 ?? address2) 
          + (city != null ? " - " + city : "")
          + (IxveliaRetailSettings.TopupPhoneInReceipt
            ? "\r\nΤΗΛ. " + (telephone1 ?? telephone2 ?? "-")
            : "");
      }

      // The currency text is appended straight after every formatted amount below, with no
      // separator.
      string currencyLiteral = VivaEngine.GetCurrencyLiteral(vivaPaymentResult.CurrencyName);

      Bitmap imgFromProduct;
      // The product's own bitmap wins; otherwise a logo is looked up by LogoKey, and if neither
      // exists the box is hidden and the content below is pulled up.
      if ((imgFromProduct = product.Logo ?? Resources.GetTopupLogo(product.LogoKey)) != null)
      {
        LogoPictureBox.Image = imgFromProduct;
      }
      else
      {
        LogoPictureBox.Visible = false;
        IxveliaUI.MoveUpControlsBelowRemovedControl(LogoPictureBox);
      }

      // Missing values are printed with the placeholder passed as the second argument.
      lblCompanyName.Text = Utils.IsNullOrEmpty(vivaPaymentResult.CompanyName, "(Κενό)");

      // εάν είμαστε στο δεύτερο, ανώνυμο αντίγραφο της απόδειξης, δεν δείχνουμε τα confidential fields
      if (!SecondReceipt)
      {
        lblOrderCode.Text = Utils.IsNullOrEmpty(vivaPaymentResult.OrderCode, "(Κενό)");
      }
      else
      {
        lblOrderCode.Visible = false;
        lblOrderCodeLiteral.Visible = false;
               
        // The label and its caption are each passed in, so the space both of them used is
        // reclaimed.
        IxveliaUI.MoveUpControlsBelowRemovedControl(lblOrderCode);
        IxveliaUI.MoveUpControlsBelowRemovedControl(lblOrderCodeLiteral);
      }

      lblMerchantTrns.Text = Utils.IsNullOrEmpty(vivaPaymentResult.MerchantTrns, "(Κενό)");
      lblCustomerTrns.Text = Utils.IsNullOrEmpty(vivaPaymentResult.CustomerTrns, "(Κενό)");

      // The "#,0.00" format follows the current culture, so 1234.5 prints as 1.234,50 under a
      // culture with comma decimals and dot grouping.
      lblAmountWithoutFee.Text = vivaPaymentResult.AmountWithoutFee.ToString("#,0.00") + currencyLiteral;
      lblTotalFee.Text = vivaPaymentResult.TotalFee.ToString("#,0.00") + currencyLiteral;
      lblAmount.Text = vivaPaymentResult.Amount.ToString("#,0.00") + currencyLiteral;

      if (!SecondReceipt)
      {
        lblTotalConversionFee.Text = vivaPaymentResult.TotalConversionFee.ToString("#,0.00") + currencyLiteral;
        lblTotalPaymentFee.Text = vivaPaymentResult.TotalPaymentFee_Calculated.ToString("#,0.00") + currencyLiteral;

        // εάν δεν υπάρχει OnTopFee, δεν το δείχνουμε
        if (vivaPaymentResult.OnTopFee > 0)
        {
          lblOnTopFee.Text = vivaPaymentResult.OnTopFee.ToString("#,0.00") + currencyLiteral;
        }
        else
        {
          lblOnTopFee.Visible = false;
          lblOnTopFeeLiteral.Visible = false;

          // Only the caption is passed, because the 70-high caption spans the whole vertical range
          // of the 40-high value label beside it.
          IxveliaUI.MoveUpControlsBelowRemovedControl(lblOnTopFeeLiteral);
        }
      }
      else
      {
        lblFeesHeader1.Visible = false;
        lblFeesHeader2.Visible = false;
        lblFeesHeader3.Visible = false;
        lblTotalConversionFee.Visible = false;
        lblTotalConversionFeeLiteral.Visible = false;
        lblTotalPaymentFee.Visible = false;
        lblTotalPaymentFeeLiteral.Visible = false;
        lblOnTopFee.Visible = false;
        lblOnTopFeeLiteral.Visible = false;

        // On the reduced copy the whole fee breakdown block is removed, and each caption's space
        // is reclaimed one after another.
        IxveliaUI.MoveUpControlsBelowRemovedControl(lblFeesHeader1);
        IxveliaUI.MoveUpControlsBelowRemovedControl(lblFeesHeader2);
        IxveliaUI.MoveUpControlsBelowRemovedControl(lblFeesHeader3);
        IxveliaUI.MoveUpControlsBelowRemovedControl(lblTotalConversionFeeLiteral);
        IxveliaUI.MoveUpControlsBelowRemovedControl(lblTotalPaymentFeeLiteral);
        IxveliaUI.MoveUpControlsBelowRemovedControl(lblOnTopFeeLiteral);
      }

      DateTime now = DateTime.Now;
      // Falls back to the local clock when the result has no date or time.
      DateLabel.Text = Utils.NullIfEmpty(vivaPaymentResult.Date) ?? now.ToString("dd/MM/yyyy");
      // Because + binds tighter than ??, the " (L)" suffix appears only on the local-clock
      // fallback time.
      TimeLabel.Text = Utils.NullIfEmpty(vivaPaymentResult.Time) ?? now.ToString("HH:mm:ss") + " (L)";
      // Int32.MinValue marks an unknown id; any other id is zero-padded to 11 characters, so 4521
      // prints as 00000004521.
      TranIdLabel.Text = vivaPaymentResult.TransactionId == Int32.MinValue
        ? "Unknown"
        : vivaPaymentResult.TransactionId.ToString().PadLeft(11, '0');

      // εάν είμαστε στο δεύτερο, ανώνυμο αντίγραφο της απόδειξης, δεν δείχνουμε τα confidential fields
      if (!SecondReceipt)
      {
        lblVivaTransactionId.Text = Utils.IsNullOrEmpty(vivaPaymentResult.VivaTransactionId, "(Κενό)");
      }
      else
      {
        // On the reduced copy the provider transaction id, the provider info block and the
        // disclaimer are removed as well.
        lblVivaTransactionId.Visible = false;
        lblVivaTransactionIdLiteral.Visible = false;        
        lblVivaInfo.Visible = false;
        lblDisclaimer.Visible = false;

        IxveliaUI.MoveUpControlsBelowRemovedControl(lblVivaTransactionId);
        IxveliaUI.MoveUpControlsBelowRemovedControl(lblVivaTransactionIdLiteral);
        IxveliaUI.MoveUpControlsBelowRemovedControl(lblVivaInfo);
        IxveliaUI.MoveUpControlsBelowRemovedControl(lblDisclaimer);
      }
    }
    #endregion
  }
}
