/*
 * Startup and support helpers for the retail terminal, kept as static members on one class. They
 * work out whether the terminal counts as activated, build the app-data and executable paths, and
 * record the installed version in the registry. They also set the web service endpoints and the
 * certificate check used for outgoing HTTPS calls. Test print and test topup buttons go through
 * here, as do receipt printing and the Freeware and print-disabled guards, and these show their
 * own message dialogs. Settings come from the static RegistrySettings and IxveliaRetailSettings,
 * so their values must be loaded before these methods are called.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Reflection;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Drawing.Printing;

using IxveliaRetail_Common;
using RaldaNex;
using DevExpress.XtraReports.UI;

namespace PeldeTra
{
    public static class IxveliaRetail_Application
    {
        #region Properties

        /// <summary>
        /// Only the local view is consulted: the registry activation flag, a recorded activation
        /// date, or the built-in serial list. No server is asked.
        /// </summary>
        public static bool IsTerminalActivated_AsFarAsClientKnows
        {
            get
            {
                // Either a true Activated flag or any ActivationDate other than DateTime.MinValue
                // is enough. The serial list is checked only when both are unset.
                if (RegistrySettings.Activated || RegistrySettings.ActivationDate != DateTime.MinValue)
                {
                    return true;
                }   //if
                else
                {
                    // The whole serial must match an entry, but letter case is ignored.
                    return Array.Exists<string>(GetKnownActivatedSerialNumbers(), item => string.Equals(item, IxveliaRetailSettings.LocalSerialNumber4, StringComparison.OrdinalIgnoreCase));
                }   //else
            }   //IsTerminalActivated_AsFarAsClientKnows
        }   //IsTerminalActivated_AsFarAsClientKnows

        /// <summary>
        /// Set once EnsureSslCertificateValidationOK has installed the callback, so later calls do
        /// not assign it again.
        /// </summary>
        private static bool SslCertificateValidationOK = false;

        /// <summary>
        /// A new array is built on every call. Entries are compared whole by
        /// IsTerminalActivated_AsFarAsClientKnows and are never split into parts.
        /// </summary>
        private static string[] GetKnownActivatedSerialNumbers()
        {
            return new string[]{
                "76421-OEM-0043007-08710-22937950-001D608DAD79",
                "76421-OEM-0043194-48824-3608860442-009005003692",
                "76421-OEM-0043491-30023-2296219869-001A4D907B78",
                "76421-OEM-0054327-22490-3604141778-001966845C96",
                "76421-OEM-0054856-04862-3290547233-0014851EB867",
                "76421-OEM-0054856-35635-426908017-000D614DF7DD",
                "76421-OEM-0059077-15501-55182154-0022686AF35E",
                "76421-OEM-0059876-88567-3296772280-001D7D1B1D76",
                "76421-OEM-0060924-72348-3913804103-009005003699",
                "76421-OEM-0060985-52190-2959257698-20CF30B1CB9C",
                "76421-OEM-0061993-70722-2801546751-00265E04DDE0",
                "76421-OEM-0066754-34779-3573077240-001D7DA786C7",
                "76421-OEM-0066754-34779-537443457-001CC0018F98",
                "76421-OEM-0070687-64757-2178253269-0013D397FEF1",
                "76421-OEM-0075295-92861-3426733119-6CF049969D41",
                "76422-640-0158464-23901-3108878669-00138FC795C0",
                "76422-640-8365391-23575-390126199-0002B39F4B8B",
                "76422-640-8365391-23818-2660877875-E0CB4ED3AC2F",
                "76422-640-8365391-23903-1720333381-0019666D44DE",
                "76422-640-8365391-23907-2955108031-000874F54902",
                "76422-649-6478953-23310-763450981-002564B5C361",
                "76422-OEM-0011903-07212-1991067545-0021976688EB",
                "76422-OEM-0012614-89561-3890210783-00044B027DA5",
                "76422-OEM-0014754-48911-3966299240-001D92850EB0",
                "76422-OEM-0027122-55447-928959819-001D600BFDC3",
                "76422-OEM-0027291-89691-4027985410-001917C00E53",
                "76422-OEM-0027397-28647-3112155519-001D7D44C5B3",
                "76422-OEM-0027577-52838-3689995248-001FD06B9EF6",
                "76422-OEM-0027813-67907-3776373014-001E8CA530BC",
                "76422-OEM-0028236-13036-3046028686-90E6BA534036",
                "76422-OEM-0028236-81274-1451024436-00E04DC5F6EC",
                "76422-OEM-0028416-08563-3161387370-E0CB4E2E8CFC",
                "76422-OEM-0028425-56545-884225203-001966BFC54D",
                "76422-OEM-0044015-14674-2974986578-8C89A533DFE3",
                "76422-OEM-0053562-61692-3705134295-001A4D2CDB94",
                "76422-OEM-0054921-72657-332469200-00252262B466",
                "76422-OEM-0061842-12463-655825931-00196676F40D",
                "76422-OEM-0065287-28483-3546665829-00163501E33B",
                "76422-OEM-0069015-27261-1051917460-0021851830C3",
                "76487-640-0000545-23292-2581806377-00161772D1CA",
                "76487-640-0820902-23171-3389639177-00138F6CCF9D",
                "76487-640-1457236-23134-7536755-00804828472A",
                "76487-640-1457236-23225-1008028204-001966454E6A",
                "76487-640-1457236-23407-1038944870-0024015F6FAE",
                "76487-640-1457236-23609-3831288297-00241DDCF188",
                "76487-640-5401173-23221-3490435083-000FB580679F",
                "76487-640-5536995-23198-1193494306-0022155F121C",
                "76487-640-5536995-23390-1352513238-001966FB3919",
                "76487-640-8365391-23273-247664322-001676B55BC1",
                "76487-640-8365391-23285-1796728343-001FD05CEDAD",
                "76487-640-8365391-23410-587473667-001D7DD88BA1",
                "76487-640-8365391-23926-2346097814-00160A08173B",
                "76487-640-8365391-23960-3787121082-0019664E6AA1",
                "76487-OEM-0011903-04035-3612464977-001A64931440",
                "76487-OEM-0050493-62404-2164097277-20CF309F08D9",
                "76487-OEM-0063066-85937-3825263616-001A70135D52",
                "76487-OEM-0064515-32341-2819598351-001485E1A896",
                "76487-OEM-0064657-91899-34341388-00191750BF9D",
                "89572-OEM-7332166-00021-2161308654-0016EABBE9EE",
                "89572-OEM-7332166-00152-3411944769-0013E81D8747",
                "89578-OEM-7318286-75074-665824134-001966792BF1",
                "89578-OEM-7332157-00061-1595001883-002556623DD8",
                "89578-OEM-7332157-00061-2128059347-00242CA3927D",
                "89578-OEM-7332157-00061-227216778-00216B2C7BF0",
                "89578-OEM-7332157-00061-3109619771-00216B2DD438",
                "89578-OEM-7332157-00061-928003919-00234E517B4B",
                "89578-OEM-7332157-00078-2884091279-E0CB4E70163D",
                "89578-OEM-7332157-00237-4195067041-0022FA4A20B6",
                "89580-014-0000025-71678-948713611-D02788156424",
                "89580-OEM-7347601-97946-1163426565-0015AF15E86A"
            };
        }   //GetKnownActivatedSerialNumbers

        #endregion

        #region app data and exe path

        /// <summary>
        /// Per-user roaming path in the form ApplicationData\Ixvelia\&lt;assembly name&gt;.
        /// Nothing is created on disk here.
        /// </summary>
        public static string GetApplicationDataPath()
        {
            // With an assembly named Foo this returns the roaming folder plus \Ixvelia\Foo.
            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            //Company level
            appDataPath = Path.Combine(appDataPath, "Ixvelia");

            //Application level
            appDataPath = Path.Combine(appDataPath, Assembly.GetExecutingAssembly().GetName().Name);

            return appDataPath;
        }   //GetApplicationDataPath

        public static string GetApplicationExecutionPath()
        {
            // Application.ExecutablePath is the full path of the .exe, so taking its directory
            // gives the folder the program runs from.
            return Path.GetDirectoryName(Application.ExecutablePath);
        }   //GetApplicationExecutionPath

        #endregion

        /// <summary>
        /// Version.ToString() gives all four parts here, major.minor.build.revision.
        /// </summary>
        public static string AssemblyVersion { get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); } } // e.g. 1.3.5.4

        public static string IxveliaRetailVersion => "Version " + AssemblyVersion + (
                           IxveliaRetailSettings.IsFreeware ? " (Freeware)" :
                           IxveliaRetailSettings.IsDemo ? " (Demo)" :
                           "");

        public static void ConfigureAfterLogin_IsDemoPromo()
        {
            ////fill this for a special Demo condition
            // IMPORTANT!!! ALWAYS follow this pattern.
            if (IxveliaRetailSettings.IsDemo &&
                string.Equals(RegistrySettings.DemoUsername, "Promo", StringComparison.CurrentCultureIgnoreCase))
            {
            }
        }   //ConfigureAfterLogin_IsDemoPromo

        //Remote Message Engine
        public static void Init_RemoteMessageEngine()
        {
            // Four static endpoints are assigned here. Calls those engines make before this method
            // runs do not use these URLs.
            RemoteMessageEngine.ServiceUrl = @"https://airtime-support.vendor.example:543/SupportService/NMessages.asmx";
            ProductsUpdateEngine.ServiceUrl = @"https://airtime-support.vendor.example:543/SupportService/PManager.asmx";
            CallbackEngine.ServiceUrl = @"https://ws.vendor.example:3388/PeldeTra.SupportService/Base.asmx";
            Logger.ServiceUrl = @"https://ws.vendor.example:3388/PeldeTra.SupportService/LManager.asmx";
        }   //Init_RemoteMessageEngine

        public static void RunTeamViewer()
        {
            // Freeware builds only show a message that support is not offered, and no process is
            // started.
            if (IxveliaRetailSettings.IsFreeware)
            {
                MessageDialog.Show("Η υπηρεσία της υποστήριξης δεν παρέχεται στη Freeware version της εφαρμογής.", "ΥΠΟΣΤΗΡΙΞΗ"
                                     , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }   //if
            else
            {
                // Application.StartupPath has no trailing separator, which is why the literal
                // starts with a backslash.
                string filetorun = Application.StartupPath + @"\Ixvelia_Support.exe";

                if (File.Exists(filetorun))
                {
                    Process.Start(filetorun);
                }   //if
                else
                {
                    // A missing support executable is reported in a dialog, not thrown.
                    MessageDialog.Show("Η εφαρμογή υποστήριξης Ixvelia_Support.exe δε βρέθηκε.", "ΣΦΑΛΜΑ"
                                         , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }   //else
            }   //else
        }   //RunTeamViewer

        public static void EnsureCurrentVersionInRegistry()
        {
            // Without this check a null assembly version would be written to the registry as the
            // installed version.
            if (IxveliaRetailSettings.AssemblyVersion == null)
            {
                throw new InvalidOperationException("IxveliaRetailSettings.AssemblyVersion is not initialized.");
            }   //if

            if (RegistrySettings.InstalledVersion != IxveliaRetailSettings.AssemblyVersion)
            {
                RegistrySettings.InstalledVersionPrevious = RegistrySettings.InstalledVersion;
                RegistrySettings.InstalledVersion = IxveliaRetailSettings.AssemblyVersion;
                RegistrySettings.InstalledVersionDate = DateTime.Now;
            }   //if
        }   //EnsureCurrentVersionInRegistry

        /// <summary>
        /// The two callbacks are wrapped separately, so an exception in the message engine still
        /// lets email registration run. Both failures are logged and swallowed, and the task runner
        /// never sees them.
        /// </summary>
        public static void RemoteMessage_EmailDataEntry_TaskCallback(Ixvelia.Tasks.TaskExecutionContext executionContext)
        {
            try
            {
                RemoteMessageEngine.TaskCallback(executionContext);
            }   //try
            catch (Exception ex)
            {
                Logger.Error("RemoteMessageEngine.TaskCallback", ex);
            }   //catch

            try
            {
                EmailRegistrationEngine.TaskCallback(executionContext);
            }   //try
            catch (Exception ex)
            {
                Logger.Error("EmailDataEntry.TaskCallback", ex);
            }   //catch
        }   //RemoteMessage_EmailDataEntry_TaskCallback

        public static void TestPrinter_Safe(Form form, string topupPrinter, int topupPrinterMargin, int topupPrinterScaleFactor)
        {
            if (form == null) throw new ArgumentNullException("form");
            // Check_TopUp_Print_Enabled shows its own warning when printing is off, so returning
            // here needs no message.
            if (!Check_TopUp_Print_Enabled()) return;
            // The product ids are tried in this order, and the first one the product catalogue
            // knows is used as the sample receipt.
            int[] arrProductId = { 163, 165, 152, 154, 180, 160, 123 };
            IxveliaProductsXml.Products.Item productsItem = null;
            foreach (int productId in arrProductId)
            {
                productsItem = IxveliaProductsXml.Products.Default.GetItemByTopupId(productId);
                if (productsItem != null)
                    break;
            }   //foreach
            if (productsItem == null)
            {
                MessageBoxEx.ShowExclamation("Δεν βρέθηκε το δοκιμαστικό προϊόν για την εκτύπωση.", form.Text);
                return;
            }   //if
            // The receipt is filled with placeholder data such as masked phone numbers, zero
            // amounts and the current date and time, so a test print needs no real sale.
            TopupReceipt topupReceipt = new TopupReceipt(productsItem, new IxveliaRetailTopup(0, "", DateTime.Now.ToString("dd/MM/yyyy"), DateTime.Now.ToString("HH:mm:ss"), "Test Product",
                "xxxxxx", "xxxxxx", 0, "", 12345678,
                0, 0, 0, 0, 0, 0, 0, 0, 0,
                "698xxxxxx1", "698xxxxxx2", "698xxxxxx3", 0, "", 0, "", "", ""));
            try
            {
                form.Cursor = Cursors.WaitCursor;
                topupReceipt.PrinterName = topupPrinter;
                topupReceipt.Margins.Left = topupPrinterMargin;
                // The scale factor is a percentage with a floor of 50. For example, 30 becomes
                // 0.5, 100 becomes 1.0 and 120 becomes 1.2.
                topupReceipt.PrintingSystem.Document.ScaleFactor = Math.Max(topupPrinterScaleFactor, 50) / 100f;
                Receipt_PreviewOrPrint(topupReceipt);
                form.Cursor = Cursors.Default;
            }   //try
            catch (Exception ex)
            {
                // The cursor is reset on both the success path and the failure path, so the form
                // is not left showing the wait cursor.
                form.Cursor = Cursors.Default;
                MessageBoxEx.ShowError("Πρόβλημα επικοινωνίας με τον εκτυπωτή.", ex);
            }   //catch            
        }   //TestPrinter_Safe

        public static void TestTopup_Safe(Form form)
        {
            if (form == null) throw new ArgumentNullException("form");
            bool success;
            try
            {
                form.Cursor = Cursors.WaitCursor;
                // Only exceptions are treated as connection problems. A false result is reported
                // separately below.
                success = BusinessLayerPOS.TopupTest();
                form.Cursor = Cursors.Default;
            }   //try
            catch (Exception ex)
            {
                form.Cursor = Cursors.Default;
                MessageBoxEx.ShowError("Πρόβλημα σύνδεσης με τις υπηρεσίες αερόχρονου.", ex);
                // Returning here keeps the success or failure dialog from appearing after the
                // error dialog.
                return;
            }   //catch

            if (success)
            {
                MessageBoxEx.ShowInfo("Επιτυχής σύνδεση με τις υπηρεσίες αερόχρονου.");
            }   //if
            else
            {
                MessageBoxEx.ShowExclamation_WithSupportButton("Η σύνδεση με τις υπηρεσίες αερόχρονου απέτυχε.");
            }   //else
        }   //TestTopup_Safe

        public static void EnsureSslCertificateValidationOK()
        {
            if (!SslCertificateValidationOK)
            {
                // ServicePointManager's callback applies to the whole process, so every later
                // HTTPS request made through it uses this check.
                ServicePointManager.ServerCertificateValidationCallback = RemoteCertificateValidationCallbackStrict;
                SslCertificateValidationOK = true;
            }
        }   //EnsureSslCertificateValidationOK

        private static bool RemoteCertificateValidationCallbackStrict(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Any policy error, such as a name mismatch or an untrusted chain, makes the
            // certificate be rejected.
            return sslPolicyErrors == SslPolicyErrors.None;    //accept only valid certificates
        }   //RemoteCertificateValidationCallbackStrict

        #region remote serial number

        public static void UpdateRemoteSerialNumberMethod()
        {
            //compute
            int remoteSerialNumberMethod = -1;
            // The stored value is the position of the remote serial in the local list. If the
            // remote serial equals LocalSerialNumbers[2], it is 2. If it is not in the list, or
            // either value is null, it is -1. Array.IndexOf compares strings with case.
            if (IxveliaRetailSettings.LocalSerialNumbers != null && IxveliaRetailSettings.RemoteSerialNumber != null)
                remoteSerialNumberMethod = Array.IndexOf(IxveliaRetailSettings.LocalSerialNumbers, IxveliaRetailSettings.RemoteSerialNumber);

            //set
            RegistrySettings.RemoteSerialNumberMethod = remoteSerialNumberMethod;
            // The settings value is read back from the registry property, not from the local
            // variable, so both hold what the registry returns.
            IxveliaRetailSettings.RemoteSerialNumberMethod = RegistrySettings.RemoteSerialNumberMethod;
        }   //UpdateRemoteSerialNumberMethod

        #endregion

        public static void Receipt_PreviewOrPrint(XtraReport receipt)
        {
            if (receipt == null) throw new ArgumentNullException("receipt");
            // The preview setting decides between a preview dialog and direct printing to the
            // receipt's PrinterName.
            if (IxveliaRetailSettings.Sale_TopUp_PreviewInsteadOfPrint)
            {
                receipt.ShowPreviewDialog();
            }   //if
            else
            {
                receipt.Print();
            }   //else
        }   //Receipt_PreviewOrPrint

        /// <summary>
        /// Prints the optional second copy of a paid sale's receipt. The sale has gone through, so
        /// a failure is logged and shown, not thrown to the caller.
        /// </summary>
        public static void Receipt_PreviewOrPrint_SecondCopy(XtraReport receipt)
        {
            // A null receipt also lands in this catch, because Receipt_PreviewOrPrint throws
            // ArgumentNullException.
            try
            {
                Receipt_PreviewOrPrint(receipt);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowAndLogError("Πρόβλημα κατά την εκτύπωση της δεύτερης απόδειξης.", ex);
            }
        }

        /// <summary>
        /// Returns false after showing a warning, so callers just stop without a message of their
        /// own.
        /// </summary>
        public static bool Check_TopUp_Print_Enabled()
        {
            if (!IxveliaRetailSettings.Sale_TopUp_DoPrint)
            {
                MessageDialog.Show("Η εκτύπωση προϊόντων Airtime και υπηρεσιών Bill δεν υποστηρίζεται σε αυτήν την έκδοση της εφαρμογής.", "ΕΚΤΥΠΩΣΗ ΑΕΡΟΧΡΟΝΟΥ"
                                     , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }   //if

            return true;
        }   //Check_TopUp_Print_Enabled

        /// <summary>
        /// A true result means the service is denied and a warning has already been shown.
        /// serviceName is appended to the dialog title.
        /// </summary>
        public static bool Check_Freeware_Denied(string serviceName)
        {
            if (IxveliaRetailSettings.IsFreeware)
            {
                MessageDialog.Show("Η υπηρεσία αυτή δεν υποστηρίζεται στη Freeware έκδοση της εφαρμογής.", "IXVELIA RETAIL - " + serviceName
                                     , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }   //if
            return false;
        }

    }   //IxveliaRetail_Application
}
