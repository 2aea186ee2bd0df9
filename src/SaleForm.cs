/*
 * Builds and runs the main sales window: a top bar of command buttons, a status bar, and three
 * tabs whose button pads raise product or action events. The constructor sizes the form from the
 * airtime menu count before and after InitializeComponent. Form_Load fills the status items, picks
 * the start tab and starts a background task scheduler. Product clicks from the airtime and bill
 * pads share one handler that first checks the receipt printer and then routes on the product's
 * ActionKey, while the ACS pad routes on button name. Static engine events are subscribed in
 * InitializeScheduler and removed again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using IxveliaProductsXml;
using IxveliaRetail_Common;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using IxveliaPromosXml;
using System.Windows.Forms.VisualStyles;
using System.Management;
using System.Diagnostics;
using DevExpress.Utils;
using Ixvelia.Tasks;

namespace PeldeTra
{
    public partial class SaleForm : XtraForm
    {
        /// <summary>
        /// Number of button columns on the pads. It is set by each constructor call and read by the
        /// size formula below.
        /// </summary>
        public static int Columns { get; private set; }
        /// <summary>
        /// Number of button rows, worked out from the airtime menu count with a floor of 4. It is
        /// static, so the value from the last form built is the one other code sees.
        /// </summary>
        public static int Rows { get; private set; }
        public static string IsDirty = Convert.ToString('o') + Convert.ToString('$');

        /// <summary>
        /// Tab index requested by the caller. int.MinValue, which the parameterless constructor
        /// passes, fails the range check in Form_Load, so the designer's default tab (airtime)
        /// stays selected.
        /// </summary>
        private int selectedTabIndex;

        /// <summary>
        /// Chains to the main constructor with int.MinValue, meaning "no tab requested".
        /// </summary>
        public SaleForm()
            : this(int.MinValue)
        {
        }

        /// <summary>
        /// The designer's Dispose disposes this container, which owns BarManager, MoreMenu and
        /// StatusTimer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Opens the form on the tab at selectedTabIndex if that tab exists and is visible; any
        /// other value keeps the default tab.
        /// </summary>
        public SaleForm(int selectedTabIndex)
        {
            #region AIRTIME
            this.selectedTabIndex = selectedTabIndex;
            Columns = 4;
            // Rounds the airtime menu count up to whole rows of 4, with at least 4 rows. For 22
            // menus: (22-1)/4 = 5, plus 1 gives 6 rows. For 10 menus: 9/4 = 2, plus 1 gives 3,
            // raised to 4. With 0 menus, -1/4 truncates to 0, plus 1 gives 1, raised to 4.
            Rows = Math.Max(4, (Products.Default.GetMenusByPage((int)EasyButtonsMenuPage.Airtime).Length - 1) / Columns + 1);

            // Rows and Columns are set before the designer code runs, so anything that reads them
            // during InitializeComponent already sees the new values.
            InitializeComponent();
            Logger.LogFormShownClosed(this);
            // The key passed here embeds the row count ("R4", "R6", and so on), so a different
            // menu count produces a different key.
            IxveliaUI.InitFormWindowCompleteState(this, "R" + Rows.ToString());
            // The handler only shows the technical info box when Ctrl is held, so a plain triple
            // click on the logo does nothing.
            IxveliaUI.OnTripleClick(LogoStaticItem, LogoStaticItem_TripleClick);

            #endregion

            // Runs after InitializeComponent, so it replaces the Bill page value the designer
            // assigned.
            EasyButtonsBill.MenuPage = EasyButtonsMenuPage.BillWinbank;

            // Each button's first argument is the name that EasyButtonsAcs_ButtonClick_Unsafe
            // matches on. The name strings must stay in step with that method, or the click falls
            // into its "not implemented" branch.
            EasyButtonsAcs.AddButton("ActivateShipment", "Αποστολή\r\nΦακέλου", Properties.Resources.acs_activate_75_60);
            EasyButtonsAcs.AddButton("CancelShipment", "Ακύρωση\r\nΑποστολής", Properties.Resources.acs_cancel_75_60);
            EasyButtonsAcs.AddButton("DestroyShipment", "Καταστροφή\r\nΦακέλου", Properties.Resources.acs_destroy_64_60);
            EasyButtonsAcs.AddButton("NewShipment", "Παραγγελία\r\nΣυσκευασίας", Properties.Resources.acs_newshipment_62_60);
            EasyButtonsAcs.AddButton("Reports", "Εκτυπώσεις", Properties.Resources.acs_reports_54_60);

            // The ACS pad gets at least 2 rows. Rows is never below 4 here, so in practice it uses
            // the same row count as the airtime pad.
            EasyButtonsAcs.GridRows = Math.Max(2, Rows);

            // The window size grows with the grid. With 4 columns the width is 39 + 908 = 947;
            // with 6 rows the height is 229 + 474 = 703.
            Width = 39 + Columns * 227;
            Height = 229 + Rows * 79;
            IxveliaUI.SetMinimumSizeOffset(this, -450, -160);

            // Suffixes are appended in a fixed order (build symbol, then Demo, then Promo), so the
            // title can carry all three at once.
            if (!String.IsNullOrEmpty(IxveliaRetailSettings.CustomBuildSymbol))
                Text += " - " + IxveliaRetailSettings.CustomBuildSymbol;

            if (IxveliaRetailSettings.IsDemo)
                Text += " - Demo";

            if (IxveliaRetailSettings.IsPromo)
                Text += " - Promo";

        }
        
        #region MAIN FORM EVENTS

        /// <summary>
        /// The order matters here. Status captions are filled first, then the tab pages are loaded
        /// before a page is selected, then the layout is adjusted, and the scheduler starts last.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            LoadStoreStatus();
            LoadUserStatus();

            // Forces the tab pages to load now, before a page is selected by index below.
            IxveliaUI.DX_TabControl_ForceEarlyLoad(MainTabControl);

            // The requested tab is applied only if the index is in range and that page is visible.
            // Otherwise the designer's SelectedTabPage (airtime) stays.
            if ((selectedTabIndex >= 0) && (selectedTabIndex < MainTabControl.TabPages.Count) && MainTabControl.TabPages[selectedTabIndex].PageVisible)
                MainTabControl.SelectedTabPageIndex = selectedTabIndex;

            // A layout error here is only logged, so the form still opens at the designer's
            // position.
            try
            {
                AdjustMainTabControlPosition();
            }
            catch (Exception ex)
            {
                Logger.Error("SaleForm AdjustMainTabControlPosition Error", ex);
            } 

            // Fills the date and time captions at once instead of waiting up to 500 ms for the
            // timer's first tick. Passing null for both arguments works because the handler
            // ignores them.
            StatusTimer_Tick(null, null);

            InitializeScheduler();

            Logger.Info("SaleForm loaded");
        }

        #endregion

        /// <summary>
        /// Runs after the window is visible, so any prompt these helpers show has the form on
        /// screen as its owner. The _Safe suffix suggests they handle their own failures.
        /// </summary>
        private void Form_Shown(object sender, EventArgs e)
        {
            EmailRegistrationEngine.EmailPromptIfNeeded_Safe(this);
            ZonerichFix_Engine.FixIfNeeded_Safe(this);
        }

        #region SCHEDULER
        /// <summary>
        /// Created in InitializeScheduler and read by ShowTechInfo, SchedulerStatusTask_Finished
        /// and Scheduler_Terminate.
        /// </summary>
        private TaskScheduler scheduler;
        /// <summary>
        /// Kept so its Finished event can be wired after the task is added to the scheduler.
        /// </summary>
        private Task schedulerStatusTask;

        /// <summary>
        /// Builds every task even when the scheduler will not start. This is why ShowTechInfo can
        /// still list each task and its settings on a demo build.
        /// </summary>
        private void InitializeScheduler()
        {
            scheduler = new TaskScheduler("Scheduler", this);
            scheduler.MaximumConcurrency = IxveliaRetailSettings.SchedulerMaximumConcurrency;
            scheduler.MinimumInterval = IxveliaRetailSettings.SchedulerMinimumInterval;
            scheduler.LogDateFormat = IxveliaRetailSettings.SchedulerLogDateFormat;

            scheduler.Log += Scheduler_Log;

            // Each task's delays, interval and Enabled flag come from RegistrySettings.
            // PreventOverlapPeriod is fixed in code for each task.
            scheduler.Tasks.Add(new Task()
            {
                Name = "ProductsUpdate",
                InitialDelay = TimeSpan.FromSeconds(RegistrySettings.ProductsUpdateInitialDelaySeconds),
                Interval = TimeSpan.FromMinutes(RegistrySettings.ProductsUpdateIntervalMinutes),
                PreventOverlapPeriod = TimeSpan.FromMinutes(5),
                Callback = ProductsUpdateEngine.TaskCallback,
                Enabled = RegistrySettings.ProductsUpdateEnabled
            });

            scheduler.Tasks.Add(new Task()
            {
                Name = "LoggerWorker",
                InitialDelay = TimeSpan.FromSeconds(RegistrySettings.LoggerWorkerInitialDelaySeconds),
                Interval = TimeSpan.FromMinutes(RegistrySettings.LoggerWorkerIntervalMinutes),
                PreventOverlapPeriod = TimeSpan.FromMinutes(10),
                Callback = Logger.UploadTaskCallback,
                Enabled = RegistrySettings.LoggerWorkerEnabled
            });

            scheduler.Tasks.Add(new Task()
            {
                Name = "RemoteMessage",
                InitialDelay = TimeSpan.FromSeconds(RegistrySettings.RemoteMessageWorkerInitialDelaySeconds),
                Interval = TimeSpan.FromMinutes(RegistrySettings.RemoteMessageWorkerIntervalMinutes),
                PreventOverlapPeriod = TimeSpan.FromMinutes(2),
                Callback = IxveliaRetail_Application.RemoteMessage_EmailDataEntry_TaskCallback,
                Enabled = RegistrySettings.RemoteMessageWorkerEnabled
            });

            // TimeSpan.MaxValue as the interval, unlike the minute-based interval of the first
            // three tasks.
            scheduler.Tasks.Add(new Task()
            {
                Name = "CallbackWorker",
                InitialDelay = TimeSpan.FromSeconds(RegistrySettings.CallbackWorkerInitialDelaySeconds),
                Interval = TimeSpan.MaxValue,
                PreventOverlapPeriod = TimeSpan.FromMinutes(2),
                Callback = CallbackEngine.TaskCallback,
                Enabled = RegistrySettings.CallbackWorkerEnabled
            });

            scheduler.Tasks.Add(new Task()
            {
                Name = "DevXPreloader",
                InitialDelay = TimeSpan.FromSeconds(RegistrySettings.DxPreloaderInitialDelaySeconds),
                Interval = TimeSpan.MaxValue,
                PreventOverlapPeriod = TimeSpan.FromMinutes(2),
                Callback = DevXPreloader.TaskCallback,
                Enabled = RegistrySettings.DxPreloaderEnabled
            });

            // This task has no callback. Its only effect comes through the Finished handler, which
            // logs the scheduler's status report.
            schedulerStatusTask = scheduler.Tasks.Add(new Task()
            {
                Name = "SchedulerStatus",
                InitialDelay = TimeSpan.FromSeconds(RegistrySettings.SchedulerStatusTaskInitialDelaySeconds),
                Interval = TimeSpan.FromMinutes(RegistrySettings.SchedulerStatusTaskIntervalMinutes),
                Callback = null,
                Enabled = RegistrySettings.SchedulerStatusTaskEnabled
            });
            schedulerStatusTask.Finished += SchedulerStatusTask_Finished;

            // handle events
            ProductsUpdateEngine.NewProducts += ProductsUpdateEngine_NewProducts;
            // These are static events, so they keep a reference to this form. Scheduler_Terminate
            // removes them on Closed.
            RemoteMessageEngine.NewMessage += RemoteMessageEngine_NewMessage;

            // start scheduler
            if (RegistrySettings.SchedulerEnabled && !IxveliaRetailSettings.IsDemo)
                scheduler.Start();
            else
                Logger.Info("Scheduler is disabled");

            // Hooked whether or not the scheduler was started, so Stop is also called on a
            // scheduler that never ran.
            Closed += Scheduler_Terminate;
        }

        /// <summary>
        /// Moves the tab control to just below the top bar's real height, keeping its bottom edge
        /// fixed. For example, with a bar height of 74 and a top margin of 7, top = 84. The
        /// designer top is 87, so change = -3: Top becomes 84 and Height grows by 3.
        /// </summary>
        private void AdjustMainTabControlPosition()
        {
            int barHeight = IxveliaUI.GetBarHeight(barStandard);
            int top = barHeight + MainTabControl.Margin.Top + 3;
            int change = top - MainTabControl.Top;
            if (change != 0)
            {
                MainTabControl.Top += change;
                MainTabControl.Height -= change;
            }
        }

        #endregion

        #region STATUS

        /// <summary>
        /// Reads the store fields from settings into the status item and its tooltip. It is public,
        /// so it can be called again after settings change.
        /// </summary>
        public void LoadStoreStatus()
        {
            // Index 1 is the ToolTipItem that the designer adds after the title item (index 0).
            // Changing the tooltip's item order in the designer would break this cast.
            ToolTipItem toolTip = (ToolTipItem)biStatusStore.SuperTip.Items[1];
            if (IxveliaRetailSettings.StoreId != Guid.Empty)
            {
                biStatusStore.Caption = IxveliaRetailSettings.TerminalType;

                string address = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
                string address2 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
                string city = String.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
                // Address1 is used if present, otherwise Address2. The city is appended only when
                // one of them exists. For example, Address2 "Main St" with city "Athens" gives
                // "Main St - Athens", while no address at all gives "" even if a city is set.
                string tip = address ??
                          address2;

                tip = tip == null ? "" : tip + (city != null ? " - " + city : "");

                toolTip.Text = IxveliaRetailSettings.TerminalType + "\r\n" + tip;
            }
            else
            {
                biStatusStore.Caption = "[Κενό]";
                toolTip.Text = "[Κενό]";
            }
            // Set in both branches, so the tooltip layout is the same whether or not a store is
            // configured.
            toolTip.LeftIndent = 0;
            toolTip.ImageToTextDistance = 10;
        }

        /// <summary>
        /// Same pattern as LoadStoreStatus, for the logged-in user. The second tooltip item gets
        /// name, username and login time.
        /// </summary>
        public void LoadUserStatus()
        {
            ToolTipItem toolTip = (ToolTipItem)biStatusUser.SuperTip.Items[1];
            if (IxveliaRetailSettings.UserId != Guid.Empty)
            {
                biStatusUser.Caption = IxveliaRetailSettings.FirstName + " " + IxveliaRetailSettings.LastName;
                toolTip.Text = IxveliaRetailSettings.FirstName + " " + IxveliaRetailSettings.LastName +
                        "\r\nUsername: " + IxveliaRetailSettings.RemoteUsername +
                        "\r\nLogin: " + (IxveliaRetailSettings.LoginDateTime == DateTime.MinValue ? "-" : IxveliaRetailSettings.LoginDateTime.ToString("d/M/yyyy h:mm tt"));
            }
            else
            {
                biStatusUser.Caption = "[Κενό]";
                toolTip.Text = "[Κενό]";
            }
            toolTip.LeftIndent = 0;
            toolTip.ImageToTextDistance = 10;
        }

        #endregion STATUS

        /// <summary>
        /// The designer sets KeyPreview to true, so Escape reaches this handler even when a child
        /// control has focus.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The confirmation appears only when the setting asks for it. Cancel or closing
                // the dialog keeps the form open.
                if (IxveliaRetailSettings.Messages_AskBeforeClose)
                {
                    DialogResult result = MessageDialog.Show("Έξοδος από την εφαρμογή.\n\nΕπιβεβαίωση;", "QuateBex - ΕΞΟΔΟΣ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result != DialogResult.OK)
                        return;
                }

                Close();
            }
        }

        /// <summary>
        /// Fires before the new page is shown. Switching to the airtime tab reloads its menus each
        /// time; the other tabs are not refreshed here.
        /// </summary>
        private void MainTabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page == AirtimeTabPage)
                EasyButtonsAirtime.LoadMenus();
        }

        #region TIMER

        /// <summary>
        /// Called every 500 ms by the designer's timer. The day and month names follow the current
        /// culture.
        /// </summary>
        private void StatusTimer_Tick(object sender, EventArgs e)
        {
            biStatusDate.Caption = DateTime.Now.ToString("dddd d MMMM yyyy");
            biStatusTime.Caption = DateTime.Now.ToString("HH:mm:ss");
        }

        #endregion

        #region MENU

        private void SettingsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Form child = new SettingsTerminalEdit();
            IxveliaUI.ShowDialog(child, this);
        }

        private void PreferencesButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Form child = new SettingsTerminalUserEdit();
            IxveliaUI.ShowDialog(child, this);
        }

        private void ReportsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Form child = new Report_Ixvelia_ePIN();
            IxveliaUI.ShowDialog(child, this);
        }

        /// <summary>
        /// DoEvents lets the bar finish repainting the click before the external support tool is
        /// launched.
        /// </summary>
        private void SupportButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Application.DoEvents();
            IxveliaRetail_Application.RunTeamViewer();
        }

        /// <summary>
        /// Shared by UserCallbackButton and UserCallback2Button, as wired in the designer.
        /// </summary>
        private void UserCallbackButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            UserCallbackForm.ProcessUserCallback(this);
            return;
        }

        private void UserCheckCardButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            UserCheckCard.ProcessUserCheckCard(this);
            return;
        }

        /// <summary>
        /// Passes the status item so the engine can update the new-message indicator after showing
        /// the message.
        /// </summary>
        private void LastMessageButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            RemoteMessageEngine.ShowLastMessage(this, biStatusNewMessage);
        }

        private void EmailDataEntryButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            EmailRegistrationEngine.ShowDataEntryForm(this);
        }

        /// <summary>
        /// Shared by AboutButton and AboutButton2.
        /// </summary>
        private void AboutButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Form child = new AboutBox();
            IxveliaUI.ShowDialog(child, this);
        }

        private void ExitButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void LogoStaticItem_TripleClick(object sender, EventArgs e)
        {
            if ((ModifierKeys & Keys.Control) == Keys.Control)
                ShowTechInfo_Safe(this);
        }

        /// <summary>
        /// Public and static so other forms can show the same info box. Any exception is shown and
        /// logged instead of being thrown.
        /// </summary>
        public static void ShowTechInfo_Safe(Form owner)
        {
            try
            {
                ShowTechInfo(owner);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowAndLogError("ShowTechInfo", ex);
            }
        }

        private static void ShowTechInfo(Form owner)
        {
            // The owner may be any form. When it is not a SaleForm, scheduler stays null and the
            // scheduler section below is skipped.
            SaleForm form = owner as SaleForm;
            TaskScheduler scheduler = form?.scheduler;

            List<string> infoItems = new List<string>();

            // main settings
            infoItems.Add("CommonSettings.AssemblyVersion: " + IxveliaRetailSettings.AssemblyVersion.ToString());
            if (RegistrySettings.SoftwareLicenceAcceptedDate != DateTime.MinValue)
                infoItems.Add("CommonSettings.SoftwareLicenceAccepted: " + IxveliaUI.FormatDateTime(RegistrySettings.SoftwareLicenceAcceptedDate, "dd/MM/yyyy HH:mm:ss", "-"));
            infoItems.Add("CommonSettings.Activation: " + IxveliaUI.FormatDateTime(RegistrySettings.ActivationDate, "dd/MM/yyyy HH:mm:ss", RegistrySettings.Activated ? "Yes" : "-"));
            infoItems.Add("CommonSettings.Login: " + IxveliaUI.FormatDateTime(IxveliaRetailSettings.LoginDateTime, "dd/MM/yyyy HH:mm:ss", "-"));
            // Uses the remote serial number if set. Otherwise it uses the guessed one marked "
            // (G)", or "-" when neither exists.
            infoItems.Add("CommonSettings.TerminalSerialNumber: " + (IxveliaRetailSettings.RemoteSerialNumber ?? (IxveliaRetailSettings.RemoteSerialNumberGuessed != null ? IxveliaRetailSettings.RemoteSerialNumberGuessed + " (G)" : "-")));
            infoItems.Add("CommonSettings.RemoteUser: " + (IxveliaRetailSettings.RemoteUsername ?? "-"));
            infoItems.Add("CommonSettings.DalMode: " + IxveliaRetail_DAL_Remote.IxveliaRetailDAL_Remote.Build);

            // registry settings
            infoItems.Add("RegistrySettings.EnableVisualStyles: " + RegistrySettings.EnableVisualStyles);
            infoItems.Add("RegistrySettings.EnableFormSkins: " + RegistrySettings.EnableFormSkins);
            infoItems.Add("RegistrySettings.EnableFormSkinsIfNotVista: " + RegistrySettings.EnableFormSkinsIfNotVista);
            infoItems.Add("RegistrySettings.InstalledVersion: " + RegistrySettings.InstalledVersion);
            infoItems.Add("RegistrySettings.InstalledVersionDate: " + IxveliaUI.FormatDateTime(RegistrySettings.InstalledVersionDate, "dd/MM/yyyy HH:mm:ss", "-"));
            infoItems.Add("RegistrySettings.InstalledVersionPrevious: " + RegistrySettings.InstalledVersionPrevious);
            infoItems.Add("RegistrySettings.LookAndFeelSkinName: " + RegistrySettings.LookAndFeelSkinName);
            infoItems.Add("RegistrySettings.TopupPrinter: " + (RegistrySettings.TopupPrinter ?? "-"));

            infoItems.Add("RegistrySettings.TopupPrinterMargin: " + RegistrySettings.TopupPrinterMargin);
            infoItems.Add("RegistrySettings.TopupPrinterScale: " + RegistrySettings.TopupPrinterScaleFactor);

            infoItems.Add("RegistrySettings.TopupSecondReceipt: " + RegistrySettings.TopupSecondReceipt);
            infoItems.Add("RegistrySettings.TopupPhoneInReceipt: " + RegistrySettings.TopupPhoneInReceipt);
            // Int32.MinValue shows as Undefined; an id never stored reads as 0.
            infoItems.Add("RegistrySettings.RemoteMessageId: " + (RegistrySettings.RemoteMessageId != Int32.MinValue ? RegistrySettings.RemoteMessageId.ToString() : "Undefined"));
            infoItems.Add("RegistrySettings.SalesWeekLimitPercent: " + RegistrySettings.SalesWeekLimitPercent.ToString() + "%");

            // A pending request is shown as "R" + request id + " P" + product id + " D" + date in
            // yyyyMMdd form.
            string pending = null;
            if (RegistrySettings.RequestPending)
                pending = "R" + RegistrySettings.RequestPendingId + " P" + RegistrySettings.RequestProductId + " D" + RegistrySettings.RequestDate.ToString("yyyyMMdd");
            infoItems.Add("RegistrySettings.Pending: " + (pending ?? " None"));

            infoItems.Add("RegistrySettings.ZonerichFixInfo: " + (RegistrySettings.ZonerichFixInfo ?? "None"));

            // other settings
            infoItems.Add("TerminalInfo.IsSupervisor: " + IxveliaRetailSettings.IsSupervisor);
            infoItems.Add("TerminalInfo.BillingEnabled: " + IxveliaRetailSettings.BillingEnabled + (IxveliaRetailSettings.BillingWinbank ? " (winbank)" : ""));
            infoItems.Add("TerminalInfo.ACSEnabled: " + IxveliaRetailSettings.ACSEnabled);

            // Product and promo lines appear only after those catalogues are initialised. Only the
            // exception type name is shown, not the message.
            if (Products.Initialized)
            {
                infoItems.Add("ProductsVersion: " + Products.Default.Version + " (" + Products.Source + (Products.Default.IsCandidate ? ", Candidate" : "") + ")");
                if (Products.InitException != null)
                    infoItems.Add("ProductsInitError: " + Products.InitException.GetType().Name);
                if (Products.NewVersion != null)
                    infoItems.Add("ProductsNewVersion: " + Products.NewVersion.Version);
            }

            // promos
            if (Promos.Initialized)
            {
                infoItems.Add("PromosVersion: " + Promos.Current.Version + " (" + Promos.Source + ")");
                if (Promos.InitException != null)
                    infoItems.Add("PromosInitError: " + Promos.InitException.GetType().Name);
            }

            // application files
            infoItems.Add("ApplicationExecutionPath: " + IxveliaRetail_Application.GetApplicationExecutionPath());
            infoItems.Add("ApplicationDataPath: " + IxveliaRetail_Application.GetApplicationDataPath());

            // Scheduler
            if (scheduler != null)
            {
                // The blank line separates the scheduler block in the message box.
                infoItems.Add(""); 
                infoItems.Add("Scheduler: " + (scheduler.Enabled ? "enabled" : "disabled"));
                var runningTasks = new List<string>();
                // Running tasks and the next scheduled task are listed only while the scheduler is
                // enabled. The count is formatted with thousands separators.
                if (scheduler.Enabled)
                {
                    foreach (Task task in scheduler.Tasks)
                        if (task.IsRunning)
                            runningTasks.Add(task.Name);
                    infoItems.Add("RunningTasks: " + runningTasks.Count.ToString("#,0") + (runningTasks.Count > 0 ? " (" + string.Join(",", runningTasks.ToArray()) + ")" : ""));

                    var scheduledTask = scheduler.CurrentScheduledTask;
                    if (scheduledTask != null && scheduledTask.Scheduled)
                        infoItems.Add("ScheduledTask: " + scheduledTask.Name + " at " + scheduledTask.ScheduledOn.ToString("HH:mm:ss"));
                }

                // Every task is listed, including disabled ones. The "Last:" and "Duration:"
                // suffix is added only when the scheduler is enabled and the task has finished at
                // least once.
                foreach (Task task in scheduler.Tasks)
                {
                    if (task.Enabled)
                    {
                        string suffix = "";
                        if (scheduler.Enabled && task.FinishedOn != DateTime.MinValue)
                            suffix = " (Last:" + Utils.FormatDateTime(task.FinishedOn, "HH:mm:ss", "-") +
                                              (task.LastExecutionDuration != TimeSpan.MinValue ?
                                                  ", Duration:" + Utils.FormatTimeSpanSec(task.LastExecutionDuration) : "") +
                                          ")";
                        infoItems.Add(task + ": " + task.ToSettingsString(true, true, false, false) + suffix);
                    }
                    else
                    {
                        infoItems.Add(task + ": disabled");
                    }
                }
            }

            MessageBox.Show(string.Join("\r\n", infoItems.ToArray()), "QuateBex Support Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region N-EASY BUTTONS
        /// <summary>
        /// Handles ProductSelected from both the airtime and the bill pads. Exceptions from the
        /// routing, including the NotImplementedException for unknown keys, are shown and logged
        /// here.
        /// </summary>
        private void EasyButtons_ProductSelected(object sender, EasyButtons.ProductSelectedEventArgs e)
        {
            try
            {
                EasyButtons_ProductSelected_Unsafe(sender, e);
            }
            catch (Exception ex)
            {
                // For the two action keys tested here, a failure is swallowed silently, with no
                // message and no log entry.
                if (e.Product.ActionKey == "Paysafe_Direct" || e.Product.ActionKey == "Paysafe_Cash")
                    return;

                MessageBoxEx.ShowAndLogError("EasyButtons_ProductSelected", ex);
            }
        }

        /// <summary>
        /// Every product first passes the printer check, including bill payments. Products with an
        /// ActionKey go to a dedicated engine; a null key uses the built-in airtime or bill flow,
        /// chosen by which pad raised the event.
        /// </summary>
        private void EasyButtons_ProductSelected_Unsafe(object sender, EasyButtons.ProductSelectedEventArgs e)
        {
            if (!CheckTopupPrinter())
                return;

            Products.Item product = e.Product;
            switch (product.ActionKey)
            {
                case "Viva_Payment":
                    VivaEngine.ProcessPayment(product, this);
                    break;
                case "Paysafe_Direct":
                    PaysafeDirectEngine.ProcessPayment(product, this);
                    break;
                case "Paysafe_Cash":
                    PaysafeCashEngine.ProcessPayment(product, this);
                    break;
                case "ParkPal_Payment":
                    ParkPalEngine.ProcessPayment(product, this);
                    break;
                case "Funanga_Payment":
                    Funanga_Engine.ProcessPayment(product, this);
                    break;
                case "Stoiximan_Payment":
                    Stoiximan_Engine.ProcessPayment(product, this);
                    break;
                case "Cash2Code_Payment":
                    Cash2Code_Engine.ProcessPayment(product, this);
                    break;
                case "Ixrorel_Payment":
                    Ixrorel_Engine.ProcessPayment(product, this);
                    break;
                case "NoviCash_Payment":
                    NoviCash_Engine.ProcessPayment(product, this);
                    break;
                // Both Okto keys go to the same engine as Cash2Code_Payment.
                case "Okto_Payment":
                    Cash2Code_Engine.ProcessPayment(product, this);
                    break;
                case "Okto_P2M_Payment":
                    Cash2Code_Engine.ProcessPayment(product, this);
                    break;
                case "Ticket365_Payment":
                    Ticket365_Engine.ProcessPayment(product, this);
                    break;
                case "Park_Prilarix":
                    ParkPrilarixEngine.ProcessPayment(product, this);
                    break;
                case "Park_Dralalor":
                    ParkDralalorEngine.ProcessPayment(product, this);
                    break;
                case "ParkNet_Payment":
                    Parknet_Engine.ProcessPayment(product, this);
                    break;
                // A null ActionKey means a plain product. The sender tells which pad raised it,
                // and the product must match that pad's type.
                case null:
                    #region AIRTIME
                    if (sender == EasyButtonsAirtime)
                    {
                        if (!product.IsTopup)
                        {
                            MessageDialog.Show("Το προϊόν " + product.ButtonText + " δεν είναι τύπου αερόχρονου.", "ΣΦΑΛΜΑ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // The sale goes ahead only on OK. DoEvents then lets the closed dialog
                        // repaint before processing starts.
                        DialogResult result = TopupConfirmation.ShowDialog(this, product);
                        if (result != DialogResult.OK) return;

                        Application.DoEvents();
                        // Errors from the topup are caught here with the product's name in the
                        // message, so the outer handler never sees them.
                        try
                        {
                            TopupEngine.ProcessTopupProduct(product, this);
                        }
                        catch (Exception ex)
                        {
                            MessageBoxEx.ShowAndLogError("Πρόβλημα κατά την πώληση του προϊόντος " + product.ButtonText, ex);
                        }
                    }
                    #endregion
                    #region BILLERS
                    else if (sender == EasyButtonsBill)
                    {
                        if (!product.IsBill)
                        {
                            MessageDialog.Show("Το προϊόν " + product.ButtonText + " δεν είναι τύπου billing.", "ΣΦΑΛΜΑ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // A null result means data entry was cancelled or did not validate, and
                        // nothing is paid.
                        BillValidateResult billResult = BillingDataEntry.Show(this, product);
                        if (billResult == null) return;

                        Application.DoEvents();
                        BillingConfirmation confirmationForm = new BillingConfirmation(product, billResult);
                        DialogResult result = confirmationForm.Show(this, product, billResult);
                        // Both OK and Yes continue. Which of the two was returned decides the
                        // first argument passed to BillingEngine below.
                        if (result != DialogResult.OK && result != DialogResult.Yes) return;

                        Application.DoEvents();
                        try
                        {
                            Guid PaymentId;

                            // Yes with both Otro flags on passes 99. OK with OtroEnabled passes
                            // 98. Every other case, including Yes without OtroCardEnabled, uses
                            // the overload without that number.
                            if (IxveliaRetailSettings.OtroEnabled && result == DialogResult.Yes && IxveliaRetailSettings.OtroCardEnabled)
                                BillingEngine.ProcessBillingProduct(99, Guid.Empty, product, billResult, out PaymentId);
                            else if (IxveliaRetailSettings.OtroEnabled && result == DialogResult.OK)
                                BillingEngine.ProcessBillingProduct(98, Guid.Empty, product, billResult, out PaymentId);
                            else
                                BillingEngine.ProcessBillingProduct(Guid.Empty, product, billResult, out PaymentId);
                        }
                        catch (Exception ex)
                        {
                            MessageBoxEx.ShowAndLogError("Πρόβλημα κατά την εξόφληση λογαριασμού " + product.Name, ex);
                        }
                        Application.DoEvents();
                    }
                    #endregion
                    break;
                default:
                    // Any key not listed above reaches the outer handler as an error dialog.
                    throw new NotImplementedException("Action " + product.ActionKey + " is not implemented. Software upgrade needed.");
            }
        }
#endregion

        #region N-EASY BUTTONS ACS

        /// <summary>
        /// Any exception from an ACS action is shown and logged so the button pad stays usable.
        /// </summary>
        private void EasyButtonsAcs_ButtonClick(object sender, EasyButtonsGeneric.ButtonClickEventArgs e)
        {
            try
            {
                EasyButtonsAcs_ButtonClick_Unsafe(sender, e);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowAndLogError("EasyButtonsAcs_ButtonClick", ex);
            }
        }

        /// <summary>
        /// Routes on the button names registered in the constructor.
        /// </summary>
        private void EasyButtonsAcs_ButtonClick_Unsafe(object sender, EasyButtonsGeneric.ButtonClickEventArgs e)
        {
            #region General

            if (e.Name == "ActivateShipment")
            {
                // Only shipment activation checks the receipt printer. The other ACS actions go
                // ahead without it.
                if (!CheckTopupPrinter()) return;
                AcsEngine.ProcessActivateShipment(this);
            }
            else if (e.Name == "CancelShipment")
                AcsEngine.ProcessCancelShipment(this);
            else if (e.Name == "DestroyShipment")
                AcsEngine.ProcessDestroyShipment(this);
            else if (e.Name == "NewShipment")
                AcsEngine.ProcessNewShipment(this);
            else if (e.Name == "Reports")
            {
                Form child = new AcsReports();
                // Reports is opened with the async dialog helper, unlike the modal ShowDialog used
                // by the top-bar buttons.
                IxveliaUI.ShowDialogAsync(child, this);
            }
            else
            {
                // An unknown name shows an error without throwing, so the outer catch is not
                // reached.
                MessageBoxEx.ShowError(new NotImplementedException("EasyButtonsAcs action " + e.Name + " is not implemented. Software upgrade needed."));
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// The designer hides this status item; the products update engine receives it through
        /// NewProductsProcess below.
        /// </summary>
        private void biStatusAutoUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProductsUpdateEngine.StatusItemClick(this);
        }

        #region NEW MESSAGES

        private void biStatusNewMessage_ItemClick(object sender, ItemClickEventArgs e)
        {
            RemoteMessageEngine.StatusNewMessage_ItemClick(this,biStatusNewMessage);
        }

        #endregion

        /// <summary>
        /// Check printer and show warning
        /// </summary>
        /// <returns>true if wizard can continue</returns>
        private static bool CheckTopupPrinter()
        {
            // Continues without asking when a printer name is set and it is not the "none" type,
            // compared ignoring case.
            if (!String.IsNullOrEmpty(IxveliaRetailSettings.TopupPrinter) && !String.Equals(IxveliaRetailSettings.TopupPrinter, IxveliaRetailConstants.Type_None, StringComparison.OrdinalIgnoreCase))
                return true;

            // With no usable printer, the user chooses: Yes continues without a printer, any other
            // answer stops the operation.
            DialogResult printerResult = MessageBoxEx.Ask("Δεν έχετε ορίσει εκτυπωτή αερόχρονου στις Ρυθμίσεις.\r\n\r\nΘέλετε να συνεχίσετε;", "ΕΛΕΓΧΟΣ ΕΚΤΥΠΩΤΗ");
            return printerResult == DialogResult.Yes;
        }

        /// <summary>
        /// Forwards scheduler log events to the application logger by level. A level not listed is
        /// dropped, and only Error passes the exception along.
        /// </summary>
        private void Scheduler_Log(object sender, LogEventArgs e)
        {
            try
            {
                switch (e.LogLevel)
                {
                    case LogLevel.Debug:
                        Logger.Debug(e.Message);
                        break;
                    case LogLevel.Info:
                        Logger.Info(e.Message);
                        break;
                    case LogLevel.Warn:
                        Logger.Warn(e.Message);
                        break;
                    case LogLevel.Error:
                        Logger.Error(e.Message, e.Exception);
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure while logging is itself logged, so it does not propagate back into the
                // scheduler.
                Logger.Error("Scheduler_Log", ex);
            }
        }

        /// <summary>
        /// Runs after each run of the callback-less status task and writes the scheduler's full
        /// status report to the log.
        /// </summary>
        private void SchedulerStatusTask_Finished(object sender, TaskFinishedEventArgs e)
        {
            Logger.Info(scheduler.GetStatusReport());
        }

        /// <summary>
        /// Runs on Closed. It removes the static event handlers first, so engine events no longer
        /// reach this closed form, then stops the scheduler. Errors are only logged.
        /// </summary>
        private void Scheduler_Terminate(object sender, EventArgs e)
        {
            try
            {
                ProductsUpdateEngine.NewProducts -= ProductsUpdateEngine_NewProducts;
                RemoteMessageEngine.NewMessage -= RemoteMessageEngine_NewMessage;
                scheduler.Stop();
            }
            catch (Exception ex)
            {
                Logger.Error("Scheduler_Terminate", ex);
            }
        }

        /// <summary>
        /// Passes both status items, so the engine can update the auto-update and new-message
        /// indicators.
        /// </summary>
        private void ProductsUpdateEngine_NewProducts(object sender, ProductsUpdateEngine.NewProductsEventArgs e)
        {
            ProductsUpdateEngine.NewProductsProcess(this, e.Products, biStatusAutoUpdate, biStatusNewMessage);
        }

        /// <summary>
        /// Gets the new-message status item so the engine can show or update it.
        /// </summary>
        private void RemoteMessageEngine_NewMessage(object sender, EventArgs e)
        {
            RemoteMessageEngine.NewMessageProcess(this,biStatusNewMessage);
        }

        #region CONTACT MENU BUTTON
        /// <summary>
        /// The designer sets this button's DropDownControl to MoreMenu with ActAsDropDown, so the
        /// menu it shows comes from that wiring, not from this handler.
        /// </summary>
        private void ContactMenuButton_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        #endregion
    }
}
