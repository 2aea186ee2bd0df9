namespace PeldeTra
{
	partial class PaysafeDirectReceipt
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaysafeDirectReceipt));
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.ContainerPanel = new DevExpress.XtraReports.UI.XRPanel();
			this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.infoBox = new DevExpress.XtraReports.UI.XRLabel();
			this.serialNumber = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.cardAmount = new DevExpress.XtraReports.UI.XRLabel();
			this.Amountlabel = new DevExpress.XtraReports.UI.XRLabel();
			this.ProviderPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
			this.LogoPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
			this.StoreDetailsLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.TransactionPanel = new DevExpress.XtraReports.UI.XRPanel();
			this.DateLiteral = new DevExpress.XtraReports.UI.XRLabel();
			this.DateLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.TranIdLiteral = new DevExpress.XtraReports.UI.XRLabel();
			this.TranIdLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.TimeLiteral = new DevExpress.XtraReports.UI.XRLabel();
			this.TimeLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.StoreLiteral = new DevExpress.XtraReports.UI.XRLabel();
			this.StoreNameLabel = new DevExpress.XtraReports.UI.XRLabel();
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
			this.ReportHeader.HeightF = 2400F;
			this.ReportHeader.Name = "ReportHeader";
			this.ReportHeader.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			// 
			// ContainerPanel
			// 
			this.ContainerPanel.BorderWidth = 2;
			this.ContainerPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrLabel4,
			this.infoBox,
			this.serialNumber,
			this.xrLabel1,
			this.cardAmount,
			this.Amountlabel,
			this.ProviderPictureBox,
			this.LogoPictureBox,
			this.StoreDetailsLabel,
			this.TransactionPanel,
			this.StoreLiteral,
			this.StoreNameLabel});
			this.ContainerPanel.Dpi = 254F;
			this.ContainerPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.ContainerPanel.Name = "ContainerPanel";
			this.ContainerPanel.SizeF = new System.Drawing.SizeF(1200F, 2400F);
			this.ContainerPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			this.ContainerPanel.StylePriority.UseBorderWidth = false;
			this.ContainerPanel.StylePriority.UsePadding = false;
			// 
			// xrLabel4
			// 
			this.xrLabel4.Dpi = 254F;
			this.xrLabel4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(6.103516E-05F, 920.8557F);
			this.xrLabel4.Multiline = true;
			this.xrLabel4.Name = "xrLabel4";
			this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xrLabel4.SizeF = new System.Drawing.SizeF(530.0024F, 517.4366F);
			this.xrLabel4.StylePriority.UseFont = false;
			this.xrLabel4.StylePriority.UseTextAlignment = false;
			this.xrLabel4.Text = resources.GetString("xrLabel4.Text");
			this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// infoBox
			// 
			this.infoBox.Dpi = 254F;
			this.infoBox.Font = new System.Drawing.Font("Arial", 10F);
			this.infoBox.LocationFloat = new DevExpress.Utils.PointFloat(0.007166068F, 497.7341F);
			this.infoBox.Multiline = true;
			this.infoBox.Name = "infoBox";
			this.infoBox.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.infoBox.SizeF = new System.Drawing.SizeF(529.9977F, 423.1216F);
			this.infoBox.StylePriority.UseFont = false;
			this.infoBox.StylePriority.UseTextAlignment = false;
			this.infoBox.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// serialNumber
			// 
			this.serialNumber.Dpi = 254F;
			this.serialNumber.Font = new System.Drawing.Font("Arial", 9F);
			this.serialNumber.LocationFloat = new DevExpress.Utils.PointFloat(264.5833F, 439.3141F);
			this.serialNumber.Name = "serialNumber";
			this.serialNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.serialNumber.SizeF = new System.Drawing.SizeF(265.4168F, 58.41998F);
			this.serialNumber.StylePriority.UseFont = false;
			this.serialNumber.StylePriority.UseTextAlignment = false;
			this.serialNumber.Text = "serialNumber";
			this.serialNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabel1
			// 
			this.xrLabel1.Dpi = 254F;
			this.xrLabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0.002422333F, 439.3141F);
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.xrLabel1.SizeF = new System.Drawing.SizeF(264.5809F, 58.41998F);
			this.xrLabel1.StylePriority.UseFont = false;
			this.xrLabel1.StylePriority.UseTextAlignment = false;
			this.xrLabel1.Text = "Serial number :";
			this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// cardAmount
			// 
			this.cardAmount.Dpi = 254F;
			this.cardAmount.Font = new System.Drawing.Font("Arial", 14F);
			this.cardAmount.LocationFloat = new DevExpress.Utils.PointFloat(264.5833F, 380.8941F);
			this.cardAmount.Name = "cardAmount";
			this.cardAmount.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.cardAmount.SizeF = new System.Drawing.SizeF(265.4191F, 58.42001F);
			this.cardAmount.StylePriority.UseFont = false;
			this.cardAmount.StylePriority.UseTextAlignment = false;
			this.cardAmount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// Amountlabel
			// 
			this.Amountlabel.Dpi = 254F;
			this.Amountlabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.Amountlabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 380.8941F);
			this.Amountlabel.Name = "Amountlabel";
			this.Amountlabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.Amountlabel.SizeF = new System.Drawing.SizeF(264.5833F, 58.42001F);
			this.Amountlabel.StylePriority.UseFont = false;
			this.Amountlabel.StylePriority.UseTextAlignment = false;
			this.Amountlabel.Text = "Amount :";
			this.Amountlabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// ProviderPictureBox
			// 
			this.ProviderPictureBox.Dpi = 254F;
			this.ProviderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ProviderPictureBox.Image")));
			this.ProviderPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0.002422333F, 0F);
			this.ProviderPictureBox.Name = "ProviderPictureBox";
			this.ProviderPictureBox.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			this.ProviderPictureBox.SizeF = new System.Drawing.SizeF(530F, 110F);
			this.ProviderPictureBox.StylePriority.UsePadding = false;
			// 
			// LogoPictureBox
			// 
			this.LogoPictureBox.Dpi = 254F;
			this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
			this.LogoPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(23.81492F, 258.8334F);
			this.LogoPictureBox.Name = "LogoPictureBox";
			this.LogoPictureBox.SizeF = new System.Drawing.SizeF(439.2083F, 105.8333F);
			this.LogoPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;
			this.LogoPictureBox.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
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
			this.DateLiteral,
			this.DateLabel,
			this.TranIdLiteral,
			this.TranIdLabel,
			this.TimeLiteral,
			this.TimeLabel});
			this.TransactionPanel.Dpi = 254F;
			this.TransactionPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1457.126F);
			this.TransactionPanel.Name = "TransactionPanel";
			this.TransactionPanel.SizeF = new System.Drawing.SizeF(530.0001F, 132.9376F);
			this.TransactionPanel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
			this.TransactionPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			// 
			// DateLiteral
			// 
			this.DateLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.DateLiteral.Dpi = 254F;
			this.DateLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.DateLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.646658F);
			this.DateLiteral.Name = "DateLiteral";
			this.DateLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.DateLiteral.SizeF = new System.Drawing.SizeF(299.9983F, 39.99988F);
			this.DateLiteral.StylePriority.UseBorders = false;
			this.DateLiteral.StylePriority.UseFont = false;
			this.DateLiteral.StylePriority.UsePadding = false;
			this.DateLiteral.StylePriority.UseTextAlignment = false;
			this.DateLiteral.Text = "ΗΜΕΡΟΜΗΝΙΑ:";
			this.DateLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// DateLabel
			// 
			this.DateLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.DateLabel.Dpi = 254F;
			this.DateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.DateLabel.LocationFloat = new DevExpress.Utils.PointFloat(299.9985F, 7.646336F);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.DateLabel.SizeF = new System.Drawing.SizeF(229.9993F, 40F);
			this.DateLabel.StylePriority.UseBorders = false;
			this.DateLabel.StylePriority.UseFont = false;
			this.DateLabel.StylePriority.UsePadding = false;
			this.DateLabel.StylePriority.UseTextAlignment = false;
			this.DateLabel.Text = "DateLabel";
			this.DateLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// TranIdLiteral
			// 
			this.TranIdLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.TranIdLiteral.Dpi = 254F;
			this.TranIdLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.TranIdLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 87.646F);
			this.TranIdLiteral.Name = "TranIdLiteral";
			this.TranIdLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
			this.TranIdLiteral.SizeF = new System.Drawing.SizeF(299.9983F, 40F);
			this.TranIdLiteral.StylePriority.UseBorders = false;
			this.TranIdLiteral.StylePriority.UseFont = false;
			this.TranIdLiteral.StylePriority.UsePadding = false;
			this.TranIdLiteral.StylePriority.UseTextAlignment = false;
			this.TranIdLiteral.Text = "ΚΩΔ.ΣΥΝΑΛΛΑΓΗΣ:";
			this.TranIdLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// TranIdLabel
			// 
			this.TranIdLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.TranIdLabel.Dpi = 254F;
			this.TranIdLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.TranIdLabel.LocationFloat = new DevExpress.Utils.PointFloat(299.9983F, 87.64597F);
			this.TranIdLabel.Name = "TranIdLabel";
			this.TranIdLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.TranIdLabel.SizeF = new System.Drawing.SizeF(229.9994F, 40F);
			this.TranIdLabel.StylePriority.UseBorders = false;
			this.TranIdLabel.StylePriority.UseFont = false;
			this.TranIdLabel.StylePriority.UsePadding = false;
			this.TranIdLabel.StylePriority.UseTextAlignment = false;
			this.TranIdLabel.Text = "TranIdLabel";
			this.TranIdLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// TimeLiteral
			// 
			this.TimeLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.TimeLiteral.Dpi = 254F;
			this.TimeLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.TimeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 47.64612F);
			this.TimeLiteral.Name = "TimeLiteral";
			this.TimeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.TimeLiteral.SizeF = new System.Drawing.SizeF(299.9983F, 39.99988F);
			this.TimeLiteral.StylePriority.UseBorders = false;
			this.TimeLiteral.StylePriority.UseFont = false;
			this.TimeLiteral.StylePriority.UsePadding = false;
			this.TimeLiteral.StylePriority.UseTextAlignment = false;
			this.TimeLiteral.Text = "ΩΡΑ:";
			this.TimeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// TimeLabel
			// 
			this.TimeLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.TimeLabel.Dpi = 254F;
			this.TimeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.TimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(299.9983F, 47.64632F);
			this.TimeLabel.Name = "TimeLabel";
			this.TimeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			this.TimeLabel.SizeF = new System.Drawing.SizeF(229.9992F, 40F);
			this.TimeLabel.StylePriority.UseBorders = false;
			this.TimeLabel.StylePriority.UseFont = false;
			this.TimeLabel.StylePriority.UsePadding = false;
			this.TimeLabel.StylePriority.UseTextAlignment = false;
			this.TimeLabel.Text = "TimeLabel";
			this.TimeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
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
			this.StoreLiteral.StylePriority.UseBorders = false;
			this.StoreLiteral.StylePriority.UseBorderWidth = false;
			this.StoreLiteral.StylePriority.UseFont = false;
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
			// PaysafeDirectReceipt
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

		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.XRPanel ContainerPanel;
		private DevExpress.XtraReports.UI.XRLabel StoreNameLabel;
		private DevExpress.XtraReports.UI.XRLabel StoreLiteral;
		private DevExpress.XtraReports.UI.XRPanel TransactionPanel;
		private DevExpress.XtraReports.UI.XRLabel TranIdLabel;
		private DevExpress.XtraReports.UI.XRLabel TranIdLiteral;
		private DevExpress.XtraReports.UI.XRLabel DateLiteral;
		private DevExpress.XtraReports.UI.XRLabel TimeLiteral;
		private DevExpress.XtraReports.UI.XRLabel DateLabel;
		private DevExpress.XtraReports.UI.XRLabel TimeLabel;
		private DevExpress.XtraReports.UI.XRLabel StoreDetailsLabel;
		private DevExpress.XtraReports.UI.XRPictureBox LogoPictureBox;
		private DevExpress.XtraReports.UI.XRPictureBox ProviderPictureBox;
		private DevExpress.XtraReports.UI.XRLabel cardAmount;
		private DevExpress.XtraReports.UI.XRLabel Amountlabel;
		private DevExpress.XtraReports.UI.XRLabel serialNumber;
		private DevExpress.XtraReports.UI.XRLabel xrLabel1;
		private DevExpress.XtraReports.UI.XRLabel infoBox;
		private DevExpress.XtraReports.UI.XRLabel xrLabel4;
	}
}
