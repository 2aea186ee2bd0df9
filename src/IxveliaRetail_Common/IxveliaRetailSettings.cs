/*
 * Keeps this run's settings in static properties that any part of the program can set and read,
 * with defaults given by initializers; nothing here reads or saves the registry itself. The values
 * fall into groups: build flags, machine serial numbers, login state, the terminal and user
 * profile, printer and receipt choices, UI preferences, number formats, scheduler limits and local
 * file names.
 */
using System;

namespace IxveliaRetail_Common
{
    /// <summary>
    /// The settings of this run: the build's flags, the terminal and user profile the login
    /// answers, and the printer and UI values copied from the registry at start.
    /// </summary>
    public static class IxveliaRetailSettings
    {
        /// <summary>
        /// Default interval of the update task in minutes: 60 means once an hour.
        /// </summary>
        public const int ARGOS_UPDATE_TASK_INTERVAL_MINUTES_DEFAULT = 60;

        // Build
        public static bool IsQuateBex { get; set; }
        public static bool IsIxveliaRetail { get; set; }
        public static bool IsFreeware { get; set; }
        public static bool IsDemo { get; set; }
        public static bool IsPromo { get; set; }
        public static string CustomBuildSymbol { get; set; } = "";
        public static Version AssemblyVersion { get; set; }

        // Machine identity
        public static int RemoteSerialNumberMethod { get; set; }
        public static string[] LocalSerialNumbers { get; set; }
        /// <summary>The old-format machine id, the last of LocalSerialNumbers.</summary>
        public static string LocalSerialNumber4
        {
            // Returns the fifth entry (index 4) when there are at least five, and null otherwise,
            // also for a null array.
            get { return LocalSerialNumbers != null && LocalSerialNumbers.Length > 4 ? LocalSerialNumbers[4] : null; }
        }
        public static string[] DebugSerialNumbers { get; set; }
        /// <summary>
        /// Starts empty rather than null, like most profile strings below.
        /// </summary>
        public static string RemoteSerialNumber { get; set; } = "";
        public static string RemoteSerialNumberGuessed { get; set; } = "";

        // Login
        public static bool ShowLoginForm { get; set; }
        public static string DefaultUsername { get; set; }
        public static string DefaultPassword { get; set; }
        public static bool DoRemoteLogin { get; set; } = true;
        public static bool RemoteNeedActivation { get; set; }
        /// <summary>
        /// DateTime.MinValue until a login time is set.
        /// </summary>
        public static DateTime LoginDateTime { get; set; } = DateTime.MinValue;

        // Terminal and user profile
        public static string RemoteUsername { get; set; } = "";
        public static string FirstName { get; set; } = "";
        public static string LastName { get; set; } = "";
        public static Guid StoreId { get; set; }
        public static Guid TerminalId { get; set; }
        public static Guid UserId { get; set; }
        public static string TerminalType { get; set; } = "";
        public static string Store_Address1 { get; set; } = "";
        public static string Store_Address2 { get; set; } = "";
        public static string City_Descr { get; set; } = "";
        public static string Store_Telephone1 { get; set; } = "";
        public static string Store_Telephone2 { get; set; } = "";
        public static string Store_email1 { get; set; } = "";
        public static string Store_email2 { get; set; } = "";
        public static bool IsSupervisor { get; set; }
        public static bool BillingEnabled { get; set; }
        public static bool BillingWinbank { get; set; }
        public static bool ACSEnabled { get; set; }
        public static bool OtroEnabled { get; set; }
        public static bool OtroCardEnabled { get; set; }
        /// <summary>
        /// Starts true, unlike the other profile flags above, which start false.
        /// </summary>
        public static bool TerminalSupportsIxveliaTopUp { get; set; } = true;

        // Printer and receipts (copied from the registry at start)
        public static string TopupPrinter { get; set; }
        public static int TopupPrinterMargin { get; set; }
        public static int TopupPrinterScaleFactor { get; set; }
        public static bool TopupSecondReceipt { get; set; }
        public static bool TopupPhoneInReceipt { get; set; }
        public static bool Terminal_BarcodeScanner_Supported { get; set; }
        /// <summary>
        /// Defaults to true, while the other receipt flags start false.
        /// </summary>
        public static bool Sale_TopUp_DoPrint { get; set; } = true;
        public static bool Sale_TopUp_PreviewInsteadOfPrint { get; set; }
        public static bool Sale_TopUp_TranLog { get; set; }

        // UI
        public static string Preferences_LookAndFeelSkinName { get; set; }
        public static bool Preferences_RememberWindowsState { get; set; }
        public static bool Preferences_ModalWindowsMinimize { get; set; }
        public static bool Preferences_ModalWindowsMaximize { get; set; }
        public static bool Messages_AskBeforeClose { get; set; } = true;

        // Formats
        public static string FormatCurrencySales { get; set; } = "#,0.00";
        /// <summary>
        /// Counts of decimal places: quantities default to whole numbers, sales and purchase
        /// amounts to two.
        /// </summary>
        public static int FormatQuantityDecimals { get; set; } = 0;
        public static int FormatCurrencySalesDecimals { get; set; } = 2;
        public static int FormatCurrencyPurchaseDecimals { get; set; } = 2;
        /// <summary>
        /// The edit formats have no group separator: 1234.5 shows as "1234.50", while
        /// FormatCurrencySales gives "1,234.50" in invariant culture.
        /// </summary>
        public static string FormatCurrencySalesEdit { get; set; } = "0.00";
        public static string FormatCurrencyPurchaseEdit { get; set; } = "0.00";
        public static string FormatQuantityEdit { get; set; } = "0";

        // Scheduler
        public static int SchedulerMaximumConcurrency { get; set; } = 1;
        /// <summary>
        /// The minimum interval defaults to one second and the maximum concurrency above to one.
        /// </summary>
        public static TimeSpan SchedulerMinimumInterval { get; set; } = TimeSpan.FromSeconds(1);
        /// <summary>
        /// Day first, then month and a four-digit year, with a 24-hour clock and seconds.
        /// </summary>
        public static string SchedulerLogDateFormat { get; set; } = "dd/MM/yyyy HH:mm:ss";

        // Local files under the application-data folder
        public static string ProductsLocalFileName { get; set; } = "Products.bin";
        public static string PromosLocalFileName { get; set; } = "Promos.bin";
    }
}
