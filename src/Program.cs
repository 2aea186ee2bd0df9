/*
 * Starts the point-of-sale client. Main subscribes crash handlers, applies the visual-style and
 * skin options stored in the registry, starts logging and serial-number loading, and then passes a
 * fixed chain of gates: licence confirmation, remote connection, login, product and promotion
 * loading, and terminal settings. Only after all of them does it run the sale form. A refused
 * licence or failed login exits quietly, while other failures throw and end in the outer catch,
 * which logs them as fatal and shows an error box. The exit handler removes the two crash-handler
 * subscriptions made at the start.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using IxveliaProductsXml;
using IxveliaPromosXml;

namespace PeldeTra
{
    static class Program
    {
        #region Main
        /// <summary>
        /// Main
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // These handlers are subscribed before any other startup work. Exceptions on other
                // threads, or from the UI message loop, then reach the logger instead of being
                // lost.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                Application.ApplicationExit += new EventHandler(Application_Exit);

                // Commons
                IxveliaRetail_Common.IxveliaRetailSettings.IsQuateBex = true;

                // UI
                if (RegistrySettings.EnableVisualStyles)
                {
                    // Visual styles take effect only for controls created after this call, so it
                    // must come before any form is built.
                    Application.EnableVisualStyles();
                }
                // WinForms throws if this is called after the first window has been created, so it
                // stays ahead of every dialog below.
                Application.SetCompatibleTextRenderingDefault(false);
                // The plain option wins when both registry flags are set. Either branch also skins
                // MDI forms.
                if (RegistrySettings.EnableFormSkins)
                {
                    SkinManager.EnableMdiFormSkins();
                    SkinManager.EnableFormSkins();
                }
                else if (RegistrySettings.EnableFormSkinsIfNotVista)
                {
                    SkinManager.EnableMdiFormSkins();
                    SkinManager.EnableFormSkinsIfNotVista();
                }

                // Init Registered Version
                IxveliaRetail_Common.IxveliaRetailSettings.AssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;

                // Init Logger
                Logger.Initialize();

                // Notify to log (to distinguish different sessions)
                AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
                // Writes the assembly name and version once per run, so separate sessions can be
                // told apart in the log.
                Logger.Info(assemblyName.Name + " " + assemblyName.Version);

                // Freeware not supported
                if (IxveliaRetail_Common.IxveliaRetailSettings.IsFreeware)
                {
                    // This is thrown inside the try block, so it ends in the outer catch's error
                    // box rather than as an unhandled crash.
                    throw new ApplicationException("Freeware Airtime version is not supported");
                }

                // Retail Settings
                IxveliaRetail_Application.EnsureCurrentVersionInRegistry();

                // Retail Settings
                IxveliaRetail_Common.IxveliaRetailSettings.RemoteSerialNumberMethod = RegistrySettings.RemoteSerialNumberMethod;
                // Started here, before the licence dialog. The silent path in Login joins this
                // work before it reads LocalSerialNumbers.
                RaldaNex.ClientSerialEngine.InitSerialNumbers_OnThread();

                {

                    // LicenceConfirmation
                    bool isSoftwareLicenceAccepted = ConfirmSoftwareLicense();
                    // Returning straight after Exit ends Main without creating the sale form.
                    if (!isSoftwareLicenceAccepted)
                    {
                        Application.Exit();
                        return;
                    }

                    // Remote connection
                    IxveliaRetail_Application.Init_RemoteMessageEngine();
                    InitRemoteConnection("REMOTE_KEY_PLACEHOLDER");

                    // Login
                    bool isLoginSuccess = Login();
                    if (!isLoginSuccess)
                    {
                        Application.Exit();
                        return;
                    }

                    // Demo
                    IxveliaRetail_Application.ConfigureAfterLogin_IsDemoPromo();

                    // Each stage is wrapped separately, so the message shown names the stage that
                    // failed while the inner exception keeps the cause.
                    try
                    {
                        InitProducts();
                    }
                    catch (Exception ex)
                    {
                        throw new ApplicationException("Η αρχικοποίηση των προϊόντων απέτυχε.", ex);
                    }
                    try
                    {
                        InitPromos();
                    }
                    catch (Exception ex)
                    {
                        throw new ApplicationException("Η αρχικοποίηση των προωθήσεων απέτυχε.", ex);
                    }

                    // Settings
                    RaldaNex.RaldaNex.InstancePOS.LoadTerminalSettings();
                    RaldaNex.RaldaNex.InstancePOS.LoadTerminalUserSettings();
                    Logger.Info("Local Settings loaded");

                    // UI
                    new DefaultLookAndFeel().LookAndFeel.SkinName = IxveliaRetail_Common.IxveliaRetailSettings.Preferences_LookAndFeelSkinName;

                    // Blocks until the sale form closes. Exceptions raised by its event handlers
                    // go to Application_ThreadException, not to the catch below.
                    Application.Run(new SaleForm());
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal("Program.Main", ex, true);
                MessageBoxEx.ShowError("QuateBex Main Exception", "QUATEBEX - ΣΦΑΛΜΑ", ex);
            }
        }

        /// <summary>
        /// Selects the Data-Service server: the primary one if the initial connection succeeds,
        /// otherwise the secondary one.
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        private static string GetInitialRemoteConnection(string aKey)
        {
            // Tries the first configured address. If the initial connection check fails, the
            // second one is returned without being checked.
            string serviceAdress = PeldeTra.Properties.Settings.Default.DAServerUrl_Debug;
            if (!IxveliaRetail_DAL_Remote.IxveliaRetailDAL_Remote.InitialConnectionOk(serviceAdress, aKey))
                serviceAdress = PeldeTra.Properties.Settings.Default.DAServerUrl_Debug2;

            return serviceAdress;
        }
        /// <summary>
        /// Initializes the remote connection
        /// </summary>
        private static void InitRemoteConnection(string aKey)
        {
            string servAddress = "";
            // The credential is the concatenation of "n", IsTransactional, "v", IsUnique,
            // IsActive, IsDirty and the key, each value in its string form.
            servAddress = GetInitialRemoteConnection(
                "n" + IxveliaRetail_Common.IxveliaRegistry.IsTransactional + "v" + IxveliaRetail_DAL_Remote.IxveliaRetailDAL_Remote.IsUnique + RegistrySettings.IsActive + SaleForm.IsDirty + aKey);
            servAddress = GetInitialRemoteConnection(
                "n" + IxveliaRetail_Common.IxveliaRegistry.IsTransactional + "v" + IxveliaRetail_DAL_Remote.IxveliaRetailDAL_Remote.IsUnique + RegistrySettings.IsActive + SaleForm.IsDirty + aKey);
            string dnsEntry = servAddress;
            // Initializes the remote data layer with the chosen address and the same credential,
            // built again from the current flag values.
            IxveliaRetail_DAL_Remote.IxveliaRetailDAL_Remote.Init(
                dnsEntry,
                "n" + IxveliaRetail_Common.IxveliaRegistry.IsTransactional + "v" + IxveliaRetail_DAL_Remote.IxveliaRetailDAL_Remote.IsUnique + RegistrySettings.IsActive + SaleForm.IsDirty + aKey);
            Logger.Info("Remote connection initialized");
            Logger.Info("DA Server Pool selection");
        }

        /// <summary>
        /// License Confirmation
        /// </summary>
        /// <returns>True if license is accepted or was already accepted.</returns>
        private static bool ConfirmSoftwareLicense()
        {
            // An activated terminal never sees the licence dialog.
            if (IxveliaRetail_Application.IsTerminalActivated_AsFarAsClientKnows)
                return true;
            // An acceptance stored less than a day ago is still valid. For example, if it was
            // accepted at 09:00 yesterday, it is skipped at 08:00 today, but the dialog returns at
            // 10:00.
            if (RegistrySettings.SoftwareLicenceAcceptedDate > DateTime.Now.AddDays(-1))
                return true;
            Logger.Info("Software licence confirmation needed");
            LicenseConfirmation licenseConfirmation = new LicenseConfirmation();
            DialogResult dialogResult = licenseConfirmation.ShowDialog();
            // Any result other than OK, such as Cancel or closing the window, counts as refusal
            // and stores no date.
            bool isAccepted = dialogResult == DialogResult.OK;
            if (isAccepted)
            {
                // Saving the current time starts a new one-day window in which the dialog is
                // skipped.
                RegistrySettings.SoftwareLicenceAcceptedDate = DateTime.Now;
                Logger.Info("Software licence accepted");
            }
            return isAccepted;
        }

        /// <summary>
        /// Initializes the Products
        /// </summary>
        static void InitProducts()
        {
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            // Passes the products file path, the decryption routine as a delegate, the
            // resources-only flag and the download candidate. Timing covers only this call.
            Products.Init(
                ProductsUpdateEngine.GetIxveliaProductsFilePath(),
                Utils.DecryptProductsBin,
                RegistrySettings.ProductsUseOnlyAppRecources,
                RegistrySettings.ProductsDownloadCandidate);
            stopWatch.Stop();
            // The log line names the source: the disk file with its version, the embedded
            // resources, or "empty" for any other source.
            if (Products.Initialized)
                Logger.Info("Products initialized ("
                    + stopWatch.ElapsedMilliseconds.ToString("#,0") + " msec"
                    + (Products.Source == ProductsSource.Disk ? ", from file " + Products.Default.Version :
                    Products.Source == ProductsSource.Recources ? ", from resources" :
                    ", empty") + ")");
            // An init failure recorded in InitException is only logged here. Only exceptions
            // thrown out of Products.Init reach the wrapper in Main.
            if (Products.InitException != null)
                Logger.Error("Products.InitException", Products.InitException);
        }
        /// <summary>
        /// Initializes the Promos
        /// </summary>
        static void InitPromos()
        {
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            // Promotions get no download candidate and reuse the products resources-only flag.
            Promos.Init(
                ProductsUpdateEngine.GetIxveliaPromosFilePath(),
                Utils.DecryptPromosBin,
                RegistrySettings.ProductsUseOnlyAppRecources);
            stopWatch.Stop();
            if (Promos.Initialized)
                Logger.Info("Promos initialized ("
                    + stopWatch.ElapsedMilliseconds.ToString("#,0") + " msec"
                    + (Promos.Source == PromosSource.Disk ? ", from file " + Promos.Current.Version :
                    Promos.Source == PromosSource.Recources ? ", from resources" :
                    ", empty") + ")");
            if (Promos.InitException != null)
                Logger.Error("Promos.InitException", Promos.InitException);
        }


        #endregion

        #region Login

        static bool Login()
        {
            bool isLogin;
            // The form is shown when settings ask for it or when the client does not consider the
            // terminal activated. Otherwise login is silent with the stored defaults.
            if (IxveliaRetail_Common.IxveliaRetailSettings.ShowLoginForm || !IxveliaRetail_Application.IsTerminalActivated_AsFarAsClientKnows)
            {
                // Login with LoginForm
                LoginForm loginForm = new LoginForm();
                DialogResult dialogResult = loginForm.ShowDialog();
                isLogin = dialogResult == DialogResult.OK;
            }
            else
            {
                // Silent login with default credentials
                RaldaNex.ClientSerialEngine.JoinBackgroundThread_AndThrowExceptionIfOccured(false);
                // Missing default credentials become empty strings, so a null is never passed on.
                string serial_number = IxveliaRetail_Common.IxveliaRetailSettings.DefaultUsername ?? "";
                string purchase_number = IxveliaRetail_Common.IxveliaRetailSettings.DefaultPassword ?? "";
                // Without remote login, the silent path succeeds without checking any credentials.
                if (IxveliaRetail_Common.IxveliaRetailSettings.DoRemoteLogin)
                {
                    isLogin = IxveliaRetail_DAL_Remote.IxveliaRetailDAL_Remote.Login_Five(serial_number, purchase_number, IxveliaRetail_Common.IxveliaRetailSettings.LocalSerialNumbers);
                    if (!isLogin)
                    {
                        MessageBoxEx.ShowExclamation("Login with default credentials failed!", "LOGIN");
                    }
                    else if (isLogin &&
                             IxveliaRetail_Common.IxveliaRetailSettings.RemoteNeedActivation)
                    {
                        isLogin = false;
                        MessageBoxEx.ShowExclamation("Activation needed!", "LOGIN");
                    }
                }
                else
                {
                    isLogin = true;
                }
            }
            if (isLogin)
            {
                // LoginDateTime is set only on success.
                IxveliaRetail_Common.IxveliaRetailSettings.LoginDateTime = DateTime.Now;
            }
            Logger.Info("Login " + (isLogin ? "succeeded" : "failed"));
            return isLogin;
        }

        #endregion

        #region Error Handlers

        /// <summary>
        /// Handle any unknown exception on Application Thread
        /// </summary>
        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Any exception escaping a UI event is logged and shown, and then the application
            // closes.
            Logger.Fatal("Application_ThreadException", e.Exception, false);
            MessageBoxEx.ShowError("QuateBex Thread Exception", e.Exception);
            Application.Exit();
        }
        /// <summary>
        /// Handle any unknown exception on any other than Application Thread
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; the as-cast then yields null for both the
            // log and the message box.
            Logger.Fatal("CurrentDomain_UnhandledException", e.ExceptionObject as Exception, true);
            MessageBoxEx.ShowError("QuateBex Unhandled Exception", e.ExceptionObject as Exception);
            // Ends the process at once with exit code 1. Application_Exit handlers do not get a
            // chance to run.
            Environment.Exit(1);
        }

        /// <summary>
        /// Handle Close Application
        /// </summary>
        public static void Application_Exit(object sender, EventArgs e)
        {
            Logger.Info("Application exit\r\n");
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method.
            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
        }

        #endregion
    }
}
