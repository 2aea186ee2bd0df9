/*
 * Exposes the application's persisted settings as static properties, most of them mapping one
 * property to one named value read and written through IxveliaRegistry's typed helpers, with the
 * getter passing a fallback value. A few values are composite. Form window states and an engine
 * info object go through parse and format delegates. Email registration details are stored as one
 * pipe-delimited string. Remembered login credentials are stored as a byte array protected with
 * Windows DPAPI for the current user. Three request fields share one Guid-backed storage that the
 * static constructor lays out, and request numbers come from a counter advanced under a lock.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;
using System.ServiceModel;
using System.Configuration;
using Microsoft.Win32;
using System.Xml;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Management;
using log4net;

using IxveliaRetail_Common;
using IxveliaRegistry = IxveliaRetail_Common.IxveliaRegistry;

namespace PeldeTra
{
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Stateless apart from RequestGuidStorage, so every getter reads the stored value afresh and
    /// every setter writes it at once; nothing is cached between calls.
    /// </summary>
    public static class RegistrySettings
    {
        /// <summary>
        /// Getter passes false as the fallback, so the password is hidden unless the value has been
        /// set to true.
        /// </summary>
        public static bool LoginShowPassword
        {
            get { return IxveliaRegistry.GetBoolean("LoginShowPassword", false); }
            set { IxveliaRegistry.SetBoolean("LoginShowPassword", value); }
        }
        /// <summary>
        /// Public mutable field holding the one-character string ";"; it is not backed by the
        /// registry like the properties around it.
        /// </summary>
        public static string IsActive = Convert.ToString(';');
        /// <summary>
        /// Assigned only in the static constructor, which runs before any Request* property can
        /// touch it.
        /// </summary>
        private static IxveliaRegistry.GuidStorage RequestGuidStorage;
        /// <summary>
        /// DateTime.MinValue is the fallback, so callers can compare against it to tell "never
        /// activated" from a real date.
        /// </summary>
        public static DateTime ActivationDate
        {
            get { return IxveliaRegistry.GetDateTime("ActivationDate", DateTime.MinValue); }
            set { IxveliaRegistry.SetDateTime("ActivationDate", value); }
        }
        public static DateTime SoftwareLicenceAcceptedDate
        {
            get { return IxveliaRegistry.GetDateTime("SoftwareLicenceAcceptedDate", DateTime.MinValue); }
            set { IxveliaRegistry.SetDateTime("SoftwareLicenceAcceptedDate", value); }
        }
        /// <summary>
        /// Uses the _Common helper family while the two dates above use the plain family; each
        /// property must keep the same family for get and set so both reach the same stored value.
        /// </summary>
        public static int RemoteSerialNumberMethod
        {
            get { return IxveliaRegistry.GetInt32_Common("RemoteSerialNumberMethod", 0); }
            set { IxveliaRegistry.SetInt32_Common("RemoteSerialNumberMethod", value); }
        }

        /// <summary>
        /// Immutable pair of login strings; only the constructor assigns them, which is how
        /// RememberMe hands back decoded values.
        /// </summary>
        public class Credentials
        {
            public string Username { get; private set; }
            public string Password { get; private set; }
            public Credentials(string username, string password)
            {
                Username = username;
                Password = password;
            }
            /// <summary>
            /// Transforms the array in place and returns nothing. Each byte is XORed with a running
            /// value w = (w + 1129) % 241. For example, the first byte uses 165 and the second uses
            /// (165 + 1129) % 241 = 89. The sequence depends only on position, so applying the
            /// method twice restores the original bytes. A null array is ignored.
            /// </summary>
            public static void EncryptDecrypt(byte[] bytes)
            {
                if (bytes == null)
                    return;
                int w = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    w += 1129;
                    w %= 241;
                    bytes[i] = (byte)(bytes[i] ^ w);
                }
            }
        } /* Credentials */

        /// <summary>
        /// Value type for email registration details whose ToString and TryParse are inverses, so
        /// it can be stored as a single string by EmailRegistrationInfo.
        /// </summary>
        public class EmailSettings
        {
            /// <summary>
            /// Seventeen digits wide, which is why TryParse's pattern demands exactly \d{17} for
            /// the date field.
            /// </summary>
            private const string DateFormat = "yyyyMMddHHmmssfff";
            private static readonly DateTime Epoch = new DateTime(2000, 1, 1);
            public int EmailOption { get; private set; }
            public string EmailAddress { get; private set; }
            public bool EmailAccept { get; private set; }
            public DateTime SubmittedDate { get; private set; }
            /// <summary>
            /// Only SavedRemote has a public setter, so it can be flipped after a remote save
            /// without rebuilding the object.
            /// </summary>
            public bool SavedRemote { get; set; }

            public EmailSettings(int emailOption, string emailAddress, bool emailAccept, DateTime submitedDate, bool savedRemote)
            {
                EmailOption = emailOption;
                EmailAddress = emailAddress;
                EmailAccept = emailAccept;
                SubmittedDate = submitedDate;
                SavedRemote = savedRemote;
            }
            /// <summary>
            /// Produces five fields joined by '|': option, address, accept flag, timestamp and
            /// saved flag, for example "2|x@y|1|&lt;17 digits&gt;|0". An option outside 0–9, such
            /// as 12, is written as two or more characters, which TryParse's single-digit group
            /// then rejects.
            /// </summary>
            public override string ToString()
            {
                return EmailOption.ToString("0") + "|" + EmailAddress + "|" + (EmailAccept ? "1" : "0") + "|" + SubmittedDate.ToString(DateFormat) + "|" + (SavedRemote ? "1" : "0");
            }
            /// <summary>
            /// Returns false and leaves emailSettings null for null input, text not matching the
            /// five-field layout, or digits that do not form a valid timestamp.
            /// </summary>
            public static bool TryParse(string text, out EmailSettings emailSettings)
            {
                emailSettings = null;
                if (text == null) return false;
                // The pattern is anchored at both ends and the address group is greedy, so an
                // address containing '|' still parses: the last three fields are taken from the
                // right.
                var m = Regex.Match(text, @"^(\d)\|(.*)\|(\d)\|(\d{17})\|(\d)$");
                if (!m.Success) { return false; }
                // Safe to parse without checking because the group matched exactly one digit.
                var option = int.Parse(m.Groups[1].Value);
                var address = m.Groups[2].Value;
                // Only "1" means true; any other single digit, such as "7", reads as false rather
                // than failing.
                var accept = m.Groups[3].Value == "1";
                DateTime date;
                // The regex guarantees 17 digits but not a real date, for example month 13, so the
                // exact parse can still fail here.
                if (!DateTime.TryParseExact(m.Groups[4].Value, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    return false;
                }
                var saved = m.Groups[5].Value == "1";
                emailSettings = new EmailSettings(option, address, accept, date, saved);
                return true;
            }
        } /* EmailSettings */






        /// <summary>
        /// Declares the byte layout of the request fields inside the Guid-backed storage before any
        /// Request* property is used.
        /// </summary>
        static RegistrySettings()
        {
            RequestGuidStorage = new IxveliaRegistry.GuidStorage("RequestGuid", true, new Guid("E8947E93-1946-418D-89B6-994AE4B0395C"));
            // Slots are given as offset and length, laid end to end: 0–3, 4–7 and 8–15, sixteen
            // bytes in all, the size of a Guid. Changing a slot's offset or length changes how
            // values already stored are read back.
            RequestGuidStorage.Add("RequestPendingId", 0, 4);
            RequestGuidStorage.Add("RequestProductId", 4, 4);
            RequestGuidStorage.Add("RequestDate", 8, 8);
        }


        /// <summary>
        /// Fallback true, so visual styles stay on until the value is explicitly set to false.
        /// </summary>
        public static bool EnableVisualStyles { get { return IxveliaRegistry.GetBoolean_Common("EnableVisualStyles", true); } set { IxveliaRegistry.SetBoolean_Common("EnableVisualStyles", value); } }
        public static bool EnableFormSkins { get { return IxveliaRegistry.GetBoolean_Common("EnableFormSkins", false); } set { IxveliaRegistry.SetBoolean_Common("EnableFormSkins", value); } }
        public static bool EnableFormSkinsIfNotVista { get { return IxveliaRegistry.GetBoolean_Common("EnableFormSkinsIfNotVista", true); } set { IxveliaRegistry.SetBoolean_Common("EnableFormSkinsIfNotVista", value); } }

        /// <summary>
        /// Gets the form window state.
        /// </summary>
        public static FormWindowCompleteState GetFormState(Form form)
        {
            // The value name is "FormState_" plus the form's Name, so two forms with the same Name
            // share one stored state, and a null form throws before any read.
            return IxveliaRegistry.GetObject<FormWindowCompleteState>("FormState_" + form.Name, FormWindowCompleteState.Parse);
        }
        /// <summary>
        /// Sets the form window state.
        /// </summary>
        public static void SetFormState(Form form, FormWindowCompleteState value)
        {
            // Must use the same name prefix as GetFormState; ConvertToString and Parse are the
            // matching format and parse delegates.
            IxveliaRegistry.SetObject<FormWindowCompleteState>("FormState_" + form.Name, value, FormWindowCompleteState.ConvertToString);
        }

        /// <summary>
        /// Null fallback, so callers see null rather than an empty string when no salt has been
        /// stored.
        /// </summary>
        public static string LocalSnSalt { get { return IxveliaRegistry.GetString_Common("LocalSnSalt", null); } set { IxveliaRegistry.SetString_Common("LocalSnSalt", value); } }

        /// <summary>
        /// Null fallback, so a missing version can be told apart from any real Version.
        /// </summary>
        public static Version InstalledVersion { get { return IxveliaRegistry.GetVersion("InstalledVersion", null); } set { IxveliaRegistry.SetVersion("InstalledVersion", value); } }
        public static DateTime InstalledVersionDate { get { return IxveliaRegistry.GetDateTime("InstalledVersionDate", DateTime.MinValue); } set { IxveliaRegistry.SetDateTime("InstalledVersionDate", value); } }
        public static Version InstalledVersionPrevious { get { return IxveliaRegistry.GetVersion("InstalledVersionPrevious", null); } set { IxveliaRegistry.SetVersion("InstalledVersionPrevious", value); } }

        public static bool DxPreloaderEnabled { get { return IxveliaRegistry.GetBoolean("DxPreloaderEnabled", true); } set { IxveliaRegistry.SetBoolean("DxPreloaderEnabled", value); } }
        /// <summary>
        /// Fallback of 3 seconds; the other worker delay and interval properties below follow the
        /// same pattern with their own fallbacks.
        /// </summary>
        public static int DxPreloaderInitialDelaySeconds { get { return IxveliaRegistry.GetInt32("DxPreloaderInitialDelaySeconds", 3); } set { IxveliaRegistry.SetInt32("DxPreloaderInitialDelaySeconds", value); } }

        public static bool CallbackWorkerEnabled { get { return IxveliaRegistry.GetBoolean("CallbackWorkerEnabled", true); } set { IxveliaRegistry.SetBoolean("CallbackWorkerEnabled", value); } }
        public static int CallbackWorkerInitialDelaySeconds { get { return IxveliaRegistry.GetInt32("CallbackWorkerInitialDelaySeconds", 10); } set { IxveliaRegistry.SetInt32("CallbackWorkerInitialDelaySeconds", value); } }
        public static DateTime CallbackInstalledVersionDate { get { return IxveliaRegistry.GetDateTime("CallbackInstalledVersionDate", DateTime.MinValue); } set { IxveliaRegistry.SetDateTime("CallbackInstalledVersionDate", value); } }

        public static bool RemoteMessageWorkerEnabled { get { return IxveliaRegistry.GetBoolean_Common("RemoteMessageWorkerEnabled", true); } set { IxveliaRegistry.SetBoolean_Common("RemoteMessageWorkerEnabled", value); } }
        public static bool RemoteMessageWorkerPreserveLocalSettings { get { return IxveliaRegistry.GetBoolean_Common("RemoteMessageWorkerPreserveLocalSettings", false); } set { IxveliaRegistry.SetBoolean_Common("RemoteMessageWorkerPreserveLocalSettings", value); } }
        /// <summary>
        /// Both the initial delay and the interval fall back to 90, but the first is in seconds and
        /// the second in minutes.
        /// </summary>
        public static int RemoteMessageWorkerInitialDelaySeconds { get { return IxveliaRegistry.GetInt32_Common("RemoteMessageWorkerInitialDelaySeconds", 90); } set { IxveliaRegistry.SetInt32_Common("RemoteMessageWorkerInitialDelaySeconds", value); } }
        public static int RemoteMessageWorkerIntervalMinutes { get { return IxveliaRegistry.GetInt32_Common("RemoteMessageWorkerIntervalMinutes", 90); } set { IxveliaRegistry.SetInt32_Common("RemoteMessageWorkerIntervalMinutes", value); } }
        public static int RemoteMessageId { get { return IxveliaRegistry.GetInt32_Common("RemoteMessageId", 0); } set { IxveliaRegistry.SetInt32_Common("RemoteMessageId", value); } }
        public static DateTime RemoteMessageReceivedDate { get { return IxveliaRegistry.GetDateTime_Common("RemoteMessageReceivedDate", DateTime.MinValue); } set { IxveliaRegistry.SetDateTime_Common("RemoteMessageReceivedDate", value); } }
        /// <summary>
        /// The nullable helpers take no fallback; null stands for a date that has never been
        /// recorded.
        /// </summary>
        public static DateTime? RemoteMessageDismissedDate { get { return IxveliaRegistry.GetDateTimeNullable_Common("RemoteMessageDismissedDate"); } set { IxveliaRegistry.SetDateTimeNullable_Common("RemoteMessageDismissedDate", value); } }
        public static DateTime? RemoteMessageViewDateFirst { get { return IxveliaRegistry.GetDateTimeNullable_Common("RemoteMessageViewDateFirst"); } set { IxveliaRegistry.SetDateTimeNullable_Common("RemoteMessageViewDateFirst", value); } }
        public static DateTime? RemoteMessageViewDateLast { get { return IxveliaRegistry.GetDateTimeNullable_Common("RemoteMessageViewDateLast"); } set { IxveliaRegistry.SetDateTimeNullable_Common("RemoteMessageViewDateLast", value); } }
        public static int RemoteMessageViewCount { get { return IxveliaRegistry.GetInt32_Common("RemoteMessageViewCount", 0); } set { IxveliaRegistry.SetInt32_Common("RemoteMessageViewCount", value); } }
        public static int RemoteMessagePrintCount { get { return IxveliaRegistry.GetInt32_Common("RemoteMessagePrintCount", 0); } set { IxveliaRegistry.SetInt32_Common("RemoteMessagePrintCount", value); } }
        public static DateTime? RemoteMessageReadDate { get { return IxveliaRegistry.GetDateTimeNullable_Common("RemoteMessageReadDate"); } set { IxveliaRegistry.SetDateTimeNullable_Common("RemoteMessageReadDate", value); } }
        public static string RemoteMessageFeedback { get { return IxveliaRegistry.GetString_Common("RemoteMessageFeedback", null); } set { IxveliaRegistry.SetString_Common("RemoteMessageFeedback", value); } }
        public static bool RemoteMessageViewChanged { get { return IxveliaRegistry.GetBoolean_Common("RemoteMessageViewChanged", false); } set { IxveliaRegistry.SetBoolean_Common("RemoteMessageViewChanged", value); } }

        public static bool ProductsUpdateEnabled { get { return IxveliaRegistry.GetBoolean("ProductsUpdateEnabled", true); } set { IxveliaRegistry.SetBoolean("ProductsUpdateEnabled", value); } }
        public static int ProductsUpdateInitialDelaySeconds { get { return IxveliaRegistry.GetInt32("ProductsUpdateInitialDelaySeconds", 30); } set { IxveliaRegistry.SetInt32("ProductsUpdateInitialDelaySeconds", value); } }
        public static int ProductsUpdateIntervalMinutes { get { return IxveliaRegistry.GetInt32("ProductsUpdateIntervalMinutes", 120); } set { IxveliaRegistry.SetInt32("ProductsUpdateIntervalMinutes", value); } }
        public static bool ProductsDownloadCandidate { get { return IxveliaRegistry.GetBoolean("ProductsDownloadCandidate", false); } set { IxveliaRegistry.SetBoolean("ProductsDownloadCandidate", value); } }
        public static bool ProductsUseOnlyAppRecources { get { return IxveliaRegistry.GetBoolean("ProductsUseOnlyAppRecources", false); } set { IxveliaRegistry.SetBoolean("ProductsUseOnlyAppRecources", value); } }

        public static bool SchedulerStatusTaskEnabled { get { return IxveliaRegistry.GetBoolean("SchedulerStatusTaskEnabled", true); } set { IxveliaRegistry.SetBoolean("SchedulerStatusTaskEnabled", value); } }
        public static int SchedulerStatusTaskInitialDelaySeconds { get { return IxveliaRegistry.GetInt32("SchedulerStatusTaskInitialDelaySeconds", 600); } set { IxveliaRegistry.SetInt32("SchedulerStatusTaskInitialDelaySeconds", value); } }
        public static int SchedulerStatusTaskIntervalMinutes { get { return IxveliaRegistry.GetInt32("SchedulerStatusTaskIntervalMinutes", 300); } set { IxveliaRegistry.SetInt32("SchedulerStatusTaskIntervalMinutes", value); } }

        public static bool LoggerWorkerEnabled { get { return IxveliaRegistry.GetBoolean("LoggerWorkerEnabled", true); } set { IxveliaRegistry.SetBoolean("LoggerWorkerEnabled", value); } }
        public static int LoggerWorkerInitialDelaySeconds { get { return IxveliaRegistry.GetInt32("LoggerWorkerInitialDelaySeconds", 60); } set { IxveliaRegistry.SetInt32("LoggerWorkerInitialDelaySeconds", value); } }
        public static int LoggerWorkerIntervalMinutes { get { return IxveliaRegistry.GetInt32("LoggerWorkerIntervalMinutes", 303); } set { IxveliaRegistry.SetInt32("LoggerWorkerIntervalMinutes", value); } }
        public static DateTime LoggerWorkerLastDate { get { return IxveliaRegistry.GetDateTime("LoggerWorkerLastDate", DateTime.MinValue); } set { IxveliaRegistry.SetDateTime("LoggerWorkerLastDate", value); } }

        public static bool SchedulerEnabled { get { return IxveliaRegistry.GetBoolean("SchedulerEnabled", true); } set { IxveliaRegistry.SetBoolean("SchedulerEnabled", value); } }

        /// <summary>
        /// Decimal helper with fallback 0, stored through the _Common family.
        /// </summary>
        public static decimal SalesWeekLimitPercent { get { return IxveliaRegistry.GetDecimal_Common("SalesWeekLimitPercent", 0); } set { IxveliaRegistry.SetDecimal_Common("SalesWeekLimitPercent", value); } }
        public static DateTime SecurityWarningShownDate { get { return IxveliaRegistry.GetDateTime("SecurityWarningShownDate", DateTime.MinValue); } set { IxveliaRegistry.SetDateTime("SecurityWarningShownDate", value); } }

        #region Argos
        public static int ArgosUpdateInitialDelaySeconds { get { return IxveliaRegistry.GetInt32("ArgosUpdateInitialDelaySeconds", 60); } set { IxveliaRegistry.SetInt32("ArgosUpdateInitialDelaySeconds", value); } }
        /// <summary>
        /// The fallback comes from a shared constant in IxveliaRetailSettings rather than a
        /// literal, unlike its neighbours.
        /// </summary>
        public static int ArgosUpdateIntervalMinutes { get { return IxveliaRegistry.GetInt32("ArgosUpdateIntervalMinutes", IxveliaRetailSettings.ARGOS_UPDATE_TASK_INTERVAL_MINUTES_DEFAULT); } set { IxveliaRegistry.SetInt32("ArgosUpdateIntervalMinutes", value); } }
        public static int ArgosAnalyticsInitialDelaySeconds { get { return IxveliaRegistry.GetInt32("ArgosAnalyticsInitialDelaySeconds", 30); } set { IxveliaRegistry.SetInt32("ArgosAnalyticsInitialDelaySeconds", value); } }
        public static int ArgosAnalyticsIntervalMinutes { get { return IxveliaRegistry.GetInt32("ArgosAnalyticsIntervalMinutes", 120); } set { IxveliaRegistry.SetInt32("ArgosAnalyticsIntervalMinutes", value); } }
        #endregion

        #region Request
        /// <summary>
        /// Private backing counter for GetNextRequestId; callers must go through that method so
        /// increments happen under the lock.
        /// </summary>
        static int RequestGenId { get { return IxveliaRegistry.GetInt32_Common("RequestGenId", 0); } set { IxveliaRegistry.SetInt32_Common("RequestGenId", value); } }

        /// <summary>
        /// Returns a request number in the range 1 to INT_MAX.
        /// </summary>
        public static int GetNextRequestId()
        {
            int requestGenId;
            // The read, increment and write run as one unit under a lock on the type object, so
            // concurrent callers in this process cannot receive the same number. Other code
            // reading or writing RequestGenId directly bypasses it.
            lock (typeof(RegistrySettings))
            {
                requestGenId = RequestGenId;
                // Wraps instead of overflowing. A stored 0 (the fallback) yields 1, and
                // int.MaxValue yields 1 again, so starting from the fallback 0 is never returned.
                if (requestGenId == int.MaxValue)
                {
                    requestGenId = 1;
                }
                else
                {
                    requestGenId++;
                }
                RequestGenId = requestGenId;
                return requestGenId;
            }
        }

        /// <summary>
        /// Gets or sets the pending request identifier.
        /// If this value is -1 there is no pending request.
        /// </summary>
        public static int RequestPendingId { get { return RequestGuidStorage.GetInt32("RequestPendingId", -1); } set { RequestGuidStorage.SetInt32("RequestPendingId", value); } }
        /// <summary>
        /// Gets if there is a request pending.
        /// Do not use this to test if there is a request pending as
        /// minor threading issues may occur as both this and the underlying property calls are not atomic.
        /// </summary>
        public static bool RequestPending { get { return RequestPendingId != -1; } set { if (value) throw new InvalidOperationException("Setting RequestPending to true is invalid."); RequestPendingId = -1; } }
        /// <summary>
        /// Gets or sets the pending request product identifier.
        /// </summary>
        public static int RequestProductId { get { return RequestGuidStorage.GetInt32("RequestProductId", default(int)); } set { RequestGuidStorage.SetInt32("RequestProductId", value); } }
        /// <summary>
        /// Gets or sets the request date.
        /// </summary>
        public static DateTime RequestDate { get { return RequestGuidStorage.GetDateTime("RequestDate", DateTime.MinValue); } set { RequestGuidStorage.SetDateTime("RequestDate", value); } }
        #endregion

        /// <summary>
        /// "Demo" is returned when no value has been stored.
        /// </summary>
        public static string DemoUsername { get { return IxveliaRegistry.GetString("DemoUsername", "Demo"); } set { IxveliaRegistry.SetString("DemoUsername", value); } }

        /// <summary>
        /// Round-trips the engine info through its own Parse and ToString delegates, as the
        /// form-state methods do.
        /// </summary>
        public static ZonerichFix_Engine.Info ZonerichFixInfo { get { return IxveliaRegistry.GetObject_Common<ZonerichFix_Engine.Info>("ZonerichFixInfo", ZonerichFix_Engine.Info.Parse); } set { IxveliaRegistry.SetObject_Common<ZonerichFix_Engine.Info>("ZonerichFixInfo", value, ZonerichFix_Engine.Info.ToString); } }

        /// <summary>
        /// Null fallback; callers must handle a null array when nothing has been stored.
        /// </summary>
        public static int[] PromoRegistry { get { return IxveliaRegistry.GetInt32Array_Common("PromoRegistry", null); } set { IxveliaRegistry.SetInt32Array_Common("PromoRegistry", value); } }
        public static bool PromoRegistryTransmitEnabled { get { return IxveliaRegistry.GetBoolean_Common("PromoRegistryTransmitEnabled", true); } set { IxveliaRegistry.SetBoolean_Common("PromoRegistryTransmitEnabled", value); } }

        /// <summary>
        /// Read-only here; the only write path in this class is Activated_Remove, which deletes the
        /// value so the getter falls back to false.
        /// </summary>
        public static bool Activated { get { return IxveliaRegistry.GetBoolean("Activated", false); } }
        public static void Activated_Remove() { IxveliaRegistry.DeleteKey("Activated"); }

        /// <summary>
        /// The stored name "LookAndFeel_SkinName" differs from the property name, and "Caramel" is
        /// returned when unset.
        /// </summary>
        public static string LookAndFeelSkinName { get { return IxveliaRegistry.GetString("LookAndFeel_SkinName", "Caramel"); } set { IxveliaRegistry.SetString("LookAndFeel_SkinName", value); } }
        public static string TopupPrinter { get { return IxveliaRegistry.GetString("TopupPrinter", null); } set { IxveliaRegistry.SetString("TopupPrinter", value); } }
        public static int TopupPrinterMargin { get { return IxveliaRegistry.GetInt32("TopupPrinterMargin", 50); } set { IxveliaRegistry.SetInt32("TopupPrinterMargin", value); } }
        /// <summary>
        /// Fallback 85; the name gives no unit beyond an integer factor.
        /// </summary>
        public static int TopupPrinterScaleFactor { get { return IxveliaRegistry.GetInt32("TopupPrinterScaleFactor", 85); } set { IxveliaRegistry.SetInt32("TopupPrinterScaleFactor", value); } }
        public static bool BarcodeScanner_Supported { get { return IxveliaRegistry.GetBoolean("BarcodeScanner_Supported", false); } set { IxveliaRegistry.SetBoolean("BarcodeScanner_Supported", value); } }

        public static bool TopupSecondReceipt { get { return IxveliaRegistry.GetBoolean("TopupSecondReceipt", true); } set { IxveliaRegistry.SetBoolean("TopupSecondReceipt", value); } }
        public static bool TopupPhoneInReceipt { get { return IxveliaRegistry.GetBoolean("TopupPhoneInReceipt", true); } set { IxveliaRegistry.SetBoolean("TopupPhoneInReceipt", value); } }

        #region RememberMe
        public static bool RememberWindowsState { get { return IxveliaRegistry.GetBoolean("RememberWindowsState", true); } set { IxveliaRegistry.SetBoolean("RememberWindowsState", value); } }

        /// <summary>
        /// Stores the username and password as one tab-separated UTF-8 string in the "RemEnter"
        /// byte value, protected with DPAPI. Reading returns null when nothing is stored or
        /// decoding fails.
        /// </summary>
        public static Credentials RememberMe
        {
            get
            {
                try
                {
                    // A missing value comes back as null via the fallback, which is treated as
                    // "nothing remembered".
                    byte[] bytes = IxveliaRegistry.GetByteArray("RemEnter", null);
                    if (bytes == null)
                        return null;
                    // Falls back to the XOR transform when DPAPI cannot unprotect the bytes, so
                    // both storage forms decode through this one path.
                    bytes = UnprotectRememberMe(bytes);
                    string str = Encoding.UTF8.GetString(bytes);
                    // Exactly two parts are required, so a username or password containing a tab
                    // makes the getter return null.
                    string[] a = str.Split(new char[] { '\t' });
                    if (a.Length != 2)
                        return null;
                    return new Credentials(a[0], a[1]);
                }
                catch
                {
                    // Any failure, including a fallback decode that yields invalid text, ends as
                    // null rather than an exception.
                    return null;
                }
            }
            set
            {
                // A null value deletes the stored entry instead of writing an empty one, so the
                // getter then returns null.
                if (value != null)
                {
                    // The tab separator must match the Split in the getter.
                    var str = value.Username + '\t' + value.Password;
                    var bytes = Encoding.UTF8.GetBytes(str);
                    // CurrentUser scope with no entropy means only the same Windows user on this
                    // machine can unprotect the bytes later.
                    bytes = ProtectedData.Protect(bytes, null, DataProtectionScope.CurrentUser);
                    IxveliaRegistry.SetByteArray("RemEnter", bytes);
                }
                else
                {
                    IxveliaRegistry.DeleteKey("RemEnter");
                }
            }
        }

        /// <summary>
        /// Returns DPAPI-decrypted bytes when possible. Otherwise it applies the XOR transform to
        /// the passed array itself and returns that same array, so the caller's buffer is modified.
        /// </summary>
        private static byte[] UnprotectRememberMe(byte[] bytes)
        {
            try
            {
                // Throws CryptographicException for bytes that DPAPI did not produce for this
                // user, which is what routes them to the catch.
                return ProtectedData.Unprotect(bytes, null, DataProtectionScope.CurrentUser);
            }
            catch (CryptographicException)
            {
                // Values written by earlier versions use the legacy encoding.
                Credentials.EncryptDecrypt(bytes);
                return bytes;
            }
        }
        #endregion
        #region Email registration details
        /// <summary>
        /// Stored as the string form of EmailSettings under the _Common helpers; malformed or
        /// missing text reads back as null.
        /// </summary>
        public static EmailSettings EmailRegistrationInfo
        {
            get
            {
                var text = IxveliaRegistry.GetString_Common("EmailRegistrationInfo", null);
                EmailSettings result;
                // The boolean result is ignored because TryParse sets result to null on every
                // failure path.
                EmailSettings.TryParse(text, out result);
                return result;
            }
            set
            {
                // Null is passed through to SetString_Common rather than deleting the value,
                // unlike RememberMe's setter.
                var text = value != null ? value.ToString() : null;
                IxveliaRegistry.SetString_Common("EmailRegistrationInfo", text);
            }
        }

        /// <summary>
        /// MinValue fallback marks "never prompted"; together with EmailPromptCount it records how
        /// often the email prompt has been shown.
        /// </summary>
        public static DateTime EmailPromptDate { get { return IxveliaRegistry.GetDateTime_Common("EmailPromptDate", DateTime.MinValue); } set { IxveliaRegistry.SetDateTime_Common("EmailPromptDate", value); } }
        public static int EmailPromptCount { get { return IxveliaRegistry.GetInt32_Common("EmailPromptCount", 0); } set { IxveliaRegistry.SetInt32_Common("EmailPromptCount", value); } }
        #endregion
    } /* RegistrySettings */
} /* PeldeTra */
