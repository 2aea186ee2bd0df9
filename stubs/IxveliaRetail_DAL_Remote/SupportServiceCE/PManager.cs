// Stand-in for the PManager support web service (see README): serves the catalogue files of a folder, encrypted, when the client's copy differs.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace IxveliaRetail_DAL_Remote.SupportServiceCE.PManager
{
    /// <summary>
    /// R1 = encrypted products file, R2 = encrypted promos file; null = no update.
    /// </summary>
    public class GpapResult
    {
        public byte[] R1 { get; set; }
        public byte[] R2 { get; set; }
    }

    public class PManager
    {
        public string Url { get; set; }
        public int Timeout { get; set; }

        /// <summary>
        /// The catalogue folder is QUATEBEX_CATALOGUE or "catalogue" beside the program; it holds
        /// Products.xml and Promos.xml (plain text; either may be missing).
        /// </summary>
        public GpapResult GPAP(int store, string serial, string applicationType, string applicationVersion,
            long productsFileSize, string productsFileHash, long promosFileSize, string promosFileHash)
        {
            string folder = Environment.GetEnvironmentVariable("QUATEBEX_CATALOGUE") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue");
            return new GpapResult
            {
                R1 = Serve(Path.Combine(folder, "Products.xml"), PeldeTra.Utils.DecryptProductsBin, productsFileSize, productsFileHash),
                R2 = Serve(Path.Combine(folder, "Promos.xml"), PeldeTra.Utils.DecryptPromosBin, promosFileSize, promosFileHash)
            };
        }

        // The file encrypted as the client stores it, or null when the client holds the same bytes
        // (same size and SHA-1).
        private static byte[] Serve(string path, Action<byte[]> encrypt, long size, string hash)
        {
            if (!File.Exists(path)) return null;

            byte[] data = File.ReadAllBytes(path);
            encrypt(data);
            using (SHA1 sha1 = SHA1.Create())
            {
                string dataHash = string.Concat(sha1.ComputeHash(data).Select(b => b.ToString("x2")));
                return data.Length == size && dataHash == hash ? null : data;
            }
        }
    }
}
