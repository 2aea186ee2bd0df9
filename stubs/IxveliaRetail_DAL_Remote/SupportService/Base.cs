// Stand-in for the Base support web service (see README): keeps, for the run, the version reports, e-mail registrations and machine facts terminals send.
using System;
using System.Collections.Generic;
using System.Data;

namespace IxveliaRetail_DAL_Remote.SupportService.Base
{
    public class Base
    {
        private static readonly List<object[]> versions = new List<object[]>();
        private static readonly List<object[]> emails = new List<object[]>();
        private static readonly List<object[]> printerFixes = new List<object[]>();
        private static readonly List<object[]> machines = new List<object[]>();

        public string Url { get; set; }
        public int Timeout { get; set; }

        /// <summary>
        /// Keeps the program version a terminal reports; accepted from a terminal that sends its id.
        /// </summary>
        public bool SCAV(DataSet ds)
        {
            return Keep(versions, ds, "ApplicationVersion");
        }

        /// <summary>
        /// Keeps a terminal's e-mail registration; accepted from a terminal that sends its id.
        /// </summary>
        public bool SubmitEmail(DataSet ds)
        {
            return Keep(emails, ds, "EmailSettings");
        }

        /// <summary>
        /// Keeps the Zonerich receipt printer a terminal reports; accepted from a terminal that sends its id.
        /// </summary>
        public bool SZFI(DataSet ds)
        {
            return Keep(printerFixes, ds, "ZonerichFixInfo");
        }

        /// <summary>
        /// Keeps the machine facts a terminal reports; accepted from a terminal that sends its id.
        /// </summary>
        public bool SLMI(DataSet ds)
        {
            return Keep(machines, ds, "LocalMachineInfo");
        }

        /// <summary>
        /// Test seam: the last version report and e-mail registration kept (terminal id first), or null.
        /// </summary>
        public static object[] LastVersion { get { lock (versions) return versions.Count > 0 ? versions[versions.Count - 1] : null; } }
        public static object[] LastEmail { get { lock (emails) return emails.Count > 0 ? emails[emails.Count - 1] : null; } }

        private static bool Keep(List<object[]> list, DataSet ds, string table)
        {
            object terminalId = ds.Tables["Credentials"].Rows[0]["Terminal_Id"];
            if (!(terminalId is Guid)) return false;

            var row = new List<object> { terminalId };
            row.AddRange(ds.Tables[table].Rows[0].ItemArray);
            lock (list) list.Add(row.ToArray());
            return true;
        }
    }
}
