#pragma warning disable
namespace PeldeTra
{
    partial class SaleForm
    {
        /// <summary>
        /// Καθαρισμός πόρων που χρησιμοποιούνται.
        /// </summary>
        /// <param name="disposing">
        /// true εάν οι χειρισμένοι πόροι είναι να ελευθερωθούν αλλιώς false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Απαιτούμενη μέθοδος για την υποστήριξη του Σχεδιαστή - μην τροποποιείτε
        /// τα περιεχόμενα αυτής της μεθόδου με τον επεξεργαστή κώδικα.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleForm));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            this.EasyButtonsAirtime = new PeldeTra.EasyButtons();
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barStandard = new DevExpress.XtraBars.Bar();
            this.LogoStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.ReportsButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.SettingsButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.PreferencesButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.SupportButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.MoreButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.MoreMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.UserCallback2Button = new DevExpress.XtraBars.BarLargeButtonItem();
            this.UserCheckCardButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.LastMessageButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.EmailDataEntryButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.AboutButton2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.UserCallbackButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ContactMenuButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.AboutButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ExitButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barStatusBar = new DevExpress.XtraBars.Bar();
            this.biStatusStore = new DevExpress.XtraBars.BarStaticItem();
            this.biStatusUser = new DevExpress.XtraBars.BarStaticItem();
            this.biStatusAutoUpdate = new DevExpress.XtraBars.BarStaticItem();
            this.biStatusNewMessage = new DevExpress.XtraBars.BarStaticItem();
            this.biStatusDate = new DevExpress.XtraBars.BarStaticItem();
            this.biStatusTime = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.StatusTimer = new System.Windows.Forms.Timer(this.components);
            this.MainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.AirtimeTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.BillTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.EasyButtonsBill = new PeldeTra.EasyButtons();
            this.AcsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.EasyButtonsAcs = new PeldeTra.EasyButtonsGeneric();
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoreMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).BeginInit();
            this.MainTabControl.SuspendLayout();
            this.AirtimeTabPage.SuspendLayout();
            this.BillTabPage.SuspendLayout();
            this.AcsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // EasyButtonsAirtime
            // 
            this.EasyButtonsAirtime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EasyButtonsAirtime.Location = new System.Drawing.Point(5, 5);
            this.EasyButtonsAirtime.Margin = new System.Windows.Forms.Padding(0);
            this.EasyButtonsAirtime.Name = "EasyButtonsAirtime";
            this.EasyButtonsAirtime.Size = new System.Drawing.Size(1107, 390);
            this.EasyButtonsAirtime.TabIndex = 0;
            this.EasyButtonsAirtime.ProductSelected += new PeldeTra.EasyButtons.ProductSelectedEventHandler(this.EasyButtons_ProductSelected);
            // 
            // BarManager
            // 
            this.BarManager.AllowCustomization = false;
            this.BarManager.AllowMoveBarOnToolbar = false;
            this.BarManager.AllowQuickCustomization = false;
            this.BarManager.AllowShowToolbarsPopup = false;
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barStandard,
            this.barStatusBar});
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.Form = this;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.biStatusUser,
            this.biStatusTime,
            this.biStatusDate,
            this.biStatusStore,
            this.SettingsButton,
            this.PreferencesButton,
            this.ReportsButton,
            this.ExitButton,
            this.LogoStaticItem,
            this.SupportButton,
            this.AboutButton,
            this.MoreButton,
            this.LastMessageButton,
            this.UserCallback2Button,
            this.UserCheckCardButton,
            this.UserCallbackButton,
            this.biStatusNewMessage,
            this.AboutButton2,
            this.ContactMenuButton,
            this.biStatusAutoUpdate,
            this.EmailDataEntryButton});
            this.BarManager.MainMenu = this.barStandard;
            this.BarManager.MaxItemId = 25;
            this.BarManager.StatusBar = this.barStatusBar;
            // 
            // barStandard
            // 
            this.barStandard.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.barStandard.Appearance.Options.UseFont = true;
            this.barStandard.BarName = "Standard";
            this.barStandard.DockCol = 0;
            this.barStandard.DockRow = 0;
            this.barStandard.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barStandard.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.LogoStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ReportsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.SettingsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.PreferencesButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.SupportButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.MoreButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.UserCallbackButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ContactMenuButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.AboutButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExitButton)});
            this.barStandard.OptionsBar.AllowQuickCustomization = false;
            this.barStandard.OptionsBar.DisableClose = true;
            this.barStandard.OptionsBar.DisableCustomization = true;
            this.barStandard.OptionsBar.DrawDragBorder = false;
            this.barStandard.OptionsBar.UseWholeRow = true;
            this.barStandard.Text = "Standard";
            // 
            // LogoStaticItem
            // 
            this.LogoStaticItem.Glyph = global::PeldeTra.Properties.Resources.quateBex_Logo_Small;
            this.LogoStaticItem.Id = 9;
            this.LogoStaticItem.LeftIndent = 8;
            this.LogoStaticItem.Name = "LogoStaticItem";
            this.LogoStaticItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.LogoStaticItem.RightIndent = 10;
            this.LogoStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ReportsButton
            // 
            this.ReportsButton.Caption = "Αναφορές";
            this.ReportsButton.Id = 7;
            this.ReportsButton.LargeGlyph = global::PeldeTra.Properties.Resources.button_report_sales_48;
            this.ReportsButton.Name = "ReportsButton";
            this.ReportsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReportsButton_ItemClick);
            // 
            // SettingsButton
            // 
            this.SettingsButton.Caption = "Ρυθμίσεις";
            this.SettingsButton.Id = 5;
            this.SettingsButton.LargeGlyph = global::PeldeTra.Properties.Resources.settings_48;
            this.SettingsButton.Name = "SettingsButton";
            this.SettingsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SettingsButton_ItemClick);
            // 
            // PreferencesButton
            // 
            this.PreferencesButton.Caption = "Προτιμήσεις";
            this.PreferencesButton.Id = 6;
            this.PreferencesButton.LargeGlyph = global::PeldeTra.Properties.Resources.computer_48;
            this.PreferencesButton.Name = "PreferencesButton";
            this.PreferencesButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PreferencesButton_ItemClick);
            // 
            // SupportButton
            // 
            this.SupportButton.Caption = "Υποστήριξη";
            this.SupportButton.Id = 10;
            this.SupportButton.LargeGlyph = global::PeldeTra.Properties.Resources.help_48;
            this.SupportButton.Name = "SupportButton";
            this.SupportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SupportButton_ItemClick);
            // 
            // MoreButton
            // 
            this.MoreButton.ActAsDropDown = true;
            this.MoreButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.MoreButton.Caption = "Περισσότερα";
            this.MoreButton.DropDownControl = this.MoreMenu;
            this.MoreButton.Id = 15;
            this.MoreButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("MoreButton.LargeGlyph")));
            this.MoreButton.Name = "MoreButton";
            this.MoreButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // MoreMenu
            // 
            this.MoreMenu.AllowRibbonQATMenu = false;
            this.MoreMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.UserCallback2Button),
            new DevExpress.XtraBars.LinkPersistInfo(this.UserCheckCardButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.LastMessageButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.EmailDataEntryButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.AboutButton2)});
            this.MoreMenu.Manager = this.BarManager;
            this.MoreMenu.MenuAppearance.Menu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.MoreMenu.MenuAppearance.Menu.Options.UseFont = true;
            this.MoreMenu.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesText;
            this.MoreMenu.Name = "MoreMenu";
            // 
            // UserCallback2Button
            // 
            this.UserCallback2Button.Caption = "Επικοινωνήστε\r\nΜαζί μου";
            this.UserCallback2Button.Id = 17;
            this.UserCallback2Button.LargeGlyph = global::PeldeTra.Properties.Resources.phone_48;
            this.UserCallback2Button.Name = "UserCallback2Button";
            this.UserCallback2Button.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UserCallbackButton_ItemClick);
            // 
            // UserCheckCardButton
            // 
            this.UserCheckCardButton.Caption = "Κάρτα\r\nπρος έλεγχο";
            this.UserCheckCardButton.Enabled = false;
            this.UserCheckCardButton.Id = 25;
            this.UserCheckCardButton.LargeGlyph = global::PeldeTra.Properties.Resources.cardCheck48;
            this.UserCheckCardButton.Name = "UserCheckCardButton";
            this.UserCheckCardButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UserCheckCardButton_ItemClick);
            // 
            // LastMessageButton
            // 
            this.LastMessageButton.Caption = "Τελευταίο μήνυμα\r\nαπό Ixvelia";
            this.LastMessageButton.Glyph = global::PeldeTra.Properties.Resources.email_32;
            this.LastMessageButton.Id = 16;
            this.LastMessageButton.LargeGlyph = global::PeldeTra.Properties.Resources.email_48;
            this.LastMessageButton.Name = "LastMessageButton";
            this.LastMessageButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LastMessageButton_ItemClick);
            // 
            // EmailDataEntryButton
            // 
            this.EmailDataEntryButton.Caption = "Καταχώρηση e-Mail";
            this.EmailDataEntryButton.Glyph = ((System.Drawing.Image)(resources.GetObject("EmailDataEntryButton.Glyph")));
            this.EmailDataEntryButton.Id = 23;
            this.EmailDataEntryButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("EmailDataEntryButton.LargeGlyph")));
            this.EmailDataEntryButton.Name = "EmailDataEntryButton";
            this.EmailDataEntryButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EmailDataEntryButton_ItemClick);
            // 
            // AboutButton2
            // 
            this.AboutButton2.Caption = "Σχετικά";
            this.AboutButton2.Glyph = global::PeldeTra.Properties.Resources.questionmark_48;
            this.AboutButton2.Id = 20;
            this.AboutButton2.LargeGlyph = global::PeldeTra.Properties.Resources.questionmark_48;
            this.AboutButton2.Name = "AboutButton2";
            this.AboutButton2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.AboutButton2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AboutButton_ItemClick);
            // 
            // UserCallbackButton
            // 
            this.UserCallbackButton.Caption = "Επικοινωνία";
            this.UserCallbackButton.Id = 18;
            this.UserCallbackButton.LargeGlyph = global::PeldeTra.Properties.Resources.phone_48;
            this.UserCallbackButton.Name = "UserCallbackButton";
            this.UserCallbackButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.UserCallbackButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UserCallbackButton_ItemClick);
            // 
            // ContactMenuButton
            // 
            this.ContactMenuButton.ActAsDropDown = true;
            this.ContactMenuButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.ContactMenuButton.Caption = "Επικοινωνία";
            this.ContactMenuButton.DropDownControl = this.MoreMenu;
            this.ContactMenuButton.Id = 21;
            this.ContactMenuButton.LargeGlyph = global::PeldeTra.Properties.Resources.ixvelia_remote_48;
            this.ContactMenuButton.Name = "ContactMenuButton";
            this.ContactMenuButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ContactMenuButton_ItemClick);
            // 
            // AboutButton
            // 
            this.AboutButton.Caption = "Σχετικά";
            this.AboutButton.Id = 11;
            this.AboutButton.LargeGlyph = global::PeldeTra.Properties.Resources.questionmark_48;
            this.AboutButton.Name = "AboutButton";
            this.AboutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AboutButton_ItemClick);
            // 
            // ExitButton
            // 
            this.ExitButton.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ExitButton.Caption = "Έξοδος";
            this.ExitButton.Id = 8;
            this.ExitButton.LargeGlyph = global::PeldeTra.Properties.Resources.quit_48;
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExitButton_ItemClick);
            // 
            // barStatusBar
            // 
            this.barStatusBar.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.barStatusBar.Appearance.Options.UseFont = true;
            this.barStatusBar.BarName = "Status bar";
            this.barStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatusBar.DockCol = 0;
            this.barStatusBar.DockRow = 0;
            this.barStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biStatusStore),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStatusUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStatusAutoUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStatusNewMessage),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStatusDate),
            new DevExpress.XtraBars.LinkPersistInfo(this.biStatusTime)});
            this.barStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.barStatusBar.OptionsBar.DrawDragBorder = false;
            this.barStatusBar.OptionsBar.UseWholeRow = true;
            this.barStatusBar.Text = "Status bar";
            // 
            // biStatusStore
            // 
            this.biStatusStore.Caption = "Store";
            this.biStatusStore.Glyph = global::PeldeTra.Properties.Resources.shop_15;
            this.biStatusStore.Id = 0;
            this.biStatusStore.Name = "biStatusStore";
            this.biStatusStore.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem5.Text = "Κατάστημα";
            toolTipItem5.Appearance.Image = global::PeldeTra.Properties.Resources.shop_32;
            toolTipItem5.Appearance.Options.UseImage = true;
            toolTipItem5.Image = global::PeldeTra.Properties.Resources.shop_32;
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Store";
            superToolTip1.Items.Add(toolTipTitleItem5);
            superToolTip1.Items.Add(toolTipItem5);
            this.biStatusStore.SuperTip = superToolTip1;
            this.biStatusStore.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // biStatusUser
            // 
            this.biStatusUser.Caption = "User";
            this.biStatusUser.Glyph = global::PeldeTra.Properties.Resources.user_red_15;
            this.biStatusUser.Id = 2;
            this.biStatusUser.LeftIndent = 1;
            this.biStatusUser.Name = "biStatusUser";
            this.biStatusUser.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem6.Text = "Χρήστης";
            toolTipItem6.Appearance.Image = global::PeldeTra.Properties.Resources.user_red_32;
            toolTipItem6.Appearance.Options.UseImage = true;
            toolTipItem6.Image = global::PeldeTra.Properties.Resources.user_red_32;
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "User";
            superToolTip2.Items.Add(toolTipTitleItem6);
            superToolTip2.Items.Add(toolTipItem6);
            this.biStatusUser.SuperTip = superToolTip2;
            this.biStatusUser.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // biStatusAutoUpdate
            // 
            this.biStatusAutoUpdate.Caption = "StatusAutoUpdate";
            this.biStatusAutoUpdate.Glyph = global::PeldeTra.Properties.Resources.new_stuff_15;
            this.biStatusAutoUpdate.Id = 22;
            this.biStatusAutoUpdate.Name = "biStatusAutoUpdate";
            this.biStatusAutoUpdate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem7.Text = "Title";
            toolTipItem7.Appearance.Image = global::PeldeTra.Properties.Resources.new_stuff_32;
            toolTipItem7.Appearance.Options.UseImage = true;
            toolTipItem7.Image = global::PeldeTra.Properties.Resources.new_stuff_32;
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Content";
            superToolTip3.Items.Add(toolTipTitleItem7);
            superToolTip3.Items.Add(toolTipItem7);
            this.biStatusAutoUpdate.SuperTip = superToolTip3;
            this.biStatusAutoUpdate.TextAlignment = System.Drawing.StringAlignment.Near;
            this.biStatusAutoUpdate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.biStatusAutoUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biStatusAutoUpdate_ItemClick);
            // 
            // biStatusNewMessage
            // 
            this.biStatusNewMessage.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.biStatusNewMessage.Caption = "1 Νέο Μήνυμα";
            this.biStatusNewMessage.Glyph = global::PeldeTra.Properties.Resources.email_16_15;
            this.biStatusNewMessage.Id = 19;
            this.biStatusNewMessage.Name = "biStatusNewMessage";
            this.biStatusNewMessage.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.biStatusNewMessage.RightIndent = 1;
            superToolTip4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem8.Text = "Title";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Content";
            toolTipTitleItem9.LeftIndent = 6;
            toolTipTitleItem9.Text = "Footer";
            superToolTip4.Items.Add(toolTipTitleItem8);
            superToolTip4.Items.Add(toolTipItem8);
            superToolTip4.Items.Add(toolTipTitleItem9);
            this.biStatusNewMessage.SuperTip = superToolTip4;
            this.biStatusNewMessage.TextAlignment = System.Drawing.StringAlignment.Near;
            this.biStatusNewMessage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.biStatusNewMessage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biStatusNewMessage_ItemClick);
            // 
            // biStatusDate
            // 
            this.biStatusDate.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.biStatusDate.Caption = "Date";
            this.biStatusDate.Glyph = global::PeldeTra.Properties.Resources.calendar_15;
            this.biStatusDate.Id = 3;
            this.biStatusDate.Name = "biStatusDate";
            this.biStatusDate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.biStatusDate.RightIndent = 1;
            this.biStatusDate.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // biStatusTime
            // 
            this.biStatusTime.Caption = "Time";
            this.biStatusTime.Glyph = global::PeldeTra.Properties.Resources.clock_15;
            this.biStatusTime.Id = 4;
            this.biStatusTime.Name = "biStatusTime";
            this.biStatusTime.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.biStatusTime.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // StatusTimer
            // 
            this.StatusTimer.Enabled = true;
            this.StatusTimer.Interval = 500;
            this.StatusTimer.Tick += new System.EventHandler(this.StatusTimer_Tick);
            // 
            // MainTabControl
            // 
            this.MainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainTabControl.AppearancePage.Header.Font = new System.Drawing.Font("Arial Narrow", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.MainTabControl.AppearancePage.Header.Options.UseFont = true;
            this.MainTabControl.Location = new System.Drawing.Point(9, 87);
            this.MainTabControl.Margin = new System.Windows.Forms.Padding(0, 7, 0, 5);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.Padding = new System.Windows.Forms.Padding(3);
            this.MainTabControl.SelectedTabPage = this.AirtimeTabPage;
            this.MainTabControl.Size = new System.Drawing.Size(1124, 470);
            this.MainTabControl.TabIndex = 5;
            this.MainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.AirtimeTabPage,
            this.BillTabPage,
            this.AcsTabPage});
            this.MainTabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.MainTabControl_SelectedPageChanging);
            // 
            // AirtimeTabPage
            // 
            this.AirtimeTabPage.Controls.Add(this.EasyButtonsAirtime);
            this.AirtimeTabPage.Image = global::PeldeTra.Properties.Resources.header_airtime_123_40;
            this.AirtimeTabPage.ImagePadding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.AirtimeTabPage.Name = "AirtimeTabPage";
            this.AirtimeTabPage.Padding = new System.Windows.Forms.Padding(5);
            this.AirtimeTabPage.Size = new System.Drawing.Size(1117, 400);
            // 
            // BillTabPage
            // 
            this.BillTabPage.Controls.Add(this.EasyButtonsBill);
            this.BillTabPage.Image = global::PeldeTra.Properties.Resources.header_bill_123_40;
            this.BillTabPage.ImagePadding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.BillTabPage.Name = "BillTabPage";
            this.BillTabPage.Padding = new System.Windows.Forms.Padding(5);
            this.BillTabPage.Size = new System.Drawing.Size(1117, 400);
            // 
            // EasyButtonsBill
            // 
            this.EasyButtonsBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EasyButtonsBill.Location = new System.Drawing.Point(5, 5);
            this.EasyButtonsBill.Margin = new System.Windows.Forms.Padding(0);
            this.EasyButtonsBill.MenuPage = PeldeTra.EasyButtonsMenuPage.Bill;
            this.EasyButtonsBill.Name = "EasyButtonsBill";
            this.EasyButtonsBill.Size = new System.Drawing.Size(1107, 390);
            this.EasyButtonsBill.TabIndex = 11;
            this.EasyButtonsBill.ProductSelected += new PeldeTra.EasyButtons.ProductSelectedEventHandler(this.EasyButtons_ProductSelected);
            // 
            // AcsTabPage
            // 
            this.AcsTabPage.Controls.Add(this.EasyButtonsAcs);
            this.AcsTabPage.Image = global::PeldeTra.Properties.Resources.header_acs_kiosk_express_123_40;
            this.AcsTabPage.ImagePadding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.AcsTabPage.Name = "AcsTabPage";
            this.AcsTabPage.Padding = new System.Windows.Forms.Padding(5);
            this.AcsTabPage.Size = new System.Drawing.Size(1117, 400);
            // 
            // EasyButtonsAcs
            // 
            this.EasyButtonsAcs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EasyButtonsAcs.Location = new System.Drawing.Point(5, 5);
            this.EasyButtonsAcs.Name = "EasyButtonsAcs";
            this.EasyButtonsAcs.Size = new System.Drawing.Size(1107, 390);
            this.EasyButtonsAcs.TabIndex = 0;
            this.EasyButtonsAcs.ButtonClick += new PeldeTra.EasyButtonsGeneric.ButtonClickEventHandler(this.EasyButtonsAcs_ButtonClick);
            // 
            // SaleForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1142, 594);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SaleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuateBex";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MoreMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).EndInit();
            this.MainTabControl.ResumeLayout(false);
            this.AirtimeTabPage.ResumeLayout(false);
            this.BillTabPage.ResumeLayout(false);
            this.AcsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EasyButtons EasyButtonsAirtime;
        private DevExpress.XtraBars.BarManager BarManager;
        private DevExpress.XtraBars.BarStaticItem biStatusStore;
        private DevExpress.XtraBars.BarStaticItem biStatusUser;
        private DevExpress.XtraBars.BarStaticItem biStatusTime;
        private DevExpress.XtraBars.BarStaticItem biStatusDate;
        private DevExpress.XtraBars.Bar barStandard;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar barStatusBar;
        private System.Windows.Forms.Timer StatusTimer;
        private DevExpress.XtraBars.BarLargeButtonItem SettingsButton;
        private DevExpress.XtraBars.BarLargeButtonItem PreferencesButton;
        private DevExpress.XtraBars.BarLargeButtonItem ReportsButton;
        private DevExpress.XtraBars.BarLargeButtonItem ExitButton;
        private DevExpress.XtraBars.BarStaticItem LogoStaticItem;
        private DevExpress.XtraBars.BarLargeButtonItem SupportButton;
        private DevExpress.XtraBars.BarLargeButtonItem AboutButton;
        private DevExpress.XtraTab.XtraTabControl MainTabControl;
        private DevExpress.XtraTab.XtraTabPage BillTabPage;
        private DevExpress.XtraTab.XtraTabPage AirtimeTabPage;
        private EasyButtons EasyButtonsBill;
        private DevExpress.XtraTab.XtraTabPage AcsTabPage;
        private EasyButtonsGeneric EasyButtonsAcs;
        private DevExpress.XtraBars.BarLargeButtonItem MoreButton;
        private DevExpress.XtraBars.PopupMenu MoreMenu;
        private DevExpress.XtraBars.BarLargeButtonItem LastMessageButton;
        private DevExpress.XtraBars.BarLargeButtonItem UserCallback2Button;
        private DevExpress.XtraBars.BarLargeButtonItem UserCheckCardButton;
        private DevExpress.XtraBars.BarLargeButtonItem UserCallbackButton;
        private DevExpress.XtraBars.BarStaticItem biStatusNewMessage;
        private DevExpress.XtraBars.BarLargeButtonItem AboutButton2;
        private DevExpress.XtraBars.BarLargeButtonItem ContactMenuButton;
        private DevExpress.XtraBars.BarStaticItem biStatusAutoUpdate;
        private DevExpress.XtraBars.BarLargeButtonItem EmailDataEntryButton;
    }
}
#pragma warning restore
