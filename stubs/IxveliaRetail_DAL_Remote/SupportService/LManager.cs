// Stand-in for the LManager support web service (see README): keeps, for the run, the log files terminals upload.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace IxveliaRetail_DAL_Remote.SupportService.LManager
{
    public class LManager
    {
        // Gzipped log text by terminal id and file name.
        private static readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

        public string Url { get; set; }
        public int Timeout { get; set; }

        /// <summary>
        /// Uploads are enabled for a terminal that sends its id and serial number.
        /// </summary>
        public bool LUE(DataSet ds)
        {
            DataRow credentials = ds.Tables["Credentials"].Rows[0];
            return credentials["Terminal_Id"] is Guid && (Guid)credentials["Terminal_Id"] != Guid.Empty &&
                   !string.IsNullOrEmpty(credentials["SerialNumber"] as string);
        }

        /// <summary>
        /// Whether the file is already held.
        /// </summary>
        public bool LFE2(DataSet ds)
        {
            lock (files) return files.ContainsKey(Key(ds));
        }

        public bool ULF2(DataSet ds)
        {
            byte[] content = ds.Tables["Files"].Rows[0]["FileContentCompressed"] as byte[];
            if (content == null || content.Length == 0) return false;

            lock (files) files[Key(ds)] = content;
            return true;
        }

        /// <summary>
        /// Test seam: the gzipped text held under a file name, or null.
        /// </summary>
        public static byte[] Held(string fileName)
        {
            lock (files) return files.Where(f => f.Key.EndsWith("/" + fileName)).Select(f => f.Value).FirstOrDefault();
        }

        private static string Key(DataSet ds)
        {
            return ds.Tables["Credentials"].Rows[0]["Terminal_Id"] + "/" + ds.Tables["Files"].Rows[0]["FileName"];
        }
    }
}
