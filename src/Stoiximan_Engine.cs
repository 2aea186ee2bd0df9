/*
 * Runs the point-of-sale flow for a StoiximanCash payment: a data-entry dialog and then a
 * confirmation dialog, a remote Cash2Code call, and finally receipt printing with retry and an
 * optional second copy. A dispatching overload picks either that full flow or a cash-in flow,
 * based on the product's TopupId. The cash-in flow skips the confirmation and the remote call, and
 * prints from the data-entry result alone. In both flows, cancelling a dialog returns with success
 * false, and a receipt failure never changes success.
 */
using DevExpress.XtraReports.UI;
using log4net;
using PeldeTra;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace PeldeTra
{
	public static class Stoiximan_Engine
	{
		public static void ProcessPayment(IxveliaProductsXml.Products.Item product, Form parentForm, out Boolean success)
		{
			if (product == null) throw new ArgumentNullException("product");

			// Starting false means every early return (a cancelled dialog or a failed remote call)
			// reports failure.
			success = false;


			#region Data Entry
			var dataEntryForm = new StoiximanCash_DataEntry();
			var dialogResult = IxveliaUI.ShowDialog(dataEntryForm, parentForm);

			if (dialogResult != DialogResult.OK) return;

			var c2cSelectedResult = dataEntryForm.c2cSelectedResult;
			#endregion

			// Pumps pending window messages so the screen repaints after the first dialog closes
			// and before the next one opens.
			Application.DoEvents();


			#region Confirmation
			var confirmationForm = new StoiximanCash_Confirmation();
			// The remote call below reads every payment field from confirmationForm.OktoResult, so
			// whatever that property holds when the call runs is what gets sent.
			confirmationForm.OktoResult = c2cSelectedResult;

			dialogResult = IxveliaUI.ShowDialog(confirmationForm, parentForm);

			if (dialogResult != DialogResult.OK) return;
			#endregion

			// Each exit from the execution region below resets the cursor to default.
			Cursor.Current = Cursors.WaitCursor;


			#region Execution
			// The same request id goes to the wrapper and, as a string, into Cash2Code, so both
			// sides of the call share one identifier.
			Int32 requestId = RegistrySettings.GetNextRequestId();


			IxveliaRetail_Common.Cash2CodeOnlineResult result = null;

			try
			{
				// The wrapper receives the operation name, request id, TopupId, the lambda doing
				// the call, and a formatter for the result; any exception it lets through lands in
				// the catches below.
				result = Execution.RemoteCall_WithReversal_Hosts<IxveliaRetail_Common.Cash2CodeOnlineResult>("Cash2Code", requestId, product.TopupId, 
					() =>
					{
						IxveliaRetail_Common.Cash2CodeOnlineResult callResult;
						IxveliaRetail_DAL_Remote.IxveliaRetailDAL_Remote.Cash2Code(dataEntryForm.test, confirmationForm.OktoResult.totalAmount, confirmationForm.OktoResult.merchantId, confirmationForm.OktoResult.other.extSysData,
																				requestId.ToString(), confirmationForm.OktoResult.benInfo.firstName, confirmationForm.OktoResult.benInfo.lastName,
																				confirmationForm.OktoResult.benInfo.iDExpire, confirmationForm.OktoResult.benInfo.iDType, confirmationForm.OktoResult.benInfo.iDNumber, out callResult);
						return callResult;
					},
					IxveliaRetail_Common.Cash2CodeOnlineResult.InstanceToString);

				Cursor.Current = Cursors.Default;
				// Success is set only once the remote call has returned without throwing.
				success = true;
			}
			catch (TopupException exc)
			{
				// TopupException is caught before the general handler so its ErrorCode appears
				// next to the message in a dialog with a support button.
				Cursor.Current = Cursors.Default;
				MessageBoxEx.ShowExclamation_WithSupportButton(parentForm, "Σφάλμα κατά την πληρωμή StoiximanCash.\n\nΜήνυμα: " + exc.Message + "\nΚωδικός μηνύματος: " + exc.ErrorCode, "StoiximanCash - ERROR");
				return;
			}
			catch (Exception exc)
			{
				Cursor.Current = Cursors.Default;
				// Any other exception gets a generic error dialog, and success stays false.
				MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή StoiximanCash.", exc);
				return;
			}
			#endregion


			Cursor.Current = Cursors.WaitCursor;

			Application.DoEvents();


			#region Receipt Print
			// With printing disabled, the method returns here with success already true.
			if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled()) return;

			// Repeats until printing succeeds or the user answers No; either way success stays
			// true because the payment has already gone through.
			while (true)
			{

				try
				{
					// The receipt is rebuilt on every attempt from the product, the merchant info
					// from data entry, and the remote result.
					var receipt = new StoiximanCash_Receipt(product, 
															dataEntryForm.c2cSelectedResult.other.merchantInfo, 
															result);

					IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);

					break;
				}
				catch (Exception exc)
				{
					Logger.Error(exc);

					// The verbatim text is trimmed, then $ERROR$ is replaced with the exception
					// type name and message, for example "IOException: device not ready".
					var msg = @"
            There was a problem issuing the receipt.
            
            $ERROR$
            
            The purchase is already commited on Ixvelia Servers.
            
            Would you like trying to print the receipt again;
                                ".Trim().Replace("$ERROR$", exc.GetType().Name + ": " + exc.Message);

					var dialogResult1 = MessageDialog.Show(parentForm, msg, "StoiximanCash - ERROR", MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);

					if (dialogResult1 == DialogResult.Yes)
					{
						Application.DoEvents();
						// On Yes, messages are pumped and there is a 100 ms pause before the next
						// attempt.
						Thread.Sleep(100);
					}

					else
					{
						break;
					}
				}
			}


			// A second copy is offered only when this setting is on, and it is built as a fresh
			// receipt flagged SecondReceipt.
			if (IxveliaRetail_Common.IxveliaRetailSettings.TopupSecondReceipt)
			{
				Application.DoEvents();

				var dialogResult1 = MessageDialog.Show(parentForm, "Would you like a second receipt?", "RECEIPT PRINT StoiximanCash", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dialogResult1 == DialogResult.Yes)
				{
					Application.DoEvents();

					// The second copy has no retry loop; an exception here is logged and shown,
					// since the sale has committed.
					IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(
						new StoiximanCash_Receipt(product, dataEntryForm.c2cSelectedResult.other.merchantInfo, result) { SecondReceipt = true });
				}
			}
			#endregion
		}


		public static void ProcessPaymentCashin(IxveliaProductsXml.Products.Item product, Form parentForm, out Boolean success)
		{
			if (product == null) throw new ArgumentNullException("product");

			success = false;


			#region Data Entry
			// The data-entry form receives the product's TopupId.
			var dataEntryForm = new OktoCash_DataEntry(product.TopupId);
			var dialogResult = IxveliaUI.ShowDialog(dataEntryForm, parentForm);

			if (dialogResult != DialogResult.OK) return;

			var c2cSelectedResult = dataEntryForm.c2cSelectedResult;
			// Success is set as soon as data entry is accepted, since this path makes no remote
			// call.
			success = true;
			#endregion

			Application.DoEvents();

			Cursor.Current = Cursors.WaitCursor;

			Application.DoEvents();


			#region Receipt Print
			if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled()) return;

			while (true)
			{

				try
				{
					// Built from the product and the data-entry result only, unlike the two-source
					// receipt in the full flow.
					var receipt = new StoiximanCash_Receipt(product,
															c2cSelectedResult);

					IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);

					break;
				}
				catch (Exception exc)
				{
					Logger.Error(exc);

					var msg = @"
            There was a problem issuing the receipt.
            
            $ERROR$
            
            The purchase is already commited on Ixvelia Servers.
            
            Would you like trying to print the receipt again;
                                ".Trim().Replace("$ERROR$", exc.GetType().Name + ": " + exc.Message);

					var dialogResult1 = MessageDialog.Show(parentForm, msg, "StoiximanCash - ERROR", MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);

					if (dialogResult1 == DialogResult.Yes)
					{
						Application.DoEvents();
						Thread.Sleep(100);
					}

					else
					{
						break;
					}
				}
			}


			if (IxveliaRetail_Common.IxveliaRetailSettings.TopupSecondReceipt)
			{
				Application.DoEvents();

				var dialogResult1 = MessageDialog.Show(parentForm, "Would you like a second receipt?", "RECEIPT PRINT StoiximanCash", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dialogResult1 == DialogResult.Yes)
				{
					Application.DoEvents();

					IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(
						new StoiximanCash_Receipt(product, c2cSelectedResult) { SecondReceipt = true });
				}
			}
			#endregion
		}


		public static void ProcessPayment(IxveliaProductsXml.Products.Item product, Form parentForm)
		{
			Boolean success;

			// TopupId 474 or 476 goes to the cash-in flow, and any other value goes to the full
			// flow; the success flag is discarded in both cases.
			if (product.TopupId == 474 || product.TopupId == 476)
				ProcessPaymentCashin(product, parentForm, out success);

			else
				ProcessPayment(product, parentForm, out success);
		}
	}
}
