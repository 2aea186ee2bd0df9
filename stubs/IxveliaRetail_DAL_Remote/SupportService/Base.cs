// Stand-in for the Base support web service (see README): keeps, for the run, the version reports and e-mail registrations terminals send.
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
