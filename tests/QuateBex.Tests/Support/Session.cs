using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using IxveliaProductsXml;
using IxveliaPromosXml;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using Xunit;

namespace QuateBex.Tests
{
    /// <summary>
    /// The state a login leaves, for the tests that begin behind the activation check: the
    /// stand-in signed in the test account, the shipped catalogues loaded, the receipt printer set.
    /// </summary>
    public static class Session
    {
        public const string Printer = "Receipts";
        private const string Separator = "----------------------------------------";

        public static void LogIn()
        {
            Assert.True(IxveliaRetailDAL_Remote.Login_Five("test", "test1234", IxveliaRetailSettings.LocalSerialNumbers));
            IxveliaRetailSettings.LoginDateTime = DateTime.Now;
            // The registry is shared by every process: a request another run left pending is
            // unknown to this run's in-process server.
            PeldeTra.RegistrySettings.RequestPending = false;
            IxveliaRetailSettings.TopupPrinter = Printer;
            IxveliaRetailSettings.TopupSecondReceipt = false;
            IxveliaRetailSettings.TopupPhoneInReceipt = true;
            string missing = Path.Combine(Path.GetTempPath(), "no-such-catalogue.bin");
            Products.Init(missing, PeldeTra.Utils.DecryptProductsBin, true, false);
            Promos.Init(missing, PeldeTra.Utils.DecryptPromosBin, true);
        }

        /// <summary>The shipped catalogue's product for an ActionKey (or a TopupId when key is null).</summary>
        public static Products.Item Product(string actionKey, int topupId = 0)
        {
            return Products.Default.GetMenusByPage((int)PeldeTra.EasyButtonsMenuPage.Airtime).Concat(Products.Default.GetMenusByPage((int)PeldeTra.EasyButtonsMenuPage.BillWinbank))
                .SelectMany(m => m.Items.Cast<Products.Item>())
                .First(i => actionKey != null ? i.ActionKey == actionKey : i.TopupId == topupId);
        }

        /// <summary>Every receipt printed so far on the test printer, oldest first.</summary>
        public static string[] Receipts()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printout", Printer + ".txt");
            if (!File.Exists(path)) return new string[0];
            return File.ReadAllText(path).Split(new[] { Separator }, StringSplitOptions.None)
                .Select(r => r.Trim('\r', '\n')).Where(r => r.Length > 0).ToArray();
        }

        public static string LastReceipt()
        {
            return Receipts().LastOrDefault();
        }

        /// <summary>Runs a job as on a till whose regional settings are the culture named.</summary>
        public static void InCulture(string name, Action job)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try
            {
                job();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
