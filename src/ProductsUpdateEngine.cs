/*
 * Checks a remote PManager service for newer products and promos data and hands any accepted
 * update to the rest of the application. A task callback sends the size and SHA-1 hash of each
 * local file to the service. Each returned encrypted payload is decrypted on a copy and parsed,
 * and the original bytes are written to disk only when parsing succeeds. The new products then go
 * to Products.NewVersion and the NewProducts event, and the promos become current.
 * NewProductsProcess compares the default products with the new ones to build a status label and a
 * message, and StatusItemClick later shows that message through the shared CurrentNewVersionInfo
 * field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using Ixvelia.Tasks;
using IxveliaProductsXml;
using IxveliaPromosXml;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote.SupportServiceCE.PManager;

namespace PeldeTra
{
    internal static class ProductsUpdateEngine
    {
        #region Event

        /// <summary>
        /// Raised only through OnNewProducts, always with a null sender, carrying the parsed
        /// products that were just stored in Products.NewVersion.
        /// </summary>
        internal static event NewProductsEventHandler NewProducts;

        internal delegate void NewProductsEventHandler(object sender, NewProductsEventArgs e);

        internal class NewProductsEventArgs : EventArgs
        {
            internal Products Products { get; private set; }

            internal NewProductsEventArgs(Products products)
            {
                Products = products;
            }
        }

        private static void OnNewProducts(Products products)
        {
            Logger.Info("ProductsUpdateEngine.NewProducts");

            // A static event with no subscribers is null, so the check avoids a
            // NullReferenceException when nothing is listening.
            if (NewProducts != null)
                NewProducts(null, new NewProductsEventArgs(products));
        }

        #endregion Event

        #region TaskCallback

        /// <summary>
        /// Runs one download cycle and publishes what it got: products go to Products.NewVersion
        /// rather than replacing the current set, and promos become current with PManager as their
        /// source. The event is raised after Products.NewVersion is assigned, so handlers already
        /// see the new version. It is raised through executionContext.Invoke rather than called
        /// directly.
        /// </summary>
        internal static void TaskCallback(TaskExecutionContext executionContext)
        {
            Products newProducts;
            Promos newPromos;
            // The safe wrapper means no exception reaches the task runner; on failure both outputs
            // come back null and nothing is published.
            DownloadAndUpdate_Safe(out newProducts, out newPromos);

            if (newProducts != null)
                Products.NewVersion = newProducts;

            if (newPromos != null)
                Promos.SetCurrent(newPromos, PromosSource.PManager);

            if (newProducts != null)
                executionContext.Invoke(delegate { OnNewProducts(newProducts); });
        }

        #endregion TaskCallback

        #region DownloadAndUpdate

        /// <summary>
        /// Any exception from DownloadAndUpdate is logged and both outputs are forced to null. This
        /// happens even if the products file had already been written before the promos step threw.
        /// </summary>
        private static void DownloadAndUpdate_Safe(out Products newProducts, out Promos newPromos)
        {
            try
            {
                DownloadAndUpdate(out newProducts, out newPromos);
            }
            catch (Exception ex)
            {
                Logger.Error("ProductsUpdateEngine.DownloadAndUpdate", ex);
                newProducts = null;
                newPromos = null;
            }
        }

        internal static void DownloadAndUpdate(out Products newProducts, out Promos newPromos)
        {
            Logger.Info("ProductsUpdateEngine.DownloadAndUpdate started");

            string productsFilePath = GetIxveliaProductsFilePath();
            string promosFilePath = GetIxveliaPromosFilePath();

            newProducts = null;
            newPromos = null;

            // If either local path is null, no service call is made and both outputs stay null, so
            // the finish log reports "null" for both.
            if (productsFilePath == null)
            {
                Logger.Warn("Products filePath is not defined");
            }
            else if (promosFilePath == null)
            {
                Logger.Warn("Promos filePath is not defined");
            }
            else
            {
                // application info
                AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
                // The assembly name and version identify this client to the service.
                string applicationType = assemblyName.Name;
                string applicationVersion = assemblyName.Version.ToString();

                // force download of candidate products
                bool productsDownloadCandidate = RegistrySettings.ProductsDownloadCandidate;
                // The candidate flag changes the type sent, for example "App" becomes
                // "App_CANDIDATE". The same flag is also passed to the Products constructor below.
                if (productsDownloadCandidate)
                    applicationType += "_CANDIDATE";

                // A missing file is reported as size 0 with a null hash, so a first run still
                // produces a valid request.
                long productsFileSize = GetFileSize(productsFilePath);
                string productsFileHash = GetFileHash(productsFilePath);
                Logger.Info("Products existing file info: " + productsFileSize.ToString("#,0") + " bytes (hash: " +
                            (productsFileHash ?? "null") + ")");

                long promosFileSize = GetFileSize(promosFilePath);
                string promosFileHash = GetFileHash(promosFilePath);
                Logger.Info("Promos existing file info: " + promosFileSize.ToString("#,0") + " bytes (hash: " +
                            (promosFileHash ?? "null") + ")");

                // call service
                GpapResult gpapResult = Call_PManager_GPAP(applicationType,
                                                           applicationVersion,
                                                           productsFileSize,
                                                           productsFileHash,
                                                           promosFileSize,
                                                           promosFileHash);

                // result
                if (gpapResult != null)
                {
                    // R1 carries products and R2 carries promos, both in the encrypted form kept
                    // on disk. A null or empty array leaves that side unchanged.
                    byte[] productsNewContent = gpapResult.R1;
                    byte[] promosNewContent = gpapResult.R2;
                    byte[] temp;

                    // validate then write products file & create instance
                    if (productsNewContent != null && productsNewContent.Length > 0)
                    {
                        try
                        {
                            // Decryption works on the array in place, so a copy is decrypted and
                            // the original encrypted bytes stay intact for writing to disk.
                            temp = (byte[])productsNewContent.Clone();
                            Utils.DecryptProductsBin(temp);
                            string productsContent = Encoding.UTF8.GetString(temp, 0, temp.Length);
                            // Parsing is the validation step. If the constructor throws,
                            // newProducts stays null and the existing file is not touched.
                            newProducts = new Products(productsContent, null, productsDownloadCandidate);
                            Logger.Info("Products validation success");
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("Products validation failed", ex);
                        }

                        // Writing only after a successful parse keeps an unparseable payload from
                        // replacing a good local file.
                        if (newProducts != null)
                        {
                            WriteAllBytes(productsFilePath, productsNewContent);
                            Logger.Info("Products file updated");
                        }
                    }

                    // validate then write promos file & create instance
                    if (promosNewContent != null && promosNewContent.Length > 0)
                    {
                        try
                        {
                            // Same clone, decrypt in place and parse sequence as for products,
                            // using the promos decryption routine.
                            temp = (byte[])promosNewContent.Clone();
                            Utils.DecryptPromosBin(temp);
                            string promosContent = Encoding.UTF8.GetString(temp, 0, temp.Length);
                            newPromos = new Promos(promosContent);
                            Logger.Info("Promos validation success");
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("Promos validation failed", ex);
                        }

                        if (newPromos != null)
                        {
                            WriteAllBytes(promosFilePath, promosNewContent);
                            Logger.Info("Promos file updated");
                        }
                    }
                }
            }

            // Logs the version of each accepted instance, or "null" when that side was not
            // updated.
            Logger.Info("ProductsUpdateEngine.DownloadAndUpdate finished (products: " +
                        (newProducts != null ? newProducts.Version.ToString() : "null") + ", promos: " +
                        (newPromos != null ? newPromos.Version.ToString() : "null") + ")");
        }

        /// <summary>
        /// Produces a log-friendly form without dumping the payload, for example a 1024-byte R1 and
        /// a null R2 give "(System.Byte[1024], null)".
        /// </summary>
        private static string GpapResultToString(GpapResult gpapResult)
        {
            if (gpapResult == null)
                return null;

            return "(" + (gpapResult.R1 != null ? "System.Byte[" + gpapResult.R1.Length + "]" : "null") +
                   ", " + (gpapResult.R2 != null ? "System.Byte[" + gpapResult.R2.Length + "]" : "null") + ")";
        }

        #endregion DownloadAndUpdate

        #region Utils

        private static long GetFileSize(string filePath)
        {
            if (filePath == null)
                throw new ArgumentNullException("filePath");

            FileInfo fileInfo = new FileInfo(filePath);
            // A missing file counts as 0 bytes instead of throwing.
            return fileInfo.Exists ? fileInfo.Length : 0;
        }

        /// <summary>
        /// Returns the SHA-1 of the file as 40 lowercase hex characters, or null when the file does
        /// not exist.
        /// </summary>
        private static string GetFileHash(string filePath)
        {
            if (filePath == null)
                throw new ArgumentNullException("filePath");

            if (!File.Exists(filePath))
                return null;

            using (FileStream fileStream = File.OpenRead(filePath))
            {
                SHA1Managed sha1 = new SHA1Managed();
                var hash = sha1.ComputeHash(fileStream);
                return ByteArrayToString(hash);
            }
        }

        /// <summary>
        /// Two hex digits per byte, lowercase, so {0x0A, 0xFF} becomes "0aff".
        /// </summary>
        private static string ByteArrayToString(byte[] array)
        {
            if (array == null)
                return null;

            StringBuilder sb = new StringBuilder(array.Length * 2);
            foreach (byte b in array)
                sb.AppendFormat("{0:x2}", b);
            return sb.ToString();
        }

        private static string BytesString(byte[] bytes)
        {
            if (bytes == null)
                return null;
            else
                return "System.Byte[" + bytes.Length + "]";
        }

        /// <summary>
        /// FileMode.Create truncates an existing file before writing, and FileShare.Read lets other
        /// readers open it during the write.
        /// </summary>
        private static void WriteAllBytes(string path, byte[] bytes)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        #endregion Utils

        #region Compare

        /// <summary>
        /// products1 is the old set and products2 the new one. The first pass records old items
        /// with no counterpart in the new set as deleted. The second pass records every new item
        /// that is unmatched or has different ButtonText as added, plus its old counterpart, if
        /// any, as deleted. A changed button text therefore appears in both lists. The first pass
        /// also fires for text changes, but it ignores them because the second pass covers them.
        /// </summary>
        internal static void CompareProducts(Products products1, Products products2,
                                             out string[] productsAdded, out string[] productsDeleted)
        {
            if (products1 == null)
                throw new ArgumentNullException("products1");

            if (products2 == null)
                throw new ArgumentNullException("products2");

            List<string> productsAddedList = new List<string>();
            List<string> productsDeletedList = new List<string>();

            CompareProductsOneWay(products1,
                                  products2,
                                  delegate(Products.Item item1, Products.Item item2)
                                  {
                                      if (item2 == null)
                                      {
                                          productsDeletedList.Add(item1.GetUpgradeName());
                                      }
                                  });
            CompareProductsOneWay(products2,
                                  products1,
                                  delegate(Products.Item item2, Products.Item item1)
                                  {
                                      productsAddedList.Add(item2.GetUpgradeName());

                                      if (item1 != null)
                                      {
                                          productsDeletedList.Add(item1.GetUpgradeName());
                                      }
                                  });

            productsAdded = productsAddedList.ToArray();
            productsDeleted = productsDeletedList.ToArray();

            NaturalOrderSort(productsAdded, StringComparer.OrdinalIgnoreCase);
            NaturalOrderSort(productsDeleted, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Receives an item from the set being walked and its match in the other set, or null when
        /// there is none.
        /// </summary>
        private delegate void CompareCallback(Products.Item item1, Products.Item item2);

        /// <summary>
        /// Visits every item of every menu in products1. The callback fires only when there is no
        /// match or when the ButtonText values differ by ordinal string comparison.
        /// </summary>
        private static void CompareProductsOneWay(Products products1, Products products2, CompareCallback callBack)
        {
            foreach (Products.Menu menu in products1.Menus)
            {
                foreach (Products.Item item1 in menu.Items)
                {
                    Products.Item item2 = products2.GetItemByOtherItem(item1);

                    if (item2 == null || (item1.ButtonText != item2.ButtonText))
                    {
                        callBack(item1, item2);
                    }
                }
            }
        }

        /// <summary>
        /// Natural ordering: every digit run is left-padded to the longest run found in the whole
        /// array, so text comparison orders numbers numerically. For "Item 10" and "Item 9", the
        /// longest run is 2, which gives keys "Item 10" and "Item 09", so 9 sorts first.
        /// </summary>
        private static void NaturalOrderSort(string[] array, StringComparer comparer)
        {
            if (array == null)
                return;

            // find longest sequence of digits in all the array
            int maxNumberLength = 0;
            foreach (var data in array)
            {
                // Null entries are skipped here and keep a null key below.
                if (data == null)
                    continue;

                var matches = Regex.Matches(data, @"\d+");
                foreach (Match m in matches)
                {
                    maxNumberLength = Math.Max(maxNumberLength, m.Value.Length);
                }
            }

            if (maxNumberLength > 0)
            {
                // zero padding and then sort the array
                var keys = new string[array.Length];
                for (int indx = 0; indx < array.Length; ++indx)
                {
                    if (array[indx] == null)
                    {
                        continue;
                    }

                    keys[indx] = Regex.Replace(array[indx], @"\d+",
                                               m => m.Value.PadLeft(maxNumberLength, '0'));
                }

                // Sorts array by the padded keys in the parallel keys array, so the original
                // strings come out without padding.
                Array.Sort(keys, array, comparer);
            }
            else
            {
                // With no digits anywhere, padding would change nothing, so a plain sort is
                // enough.
                Array.Sort(array, comparer);
            }
        }

        #endregion Compare

        #region Service

        /// <summary>
        /// Must be set before a download. While it is null or empty, GetService returns null and
        /// each cycle ends without a result.
        /// </summary>
        internal static string ServiceUrl { get; set; }

        #region Remote Service

        public static string GetIxveliaProductsFilePath()
        {
            // Local copies live in the application data folder, under file names taken from
            // settings.
            return Path.Combine(IxveliaRetail_Application.GetApplicationDataPath(), IxveliaRetailSettings.ProductsLocalFileName);
        }

        public static string GetIxveliaPromosFilePath()
        {
            return Path.Combine(IxveliaRetail_Application.GetApplicationDataPath(), IxveliaRetailSettings.PromosLocalFileName);
        }


        /// <summary>
        /// Returns null when ServiceUrl or RemoteSerialNumber is missing, and the caller treats
        /// that as no update. The 30000 ms timeout is 30 seconds.
        /// </summary>
        private static PManager GetService()
        {
            // Runs before the checks below, so it happens even when no service is created.
            IxveliaRetail_Application.EnsureSslCertificateValidationOK();

            if (string.IsNullOrEmpty(ServiceUrl))
            {
                Logger.Warn("ProductsUpdateEngine - ServiceUrl is not initialized");
                return null;
            }

            if (string.IsNullOrEmpty(IxveliaRetailSettings.RemoteSerialNumber))
            {
                Logger.Warn("ProductsUpdateEngine - RemoteSerialNumber is not set");
                return null;
            }

            return new PManager { Url = ServiceUrl, Timeout = 30000 };
        }

        private static GpapResult Call_PManager_GPAP(string applicationType,
                                                     string applicationVersion,
                                                     long productsFileSize, string productsFileHash,
                                                     long promosFileSize, string promosFileHash)
        {
            PManager service = GetService();

            if (service == null)
                return null;

            // The settings serial gets a "RETAIL-" prefix, for example "12345" becomes
            // "RETAIL-12345".
            string serial = "RETAIL-" + IxveliaRetailSettings.RemoteSerialNumber;

            Logger.Info("ProductsUpdateEngine about to call PManager.GPAP(" + serial + ")");
            GpapResult ret = service.GPAP(0, serial, applicationType, applicationVersion,
                                          productsFileSize, productsFileHash, promosFileSize, promosFileHash);
            Logger.Info("ProductsUpdateEngine result: " + GpapResultToString(ret));

            return ret;
        }

        #endregion Remote Service

        #endregion Service

        #region New products

        /// <summary>
        /// Holds the texts for the status label and for the message box that opens when the label
        /// is clicked.
        /// </summary>
        private class NewVersionInfo
        {
            public string StatusText { get; set; }
            public string MessageTitle { get; set; }
            public string MessageBody { get; set; }
        }

        /// <summary>
        /// Written by NewProductsProcess and read by StatusItemClick. Null means no product change
        /// is pending, and a click then does nothing.
        /// </summary>
        private static NewVersionInfo CurrentNewVersionInfo;

        /// <summary>
        /// Compares Products.Default with newProducts to decide whether to show the update label.
        /// Any exception is logged and swallowed, so a failure leaves the labels in whatever state
        /// they had reached.
        /// </summary>
        public static void NewProductsProcess(Form form,
            Products newProducts, BarStaticItem statusLabel, params BarStaticItem[] statusLabelsToHide)
        {
            try
            {
                // check new products
                string[] productsAdded;
                string[] productsDeleted;
                CompareProducts(Products.Default, newProducts, out productsAdded, out productsDeleted);
                Logger.Info("Products added: " + productsAdded.Length.ToString("#,0") +
                            (productsAdded.Length > 0 ? " (" + String.Join(", ", productsAdded) + ")" : "") +
                            ", products deleted: " + productsDeleted.Length.ToString("#,0") +
                            (productsDeleted.Length > 0 ? " (" + String.Join(", ", productsDeleted) + ")" : ""));

                // show status label or not
                if (productsAdded.Length == 0 && productsDeleted.Length == 0)
                {
                    CurrentNewVersionInfo = null;
                    statusLabel.Visibility = BarItemVisibility.Never;
                }
                else
                {
                    CurrentNewVersionInfo = new NewVersionInfo
                    {
                        StatusText = "Ανανέωση προϊόντων",
                        MessageTitle = "Ανανέωση προϊόντων",
                        MessageBody = GetNewProductsMessage(newProducts, productsAdded, productsDeleted)
                    };
                    statusLabel.Caption = CurrentNewVersionInfo.StatusText;
                    statusLabel.Visibility = BarItemVisibility.Always;

                    // Other status labels are hidden only when the update label is shown; the
                    // no-change branch leaves them alone.
                    foreach (var label in statusLabelsToHide)
                        label.Visibility = BarItemVisibility.Never;

                    // superToolTip
                    ToolTipItem firstItem = (ToolTipItem)statusLabel.SuperTip.Items[0];
                    ToolTipItem secondItem = (ToolTipItem)statusLabel.SuperTip.Items[1];
                    firstItem.Text = "Νέα έκδοση προϊόντων διαθέσιμη";
                    secondItem.Text = "Παρακαλούμε κλείστε και επανεκκινήστε την εφαρμογή για να ολοκληρωθεί η εγκατάσταση της νέας έκδοσης προϊόντων.";
                    secondItem.LeftIndent = 0;
                    secondItem.ImageToTextDistance = 10;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ProductsUpdateWorker_NewProducts", ex);
            }
        }

        /// <summary>
        /// Builds the message from CRLF-joined lines: a header, an added section and a deleted
        /// section (each only when non-empty, behind a blank line), then a restart note.
        /// </summary>
        private static string GetNewProductsMessage(Products products, string[] productsAdded, string[] productsDeleted)
        {
            List<string> list = new List<string>();

            list.Add("Νέα έκδοση προϊόντων διαθέσιμη.");

            if (productsAdded.Length > 0)
            {
                list.Add("");
                list.Add("Προστέθηκαν τα παρακάτω προϊόντα:");
                foreach (var pa in productsAdded)
                    list.Add("- " + pa);
            }

            if (productsDeleted.Length > 0)
            {
                list.Add("");
                list.Add("Αφαιρέθηκαν τα παρακάτω προϊόντα:");
                foreach (var pd in productsDeleted)
                    list.Add("- " + pd);
            }

            list.Add("");
            list.Add("Παρακαλούμε κλείστε και επανεκκινήστε την εφαρμογή");
            list.Add("για να ολοκληρωθεί η εγκατάσταση της νέας έκδοσης προϊόντων.");

            return String.Join("\r\n", list.ToArray());
        }

        /// <summary>
        /// Shows the stored message only while an update is pending. Any error from the message box
        /// is logged instead of thrown.
        /// </summary>
        public static void StatusItemClick(Form form)
        {
            try
            {
                if (CurrentNewVersionInfo != null)
                {
                    MessageBoxEx.ShowInfo(form, CurrentNewVersionInfo.MessageBody, form.Text + " - " + CurrentNewVersionInfo.MessageTitle);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("StatusItem_Click", ex);
            }
        }

        #endregion New products
    }
}
