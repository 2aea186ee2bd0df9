/*
 * Sells a top-up product through a remote call, prints its receipt and then updates the stored
 * weekly-limit usage. ProcessTopupProduct may first swap the product for the matching item in a
 * newer catalog, then runs the purchase inside Execution.RemoteCall_WithReversal_Topup. On success
 * it calls PrintTopup and then ProcessLimits. The limit step reads the last percentage stored in
 * RegistrySettings to decide whether a new 80% or 90% warning has been crossed.
 */
using System;
using System.Windows.Forms;
using IxveliaRetail_Common;

namespace PeldeTra
{
  public static class TopupEngine
  {
    public static void ProcessTopupProduct(IxveliaProductsXml.Products.Item product, System.Windows.Forms.Form parentForm, out bool purchaseSuccess, out System.Guid localTransactionId)
    {
      localTransactionId = Guid.Empty;
      purchaseSuccess = false;

      // The swap happens only when a newer catalog is loaded and the app is not restricted to its
      // own resources.
      if (IxveliaProductsXml.Products.NewVersion != null && !RegistrySettings.ProductsUseOnlyAppRecources)
      {
        IxveliaProductsXml.Products.Item newItem = IxveliaProductsXml.Products.NewVersion.GetItemByTopupId(product.TopupId);
        // The item must share the TopupId and have the same name ignoring case, so a reused id
        // with a different name keeps the original product.
        if (newItem != null && string.Equals(newItem.Name, product.Name, StringComparison.OrdinalIgnoreCase))
        {
          Logger.Info("Product #" + product.TopupId + " was replaced with new before confirmation and purchase");
          product = newItem;
        }
      }

      // One request id serves as both the "R"-prefixed reference and the numeric value passed to
      // the purchase call.
      int requestId = RegistrySettings.GetNextRequestId();
      // C# lambdas cannot capture out parameters, so the lambda writes this local and it is copied
      // to localTransactionId only after the call returns.
      Guid innerLocalTransactionId = Guid.Empty;
      IxveliaRetailTopup topupResult;
      try
      {
        topupResult = Execution.RemoteCall_WithReversal_Topup("TopupPurchase", "R" + requestId, requestId, product.TopupId, () =>
        {
          IxveliaRetailTopup result;
          // Only the logging path sets innerLocalTransactionId. Without TranLog, or with no
          // RetailProduct, the returned id stays Guid.Empty.
          if (IxveliaRetailSettings.Sale_TopUp_TranLog && product.RetailProduct != null)
          {
            RaldaNex.BusinessLayerPOS.TopupPurchaseAndLog(product.TopupId, requestId.ToString(), out result, product.RetailProduct.ProductId, out innerLocalTransactionId);
          }
          else
          {
            RaldaNex.BusinessLayerPOS.TopupPurchase(product.TopupId, requestId.ToString(), out result);
          }
          return result;
        });
        localTransactionId = innerLocalTransactionId;
      }
      catch (IxveliaRetail_DAL_Remote.TopupException ex)
      {
        // On either failure path, purchaseSuccess remains false and localTransactionId remains
        // Empty. Nothing is printed and no limit check runs.
        MessageBoxEx.ShowExclamation_WithSupportButton("Η πώληση του προϊόντος " + product.ButtonText + " απέτυχε.\n\nΜήνυμα: " + ex.Message + "\nΚωδικός μηνύματος: " + ex.ErrorCode, "ΑΠΟΤΥΧΙΑ ΠΩΛΗΣΗΣ ΠΡΟΪΟΝΤΟΣ");
        return;
      }
      catch (Exception ex)
      {
        MessageBoxEx.ShowAndLogError("Πρόβλημα κατά την πώληση του προϊόντος " + product.ButtonText + ".", "ΣΦΑΛΜΑ TOPUP", ex);
        return;
      }

      // Success is set before printing, so a print failure does not turn a completed purchase into
      // a failure.
      purchaseSuccess = true;
      PrintTopup(product, topupResult, parentForm);

      // Limit checks run after printing, whether it printed, failed or is disabled.
      try
      {
        ProcessLimits(topupResult);
      }
      catch (Exception ex)
      {
        Logger.Error("Topup.ProcessLimits failed", ex);
      }
    }

    /// <summary>
    /// This overload runs the same sale and discards both outputs.
    /// </summary>
    public static void ProcessTopupProduct(IxveliaProductsXml.Products.Item product, System.Windows.Forms.Form parentForm)
    {
      bool purchaseSuccess;
      Guid localTransactionId;
      ProcessTopupProduct(product, parentForm, out purchaseSuccess, out localTransactionId);
    }

    private static void PrintTopup(IxveliaProductsXml.Products.Item product, IxveliaRetailTopup ixveliaRetailTopup, Form parentForm)
    {
      // When printing is disabled, nothing is shown and no promo is registered.
      if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled())
        return;

      // The flag is kept outside the try, so a promo printed on the first copy is still registered
      // if a later step throws.
      bool promoDisplayed = false;
      try
      {
        TopupReceipt receipt = new TopupReceipt(product, ixveliaRetailTopup);
        IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);
        Logger.Info("Topup print success (#" + ixveliaRetailTopup.TopupTrnId + ", " +
                    (receipt.PromoDisplayed ? "promo #" + receipt.PromoIdDisplayed : "nopromo") + ", copy:1)");
        if (receipt.PromoDisplayed)
          promoDisplayed = true;

        if (IxveliaRetailSettings.TopupSecondReceipt)
        {
          DialogResult answer = MessageDialog.Show(parentForm, "Οι οδηγίες του προϊόντος Αερόχρονου στάλθηκαν στον εκτυπωτή.\n\nΘέλετε να εκτυπωθεί δεύτερη απόδειξη;", "ΕΚΤΥΠΩΣΗ ΟΔΗΓΙΩΝ ΑΕΡΟΧΡΟΝΟΥ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          // This lets queued window messages be processed after the dialog closes and before the
          // second copy is sent.
          Application.DoEvents();
          if (answer == DialogResult.Yes)
          {
            IxveliaRetail_Application.Receipt_PreviewOrPrint(new TopupReceipt(product, ixveliaRetailTopup) { SecondReceipt = true });
            Logger.Info("Topup print success (#" + ixveliaRetailTopup.TopupTrnId + ", copy:2)");
          }
        }
      }
      catch (Exception ex)
      {
        // After the error is logged, a second message shows the product description, formatted
        // PIN, serial and transaction id, so the sale can still be handed over without a receipt.
        MessageBoxEx.ShowAndLogError("Πρόβλημα κατά την εκτύπωση των οδηγιών του προϊόντος " + product.ButtonText + ".", "ΣΦΑΛΜΑ ΕΚΤΥΠΩΣΗΣ", ex);
        MessageBoxEx.ShowExclamation(
          "Λόγω του προβλήματος κατά την εκτύπωση του προϊόντος Αερόχρονου της Ixvelia\nπαρακαλούμε σημειώστε και παραδώστε στον Πελάτη σας τα παρακάτω στοιχεία:\n\nΠροϊόν Αερόχρονου της Ixvelia: " +
          ixveliaRetailTopup.TopupProductDescription +
          "\nΑριθμός (PIN): " + product.GetFormattedPin(ixveliaRetailTopup.TopupPin) +
          "\n\nΣε περίπτωση επικοινωνίας με το τμήμα εξυπηρέτησης (210-0000000), παρακαλούμε\nσημειώστε τα παρακάτω στοιχεία που αφορούν τη συναλλαγή:\n\nΣειριακός Αριθμός: " +
          ixveliaRetailTopup.TopupSerial +
          "\nΚωδικός Συναλλαγής: " + ixveliaRetailTopup.TopupTrnId,
          "ΟΔΗΓΙΕΣ ΑΕΡΟΧΡΟΝΟΥ");
      }

      if (promoDisplayed)
      {
        try
        {
          PromoRegistry.Add(ixveliaRetailTopup.TopupTrnId);
        }
        catch (Exception ex)
        {
          // A registration failure is only logged and does not affect the completed sale.
          Logger.Error("Topup.PromoRegistry.Add failed", ex);
        }
      }
    }

    private static void ProcessLimits(IxveliaRetailTopup topupResult)
    {
      // Uses the limit and running credit returned by the purchase result.
      ProcessLimits(topupResult.WeekLimit, topupResult.RunningCredit);
    }

    public static void ProcessLimits(decimal weekLimit, decimal runningCredit)
    {
      // A limit of 1 or less clears the stored percent. The next sale then sees previousPercent 0
      // and shows no warning.
      if (weekLimit <= 1m)
      {
        RegistrySettings.SalesWeekLimitPercent = 0m;
        return;
      }

      decimal previousPercent = RegistrySettings.SalesWeekLimitPercent;
      // The ratio is passed through Utils.Limit with bounds 0 and 100, then rounded to 4 places.
      // For example, credit 850 against a limit of 1000 gives 85.0000.
      decimal percent = Math.Round(Utils.Limit(runningCredit * 100m / weekLimit, 0m, 100m), 4);
      // In the same example the remaining amount is 150. A credit above the limit gives 0, never a
      // negative value.
      decimal remainingAmount = Math.Max(0m, weekLimit - runningCredit);
      RegistrySettings.SalesWeekLimitPercent = percent;

      // A stored zero means no earlier reading, so the first sale after a reset never warns. For
      // example, moving from 78 to 85 reports the 80 threshold.
      if (percent > previousPercent && previousPercent != 0m)
      {
        decimal threshold = 0m;
        // Only one threshold is shown per sale: a jump from 70 to 95 reports 80 only, and the 90
        // warning is not shown later, since the stored previous value (95) is already above 90.
        if (percent > 80m && previousPercent <= 80m)
          threshold = 80m;
        else if (percent > 90m && previousPercent <= 90m)
          threshold = 90m;

        if (threshold != 0m)
        {
          Logger.Info("About to display week limit warning (percent:" + threshold.ToString("0") + "%, remainingAmount:" + remainingAmount.ToString("c") + ")");
          MessageBoxEx.ShowExclamation(
            "Ενημέρωση:\r\n\r\nΜε την τελευταία συναλλαγή οι πωλήσεις σας ξεπέρασαν το " + threshold.ToString("0") +
            "% του πιστωτικού ορίου σας.\r\nΑπομένουν " + remainingAmount.ToString("c") +
            ".\r\n\r\nΠαρακαλούμε όπως προβείτε σε άμεση κατάθεση στην Τράπεζα προς αποφυγήν διακοπής\r\nτης λειτουργίας του τερματικού σας.",
            "ΕΝΗΜΕΡΩΣΗ ΓΙΑ ΤΟ ΠΙΣΤΩΤΙΚΟ ΟΡΙΟ", false, true);
        }
      }
    }
  }
}
