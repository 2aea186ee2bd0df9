/*
 * Pass-through calls from the terminal to IxveliaRetailDAL_Remote for topups, reversals, bill
 * validation and collection, shipment actions, reports and callback events. Each call mostly
 * forwards its arguments and returns or outputs what the remote layer gives back. Bill collection
 * and shipment calls carry result objects, and a validation result is handed back in when
 * collecting. Two instance methods copy registry values into IxveliaRetailSettings, which the
 * printing helpers then read.
 */
using System;
using System.Globalization;

using IxveliaRetail_DAL_Remote;
using IxveliaRetail_Common;

namespace RaldaNex
{
    /// <summary>
    /// Facade over IxveliaRetailDAL_Remote. Static members are called on the type; report and
    /// settings members are instance members, reached through RaldaNex.InstancePOS.
    /// </summary>
    public class BusinessLayerPOS
    {
        //Topup Purchase
        public static void TopupPurchase(int TopupProductId, string ClientRequestId, out IxveliaRetailTopup aIxveliaRetailTopup)
        {
            // aIxveliaRetailTopup is whatever the remote call assigns; this layer adds no checks
            // of its own.
            IxveliaRetailDAL_Remote.TopupPurchase(TopupProductId, ClientRequestId, out aIxveliaRetailTopup);
        }   //TopupPurchase

        /// <summary>
        /// The purchase goes through the same remote call as TopupPurchase. localTransactionId is
        /// set to Guid.Empty before that call, and ProductId is not passed on.
        /// </summary>
        public static void TopupPurchaseAndLog(int TopupProductId, string ClientRequestId, out IxveliaRetailTopup aIxveliaRetailTopup, Guid ProductId, out Guid localTransactionId)
        {
            localTransactionId = Guid.Empty;
            IxveliaRetailDAL_Remote.TopupPurchase(TopupProductId, ClientRequestId, out aIxveliaRetailTopup);
        }   //TopupPurchaseAndLog

        //Topup Reversal - Extention
        public static void TopupReversal(int ProductId, string ClientRequestId, DateTime ReversalDate, out int TopupErrorCode, out string TopupErrorMessage)
        {
            // Errors come back through TopupErrorCode and TopupErrorMessage, and the caller has to
            // inspect them.
            IxveliaRetailDAL_Remote.TopupReversal(ProductId, ClientRequestId, ReversalDate, out TopupErrorCode, out TopupErrorMessage);
        }   //TopupReversal

        public static void SafeLogErrorToDB(Exception exception)
        {
        }   //SafeLogErrorToDB

        public static BillValidateResult BillValidateEx1(int billerId, string barcode1, string barcode2, string paymentCode,
                                                         decimal paymentAmount, DateTime expirationDate,
                                                         string customerName, string customerPhone)
        {
            // Ex1 takes no operator. Ex3 sends the same fields with operatorId first.
            return IxveliaRetailDAL_Remote.CallBillValidateEx1(billerId, barcode1, barcode2, paymentCode, paymentAmount, expirationDate, customerName, customerPhone);
        }

        public static BillValidateResult BillValidateEx3(int operatorId, int billerId, string barcode1, string barcode2, string paymentCode,
                                                         decimal paymentAmount, DateTime expirationDate,
                                                         string customerName, string customerPhone)
        {
            return IxveliaRetailDAL_Remote.CallBillValidateEx3(operatorId, billerId, barcode1, barcode2, paymentCode, paymentAmount, expirationDate, customerName, customerPhone);
        }

        public static BillCollectResult BillCollectEx1(int billerId, string barcode1, string barcode2, string paymentCode,
                                                       decimal paymentAmount, DateTime expirationDate,
                                                       string customerName, string customerPhone,
                                                       BillValidateResult validateResult)
        {
            // The collect call receives the BillValidateResult along with the payment fields, so a
            // validation result must exist before collecting.
            return IxveliaRetailDAL_Remote.CallBillCollectEx1(billerId, barcode1, barcode2, paymentCode, paymentAmount, expirationDate, customerName, customerPhone, validateResult);
        }

        public static BillCollectResult BillCollectEx4(int billerId, string barcode1, string barcode2, string paymentCode,
                                                       decimal paymentAmount, DateTime expirationDate,
                                                       string customerName, string customerPhone,
                                                       string pname, string pphone,
                                                       BillValidateResult validateResult)
        {
            // The expiration date is sent as text in one fixed form, whatever the machine's
            // regional settings.
            return IxveliaRetailDAL_Remote.CallBillCollectEx4(billerId, barcode1, barcode2, paymentCode, paymentAmount, expirationDate.ToString("d/M/yyyy HH:mm:ss", CultureInfo.InvariantCulture), customerName, customerPhone, pname, pphone, validateResult);
        }

        public static BillCollectResult BillCollectEx5(int operatorId, int billerId, string barcode1, string barcode2, string paymentCode,
                                                       decimal paymentAmount, DateTime expirationDate,
                                                       string customerName, string customerPhone,
                                                       string pname, string pphone,
                                                       BillValidateResult validateResult)
        {
            // The date travels as text in the same fixed form here too. operatorId goes first,
            // as in BillValidateEx3.
            return IxveliaRetailDAL_Remote.CallBillCollectEx5(operatorId, billerId, barcode1, barcode2, paymentCode, paymentAmount, expirationDate.ToString("d/M/yyyy HH:mm:ss", CultureInfo.InvariantCulture), customerName, customerPhone, pname, pphone, validateResult);
        }

        public static bool TopupTest()
        {
            // The info line below is written whenever the remote call returns, whether it returned
            // true or false. An exception skips it and goes to the caller.
            bool b = IxveliaRetailDAL_Remote.TopupTest();
            PeldeTra.Logger.Info("TopupTest success");
            return b;
        }

        /// <summary>
        /// The report methods are instance members that return the remote layer's string unchanged.
        /// The weekly and settlement variants also forward the CurrentWeek flag.
        /// </summary>
        public string TopupDailyReport(DateTime aDate)
        {
            return IxveliaRetailDAL_Remote.TopupDailyReport(aDate);
        }

        public string TopupSupervisorDailyReport(DateTime aDate)
        {
            return IxveliaRetailDAL_Remote.TopupSupervisorDailyReport(aDate);
        }

        public string TopupDailyDetailReport(DateTime aDate)
        {
            return IxveliaRetailDAL_Remote.TopupDailyDetailReport(aDate);
        }

        public string TopupWeeklyReport(DateTime aDate, bool CurrentWeek)
        {
            return IxveliaRetailDAL_Remote.TopupWeeklyReport(aDate, CurrentWeek);
        }

        public string TopupWeeklySupervisorReport(DateTime aDate, bool CurrentWeek)
        {
            return IxveliaRetailDAL_Remote.TopupWeeklySupervisorReport(aDate, CurrentWeek);
        }

        public string TopupSettlementReport(DateTime aDate, bool CurrentWeek)
        {
            return IxveliaRetailDAL_Remote.TopupSettlementReport(aDate, CurrentWeek);
        }

        public string TopupDailyReportBilling(DateTime aDate)
        {
            return IxveliaRetailDAL_Remote.TopupDailyReportBilling(aDate);
        }

        public string TopupDailyDetailReportBilling(DateTime aDate)
        {
            return IxveliaRetailDAL_Remote.TopupDailyDetailReportBilling(aDate);
        }

        public string BillingSettlementReport(DateTime aDate, bool CurrentWeek)
        {
            return IxveliaRetailDAL_Remote.BillingSettlementReport(aDate, CurrentWeek);
        }

        /// <summary>
        /// The result is reported through IxveliaACSResult. Nothing here throws on a failed
        /// result.
        /// </summary>
        public static void ACSNewShipment(string ShipmentType, out IxveliaRetailACSResult IxveliaACSResult)
        {
            // A new shipment is identified only by its type. Activate, cancel and destroy act on
            // an existing POD.
            IxveliaRetailDAL_Remote.ACSNewShipment(ShipmentType, out IxveliaACSResult);
        }

        public static void ACSActivateShipmentEx1(int ProductId, string POD, out IxveliaRetailACSResult IxveliaACSResult)
        {
            IxveliaRetailDAL_Remote.ACSActivateShipmentEx1(ProductId, POD, out IxveliaACSResult);
        }

        public static void ACSCancelShipment(string POD, out IxveliaRetailACSResult IxveliaACSResult)
        {
            IxveliaRetailDAL_Remote.ACSCancelShipment(POD, out IxveliaACSResult);
        }

        public static void ACSDestroyShipment(string POD, out IxveliaRetailACSResult IxveliaACSResult)
        {
            IxveliaRetailDAL_Remote.ACSDestroyShipment(POD, out IxveliaACSResult);
        }

        public static string ACSGetShipment(string ShipmentStatus, string fromDate, string toDate, out IxveliaRetailACSResult IxveliaACSResult)
        {
            // The date range is passed as strings in whatever form the caller supplies, and the
            // shipment data comes back as a string.
            return IxveliaRetailDAL_Remote.ACSGetShipment(ShipmentStatus, fromDate, toDate, out IxveliaACSResult);
        }

        public static bool SetCurrentApplicationVersion(string ApplicationName, string Version, string VersionDate, string Comment)
        {
            return IxveliaRetailDAL_Remote.SetCurrentApplicationVersion(ApplicationName, Version, VersionDate, Comment);
        }   //SetCurrentApplicationVersion

        public static void InsertCallbackEvent(string Comment, out int ErrorCode, out string Message)
        {
            // ErrorCode and Message are filled by the remote layer. Nothing here throws on a
            // non-zero code.
            IxveliaRetailDAL_Remote.InsertCallbackEvent(Comment, out ErrorCode, out Message);
        }   //InsertCallbackEvent

        public static void InsertCardForCheck(string CardSerial, out int ErrorCode, out string Message)
        {
            IxveliaRetailDAL_Remote.InsertCardForCheck(CardSerial, out ErrorCode, out Message);
        }   //InsertCardForCheck


        /// <summary>
        /// Copies printer and receipt options from the registry into the static
        /// IxveliaRetailSettings. It must run before printing receipts, or the settings keep their
        /// previous values.
        /// </summary>
        public void LoadTerminalSettings()
        {
            // Printer name, margin and scale factor are copied here, and TestPrinter_Safe and the
            // receipt printing path take them from IxveliaRetailSettings.
            IxveliaRetailSettings.TopupPrinter = PeldeTra.RegistrySettings.TopupPrinter;
            IxveliaRetailSettings.TopupPrinterMargin = PeldeTra.RegistrySettings.TopupPrinterMargin;
            IxveliaRetailSettings.TopupPrinterScaleFactor = PeldeTra.RegistrySettings.TopupPrinterScaleFactor;
            IxveliaRetailSettings.Terminal_BarcodeScanner_Supported = PeldeTra.RegistrySettings.BarcodeScanner_Supported;
            IxveliaRetailSettings.TopupSecondReceipt = PeldeTra.RegistrySettings.TopupSecondReceipt;
            IxveliaRetailSettings.TopupPhoneInReceipt = PeldeTra.RegistrySettings.TopupPhoneInReceipt;
        }   //LoadTerminalSettings

        public void LoadTerminalUserSettings()
        {
            // Per-user look-and-feel values are loaded separately from the terminal-wide printer
            // and scanner options above.
            IxveliaRetailSettings.Preferences_LookAndFeelSkinName = PeldeTra.RegistrySettings.LookAndFeelSkinName;
            IxveliaRetailSettings.Preferences_RememberWindowsState = PeldeTra.RegistrySettings.RememberWindowsState;
        }   //LoadTerminalUserSettings

    }   //BusinessLayerPOS
}
