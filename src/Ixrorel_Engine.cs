/*
 * Takes the operator through a top-up payment for a product and prints its receipt, using modal
 * forms shown over the caller's form. The full path runs data entry, then confirmation, then a
 * remote payment call, then receipt printing with an operator-driven retry loop and an optional
 * second copy. The cash-in path skips confirmation and the remote call and prints straight from
 * the data-entry result. The two-argument overload picks a path by the product's TopupId and drops
 * the success flag.
 */
using System;
using System.Windows.Forms;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using IxveliaProductsXml;
using static IxveliaProductsXml.Products;

namespace PeldeTra
{
	public static class Ixrorel_Engine
	{
		/// <summary>
		/// Runs data entry, confirmation, the remote payment with reversal, then receipt printing;
		/// every return before the payment commits leaves success false.
		/// </summary>
		public static void ProcessPayment(
			IxveliaProductsXml.Products.Item product,
			Form parentForm,
			out bool success
		)
		{
			if (product == null)
				throw new ArgumentNullException("product");

			// Success starts false so that a cancelled dialog or a failed payment returns failure;
			// it turns true only once the remote call has returned.
			success = false;

			var dataEntryForm = new IxrorelCash_DataEntry();

			var dialogResult = IxveliaUI.ShowDialog(dataEntryForm, parentForm);

			if (dialogResult != DialogResult.OK)
				return;

			// This selection feeds the confirmation form and, later, the merchant info printed on
			// the receipt.
			var c2cResult = dataEntryForm.c2cSelectedResult;

			Application.DoEvents();

			var confirmationForm = new IxrorelCash_Confirmation();
			// The payment lambda reads amount, merchant, external data and beneficiary fields from
			// confirmationForm.OktoResult, so whatever that form holds on OK is what gets sent.
			confirmationForm.OktoResult = c2cResult;

			dialogResult = IxveliaUI.ShowDialog(confirmationForm, parentForm);

			if (dialogResult != DialogResult.OK)
				return;

			Cursor.Current = Cursors.WaitCursor;

			// The id is fetched once and passed both to the wrapper and, as a string, into the
			// remote call, so both refer to the same request.
			var requestId = RegistrySettings.GetNextRequestId();

			Cash2CodeOnlineResult result;
			try
			{
				// The wrapper gets an operation name, the request id, the product's TopupId, the
				// delegate that makes the call, and a formatter for the result.
				result = Execution.RemoteCall_WithReversal_Hosts<Cash2CodeOnlineResult>(
					"Cash2CodeEx1",
					requestId,
					product.TopupId,
					() =>
					{
						Cash2CodeOnlineResult innerResult;
						IxveliaRetailDAL_Remote.Cash2CodeEx1(
							dataEntryForm.test,
							confirmationForm.OktoResult.totalAmount,
							confirmationForm.OktoResult.merchantId,
							confirmationForm.OktoResult.other.extSysData,
							requestId.ToString(),
							confirmationForm.OktoResult.benInfo.firstName,
							confirmationForm.OktoResult.benInfo.lastName,
							confirmationForm.OktoResult.benInfo.iDExpire,
							confirmationForm.OktoResult.benInfo.iDType,
							confirmationForm.OktoResult.benInfo.iDNumber,
							out innerResult
						);
						return innerResult;
					},
					Cash2CodeOnlineResult.InstanceToString
				);
				Cursor.Current = Cursors.Default;
			}
			catch (TopupException exp)
			{
				// The cursor is reset in each branch because there is no finally; TopupException
				// is caught first so its ErrorCode is shown with a support button.
				Cursor.Current = Cursors.Default;
				MessageBoxEx.ShowExclamation_WithSupportButton(parentForm,
					"Σφάλμα κατά την πληρωμή IxrorelCash."
					+ "\n\nΜήνυμα: "
					+ exp.Message
					+ "\nΚωδικός μηνύματος: "
					+ exp.ErrorCode,
					"IxrorelCash - ERROR"
				);
				return;
			}
			catch (Exception exp)
			{
				Cursor.Current = Cursors.Default;
				MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή IxrorelCash.", exp);
				return;
			}

			// Success is set before printing, so a receipt failure after this point does not
			// report the payment as failed.
			success = true;

			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();

			// When top-up printing is disabled, the method returns with success already true.
			if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled())
				return;

			var retryPrint = false;
			do
			{
				// Clearing the flag at the start of each pass ends the loop after a successful
				// print or a No answer.
				retryPrint = false;

				try
				{
					var receipt = new IxrorelCash_Receipt(product, dataEntryForm.c2cSelectedResult.other.merchantInfo, result);

					IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);
				}
				catch (Exception exp)
				{
					Logger.Error(exp);

					// The template is trimmed, then $ERROR$ is replaced with the exception type
					// and message, e.g. "IOException: Printer offline".
					var msg = "\r\n            There was a problem issuing the receipt.\r\n            \r\n            $ERROR$\r\n            \r\n            The purchase is already commited on Ixvelia Servers.\r\n            \r\n            Would you like trying to print the receipt again;\r\n                                "
						.Trim().Replace("$ERROR$", $"{exp.GetType().Name}: {exp.Message}");

					var printAgainDialogResult =
						MessageDialog.Show(parentForm, msg, "IxrorelCash - ERROR", MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);

					if (printAgainDialogResult == DialogResult.Yes)
					{
						Application.DoEvents();
						// A short pause after pumping messages before the next print attempt.
						System.Threading.Thread.Sleep(100);
						retryPrint = true;
					}
				}
			} while (retryPrint);

			// A second copy needs both the setting and a Yes from the operator, and it is printed
			// with SecondReceipt set.
			if (IxveliaRetailSettings.TopupSecondReceipt)
			{
				Application.DoEvents();

				var dialogResultSecondReceipt = MessageDialog.Show(
					parentForm,
					"Would you like a second receipt?",
					"RECEIPT PRINT IxrorelCash",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question
				);

				if (dialogResultSecondReceipt == DialogResult.Yes)
				{
					Application.DoEvents();

					// No retry loop; a failure printing the second receipt is logged and shown, since
					// the payment has gone through.
					IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(new IxrorelCash_Receipt
						(product, dataEntryForm.c2cSelectedResult.other.merchantInfo, result) { SecondReceipt = true });
				}
			}

		}

		/// <summary>
		/// Cash-in variant: the data-entry form is built with the product's TopupId and its result
		/// is used directly, with no confirmation form and no remote call here, then printing
		/// follows the same retry and second-copy steps.
		/// </summary>
		public static void ProcessPaymentCashin(
			IxveliaProductsXml.Products.Item product,
			Form parentForm,
			out bool success
		)
		{
			if (product == null)
				throw new ArgumentNullException("product");

			success = false;

			var dataEntryForm = new OktoCash_DataEntry(product.TopupId);

			var dialogResult = IxveliaUI.ShowDialog(dataEntryForm, parentForm);

			if (dialogResult != DialogResult.OK)
				return;

			var onlineResult = dataEntryForm.c2cSelectedResult;

			// Success becomes true as soon as data entry returns OK, before any printing.
			success = true;

			Application.DoEvents();

			Cursor.Current = Cursors.WaitCursor;

			Application.DoEvents();

			if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled())
				return;

			var retryPrint = false;
			do
			{
				retryPrint = false;

				try
				{
					// This receipt is built from the product and the data-entry result only, with
					// no separate merchant info.
					var receipt = new IxrorelCash_Receipt(product, onlineResult);

					IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);
				}
				catch (Exception exp)
				{
					Logger.Error(exp);

					var msg = "\r\n            There was a problem issuing the receipt.\r\n            \r\n            $ERROR$\r\n            \r\n            The purchase is already commited on Ixvelia Servers.\r\n            \r\n            Would you like trying to print the receipt again;\r\n                                "
						.Trim().Replace("$ERROR$", $"{exp.GetType().Name}: {exp.Message}");

					var printAgainDialogResult =
						MessageDialog.Show(parentForm, msg, "IxrorelCash - ERROR", MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);

					if (printAgainDialogResult == DialogResult.Yes)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);
						retryPrint = true;
					}
				}
			} while (retryPrint);

			if (IxveliaRetailSettings.TopupSecondReceipt)
			{
				Application.DoEvents();

				var dialogResultSecondReceipt = MessageDialog.Show(
					parentForm,
					"Would you like a second receipt?",
					"RECEIPT PRINT IxrorelCash",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question
				);

				if (dialogResultSecondReceipt == DialogResult.Yes)
				{
					Application.DoEvents();

					// Unlike the first receipt, the second copy is not retried.
					IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(new IxrorelCash_Receipt(product, onlineResult) { SecondReceipt = true });
				}
			}

		}

		public static void ProcessPayment(
			IxveliaProductsXml.Products.Item product,
			Form parentForm
		)
		{
			bool success;

			// Products with TopupId 474 or 476 take the cash-in path, and any other id takes the
			// full payment path.
			if (product.TopupId == 474 || product.TopupId == 476)
				ProcessPaymentCashin(product, parentForm, out success);
			else
				ProcessPayment(product, parentForm, out success);
		}

	}
}
