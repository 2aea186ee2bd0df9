using System;
using System.Data;
using System.Windows.Forms;
using IxveliaRetail_Common;

namespace PeldeTra
{
    /// <summary>
    /// Printer fix for Zonerich receipt printers: their receipts are laid out on A3 paper
    /// (TopupReceipt), and the Zonerich printer in use is noted in the registry value
    /// ZonerichFixInfo and reported once to the support service.
    /// </summary>
    public static class ZonerichFix_Engine
    {
        public static bool IsZonerich(string printerName)
        {
            return Utils.Contains_IgnoreCase(printerName, "Zonerich");
        }

        /// <summary>
        /// Notes the receipt printer when it is a Zonerich one that is not noted yet. Never throws.
        /// </summary>
        public static void FixIfNeeded_Safe(Form owner)
        {
            try
            {
                string printer = IxveliaRetailSettings.TopupPrinter;
                Info info = RegistrySettings.ZonerichFixInfo;
                if (IsZonerich(printer) && (info == null || info.Printer != printer))
                {
                    RegistrySettings.ZonerichFixInfo = new Info { Printer = printer, Submitted = false };
                    Logger.Info("ZonerichFix noted printer " + printer);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ZonerichFix_Engine.FixIfNeeded_Safe", ex);
            }
        }

        /// <summary>
        /// Reports a noted printer the support service does not have yet. Never throws.
        /// </summary>
        public static void SubmitZonerichFixInfo_IfNeeded_Safe()
        {
            try
            {
                Info info = RegistrySettings.ZonerichFixInfo;
                var service = info == null || info.Submitted ? null : CallbackEngine.GetService();
                if (service == null) return;

                var ds = CallbackEngine.NewCredentialsDataSet();
                var dt = new DataTable("ZonerichFixInfo");
                dt.Columns.Add("Printer", typeof(string));
                dt.Rows.Add(info.Printer);
                ds.Tables.Add(dt);

                if (service.SZFI(ds))
                {
                    info.Submitted = true;
                    RegistrySettings.ZonerichFixInfo = info;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ZonerichFix_Engine.SubmitZonerichFixInfo_IfNeeded_Safe", ex);
            }
        }

        /// <summary>
        /// The Zonerich printer noted and whether the support service has it; kept in the registry
        /// as "printer|submitted", a missing value is null.
        /// </summary>
        public class Info
        {
            public string Printer { get; set; }
            public bool Submitted { get; set; }

            public static Info Parse(string text)
            {
                if (text == null) return null;
                int bar = text.LastIndexOf('|');
                return new Info { Printer = text.Substring(0, bar), Submitted = bool.Parse(text.Substring(bar + 1)) };
            }

            public static string ToString(Info info)
            {
                return info == null ? null : info.Printer + "|" + info.Submitted;
            }

            public static implicit operator string(Info info)
            {
                return ToString(info);
            }
        }
    }
}
