/*
 * Fills a fixed-layout payment receipt report from a product item and a bill collection result.
 * The constructor rejects null inputs, builds the layout, then applies the printer margin, scale
 * factor and printer name from settings. Label values are written only in the BeforePrint handler,
 * so settings and the clock are read at print time. When the fee tax is zero, its row is hidden
 * and the layout below it is pulled up.
 */
using System;
using System.Linq;

using COMMONx = IxveliaRetail_Common;
using COMMON = IxveliaRetail_Common.IxveliaRetailSettings;
using POSx = PeldeTra;
using DATAx = IxveliaRetail_DAL_Remote;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using IxveliaRetail_Common;
using ZXing.QrCode;
using System.Drawing.Imaging;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;

namespace PeldeTra
{
	public partial class BillingReceipt_Otro : DevExpress.XtraReports.UI.XtraReport
	{
		private IxveliaProductsXml.Products.Item product;
		private BillCollectResult collectResult;

		public BillingReceipt_Otro(IxveliaProductsXml.Products.Item product, BillCollectResult collectResult)
		{
			if (product == null) throw new ArgumentNullException("product");
			if (collectResult == null) throw new ArgumentNullException("collectResult");

			InitializeComponent();

			this.product = product;
			this.collectResult = collectResult;

			// A negative margin setting is clamped to 0, and the scale percentage has a floor of
			// 50, so a setting of 30 gives 0.5 and 120 gives 1.2.
			Margins.Left = Math.Max(COMMON.TopupPrinterMargin, 0);
			PrintingSystem.Document.ScaleFactor = Math.Max(COMMON.TopupPrinterScaleFactor, 50)/ 100f;
			PrinterName = COMMON.TopupPrinter;
		}
		
		private void Report_BeforePrint(object sender, PrintEventArgs e)
		{
			StoreNameLabel.Text = COMMON.TerminalType;
			string Store_Address1 = String.IsNullOrEmpty(COMMON.Store_Address1) ? null : COMMON.Store_Address1;
			string Store_Address2 = String.IsNullOrEmpty(COMMON.Store_Address2) ? null : COMMON.Store_Address2;
			string City_Descr = String.IsNullOrEmpty(COMMON.City_Descr) ? null : COMMON.City_Descr;
			string Store_Telephone1 = String.IsNullOrEmpty(COMMON.Store_Telephone1) ? null : COMMON.Store_Telephone1;
			string Store_Telephone2 = String.IsNullOrEmpty(COMMON.Store_Telephone2) ? null : COMMON.Store_Telephone2;

			// The address shows the first non-empty of the two address settings, plus the city if
			// present. The phone goes on a second line only when TopupPhoneInReceipt is set,
			// falling back to "-" if neither phone is set.
			if ((Store_Address1 == null) && (Store_Address2 == null))
			{
				StoreDetailsLabel.Text = "";
			}
			else
			{
				StoreDetailsLabel.Text = (Store_Address1 ?? Store_Address2) + (City_Descr != null ? " - " + City_Descr : "") +
					(COMMON.TopupPhoneInReceipt ? "\r\n" + "ΤΗΛ. " + (Store_Telephone1 ?? Store_Telephone2 ?? "-") : "");
			}
			ProviderLabel.Text = product.Name.ToUpper();
			SupplyNumberLiteral.Text = product.SupplyNumberLiteral_Upper;
			SupplyNumberLabel.Text = collectResult.SupplyNumber;
			ScanValueLabel.Text = collectResult.ScanValue.ToString(COMMON.FormatCurrencySales);
			ScanFeeLabel.Text = collectResult.ScanFee.ToString(COMMON.FormatCurrencySales);
			ScanFeeTaxLabel.Text = collectResult.ScanFeeTax.ToString(COMMON.FormatCurrencySales);
			// Hiding the tax row moves the total row up by the row height (40 units) and shrinks
			// the panel by the same amount. The helper then shifts the controls below the panel up
			// so no gap remains.
			if (collectResult.ScanFeeTax == 0)
			{
				ScanFeeTaxLiteral.Visible = false;
				ScanFeeTaxLabel.Visible = false;
				PaidTotalLiteral.TopF -= ScanFeeTaxLiteral.HeightF;
				PaidTotalLabel.TopF -= ScanFeeTaxLiteral.HeightF;
				NumbersPanel.HeightF -= ScanFeeTaxLiteral.HeightF;
				IxveliaUI.MoveUpControlsBelowControl(NumbersPanel, ScanFeeTaxLiteral.HeightF);
			}
			PaidTotalLabel.Text = collectResult.PaidTotal.ToString(COMMON.FormatCurrencySales);
			DateTime now = DateTime.Now;
			// An empty date or time falls back to the local clock; a fallback time gets the suffix
			// " (L)".
			DateLabel.Text = Utils.NullIfEmpty(collectResult.Date) ?? now.ToString("dd/MM/yyyy");
			TimeLabel.Text = Utils.NullIfEmpty(collectResult.Time) ?? now.ToString("HH:mm:ss") + " (L)";
			// int.MinValue marks a missing id; other ids are zero-padded to 11 characters, so 4521
			// becomes "00000004521".
			TranIdLabel.Text = collectResult.TransactionId == int.MinValue ? "Unknown" : collectResult.TransactionId.ToString().PadLeft(11, '0');
		}
	}
}
