/*
 * Runs the scheduler's background jobs and the contact menu's handlers as SaleForm would, each
 * through its task callback or click handler. A shown Form is the tasks' context and the owner of
 * their dialogs. Each test scripts the modal dialogs it expects with DialogDriver. It then waits
 * with Until, which pumps the message loop so queued work and dialogs can run. Tests that
 * subscribe to static events, set the environment variable or write files undo that in finally
 * blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using Ixvelia.Tasks;
using IxveliaProductsXml;
using IxveliaRetail_DAL_Remote;
using IxveliaRetail_DAL_Remote.SupportService.Base;
using IxveliaRetail_DAL_Remote.SupportService.LManager;
using IxveliaRetail_DAL_Remote.SupportServiceCE.NMessages;
using PeldeTra;
using Xunit;

namespace QuateBex.Tests
{
    /// <summary>
    /// The scheduler's jobs and the contact menu, each run through its task callback or menu entry
    /// with a form standing for SaleForm (the tasks' context and the dialogs' owner).
    /// </summary>
    public class BackgroundTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh form, which Dispose
        /// releases.
        /// </summary>
        private readonly Form form = new Form();
        /// <summary>
        /// Built only after the form is shown and passed to every callback, so each job sees the
        /// same owner form.
        /// </summary>
        private readonly TaskExecutionContext context;

        // The engines name the program by its entry assembly, which the test host's domain lacks:
        // running an empty program in this domain gives it one (the registry key is fixed first).
        static BackgroundTests()
        {
            // The static constructor runs once per domain. When the host already has an entry
            // assembly, nothing is built.
            if (Assembly.GetEntryAssembly() != null) return;
            RegistrySettings.InstalledVersionDate.ToString();
            string folder = Path.GetTempPath();
            // Save access lets the assembly be written to the temp folder so ExecuteAssembly can
            // load it from that path.
            AssemblyBuilder program = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("QuateBexHost"), AssemblyBuilderAccess.Save, folder);
            TypeBuilder host = program.DefineDynamicModule("QuateBexHost.exe", "QuateBexHost.exe").DefineType("Host");
            MethodBuilder main = host.DefineMethod("Main", MethodAttributes.Static | MethodAttributes.Public, typeof(void), Type.EmptyTypes);
            // Main is a single return, so running the program does nothing beyond the run itself.
            main.GetILGenerator().Emit(OpCodes.Ret);
            host.CreateType();
            // The entry point is set after CreateType and before Save so that the saved exe has a
            // Main for ExecuteAssembly to call.
            program.SetEntryPoint(main);
            program.Save("QuateBexHost.exe");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(folder, "QuateBexHost.exe"));
        }

        public BackgroundTests()
        {
            Session.LogIn();
            IxveliaRetail_Application.Init_RemoteMessageEngine();
            // Show creates the form's window before the context is built from it, so the form can
            // own the dialogs the jobs open.
            form.Show();
            context = new TaskExecutionContext(form);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Polls the condition, pumping Windows messages and sleeping 10 ms between checks, for at
        /// most 10000 ms. The final Assert evaluates the condition once more, so a timeout fails
        /// the test. For example, a condition that turns true after about 300 ms ends the loop
        /// after roughly 30 passes.
        /// </summary>
        private static void Until(Func<bool> done)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        // A status bar item as SaleForm's designer builds it: a super tip of the given items.
        private static BarStaticItem StatusItem(int tipItems)
        {
            // Starts hidden (Never) so a test can see the engine switch it to Always.
            var item = new BarStaticItem { SuperTip = new SuperToolTip(), Visibility = BarItemVisibility.Never };
            // The count matches what each engine reads: the catalogue test passes 2 items, and the
            // message test passes 3 and reads Items[0].
            for (int i = 0; i < tipItems; i++)
                item.SuperTip.Items.Add(new ToolTipItem());
            return item;
        }

        [Fact]
        public void NewerCatalogueIsDownloadedOnceWrittenAndListed()
        {
            string folder = Path.Combine(Path.GetTempPath(), "quatebex-catalogue");
            Directory.CreateDirectory(folder);
            string shipped;
            using (var reader = new StreamReader(typeof(Products).Assembly.GetManifestResourceStream("IxveliaProductsXml.Products.xml")))
                shipped = reader.ReadToEnd();
            // The newer catalogue is the embedded one with its version raised and one topup entry
            // swapped, so the comparison yields exactly one added and one removed product.
            string newer = shipped.Replace("Version=\"4.1\"", "Version=\"4.2\"").Replace("TopupId=\"165\" Name=\"COSMOTE 10 €\"", "TopupId=\"180\" Name=\"COSMOTE 25 €\"");
            File.WriteAllText(Path.Combine(folder, "Products.xml"), newer);
            // The folder is published through QUATEBEX_CATALOGUE, which the finally block clears
            // again.
            Environment.SetEnvironmentVariable("QUATEBEX_CATALOGUE", folder);
            string local = ProductsUpdateEngine.GetIxveliaProductsFilePath();
            // The local copy is removed so that the first callback has no stored catalogue and
            // must write one.
            File.Delete(local);
            BarStaticItem status = StatusItem(2);
            int raised = 0;
            // Counts each raise, then passes the new products and the status item to
            // NewProductsProcess, as SaleForm's handler would.
            ProductsUpdateEngine.NewProductsEventHandler handler = (s, e) => { raised++; ProductsUpdateEngine.NewProductsProcess(form, e.Products, status); };
            ProductsUpdateEngine.NewProducts += handler;
            try
            {
                ProductsUpdateEngine.TaskCallback(context);
                Until(() => raised == 1);
                // The second run finds the same version already stored, so it must not raise
                // again. The sleep and DoEvents give a late raise the chance to be counted.
                ProductsUpdateEngine.TaskCallback(context);
                Thread.Sleep(100);
                Application.DoEvents();
                Assert.Equal(1, raised);

                Assert.Equal(new Version(4, 2), Products.NewVersion.Version);
                byte[] stored = File.ReadAllBytes(local);
                // DecryptProductsBin is used here on the array itself, whose bytes are then
                // compared as UTF-8 with the written text.
                PeldeTra.Utils.DecryptProductsBin(stored);
                Assert.Equal(newer, Encoding.UTF8.GetString(stored));
                Assert.Equal(BarItemVisibility.Always, status.Visibility);

                // One message box is expected, answered OK. Its single text must list both the
                // added and the removed product.
                using (var driver = new DialogDriver().ThenMessage(DialogResult.OK))
                {
                    ProductsUpdateEngine.StatusItemClick(form);
                    Assert.Contains("Προστέθηκαν τα παρακάτω προϊόντα:\r\n- COSMOTE - COSMOTE 25 €", driver.Texts.Single());
                    Assert.Contains("Αφαιρέθηκαν τα παρακάτω προϊόντα:\r\n- COSMOTE - COSMOTE 10 €", driver.Texts.Single());
                }
            }
            finally
            {
                // The event is static, so leaving the handler attached would let later tests call
                // into this test's disposed form.
                ProductsUpdateEngine.NewProducts -= handler;
                Environment.SetEnvironmentVariable("QUATEBEX_CATALOGUE", null);
                File.Delete(local);
                // Clears the pending catalogue so later tests start without one.
                Products.NewVersion = null;
            }
        }

        [Fact]
        public void MessageIsFetchedShownAndItsReadStateStoredAndSent()
        {
            // Posts a message with two answer buttons and keeps its server id.
            int id = NMessages.PostMessage("Ixvelia", "Νέα υπηρεσία", "Από σήμερα πληρώνετε και λογαριασμούς.", "Ενδιαφέρομαι", "Όχι");
            // Marks the message just before it as seen, so the posted one counts as new.
            RegistrySettings.RemoteMessageId = id - 1;
            RegistrySettings.PromoRegistry = null;
            BarStaticItem status = StatusItem(3);
            EventHandler handler = (s, e) => RemoteMessageEngine.NewMessageProcess(form, status);
            RemoteMessageEngine.NewMessage += handler;
            try
            {
                IxveliaRetail_Application.RemoteMessage_EmailDataEntry_TaskCallback(context);
                // NewMessageProcess makes the status item visible, and its first tip item carries
                // the message title.
                Until(() => status.Visibility == BarItemVisibility.Always);
                Assert.Equal("Νέα υπηρεσία", status.SuperTip.Items[0].Text);

                // The script checks the message body in the RemoteMessage form, then clicks the
                // first answer.
                using (var driver = new DialogDriver().Then<RemoteMessage>(f =>
                {
                    Assert.Contains("Από σήμερα πληρώνετε και λογαριασμούς.", DialogDriver.AllText(f));
                    DialogDriver.Click(f, "btnAnswer0");
                }))
                {
                    RemoteMessageEngine.StatusNewMessage_ItemClick(form, status);
                    // The read date appears only once the dialog's answer has been processed, so
                    // the test waits for it.
                    Until(() => RegistrySettings.RemoteMessageReadDate != null);
                    Assert.Empty(driver.Unexpected);
                }
                Assert.Equal(id, RegistrySettings.RemoteMessageId);
                Assert.Equal("Ενδιαφέρομαι", RegistrySettings.RemoteMessageFeedback);
                Assert.Equal(1, RegistrySettings.RemoteMessageViewCount);
                Assert.True(RegistrySettings.RemoteMessageViewChanged);

                // The next run of the task reports what the clerk did.
                IxveliaRetail_Application.RemoteMessage_EmailDataEntry_TaskCallback(context);
                // GM3 reads back the server's record for this message id to confirm that the read
                // state, view and chosen answer were sent.
                GMResult held = new NMessages().GM3(new GMRequest { smid = id });
                Assert.True(held.IsRead && held.IsViewed);
                Assert.Equal("Ενδιαφέρομαι", held.FeedbackSelected);
                Assert.False(RegistrySettings.RemoteMessageViewChanged);

                // After a restart the same message is fetched again to be shown: what was counted stays.
                RemoteMessageEngine.CurrentMessage = null;
                using (new DialogDriver().Then<RemoteMessage>(f => DialogDriver.Click(f, "btnClose")))
                {
                    RemoteMessageEngine.ShowLastMessage(form, status);
                    // The owner form is re-enabled and no RemoteMessage remains open once the
                    // modal dialog has closed.
                    Until(() => form.Enabled && !Application.OpenForms.OfType<RemoteMessage>().Any());
                }
                // The view count goes from 1 to 2, and the read date from the first viewing is
                // kept.
                Assert.Equal(2, RegistrySettings.RemoteMessageViewCount);
                Assert.NotNull(RegistrySettings.RemoteMessageReadDate);
            }
            finally
            {
                RemoteMessageEngine.NewMessage -= handler;
                // Cleared so later tests do not start with this message loaded.
                RemoteMessageEngine.CurrentMessage = null;
            }
        }

        // With no message service to call, the clerk's changes stay pending for the next run.
        [Fact]
        public void ChangesStayPendingWhenNoCallIsMade()
        {
            // Sets the stored state of a viewed message whose change has not yet been sent.
            RegistrySettings.RemoteMessageId = 1;
            RegistrySettings.RemoteMessageViewChanged = true;
            RegistrySettings.PromoRegistry = null;
            RemoteMessageEngine.ServiceUrl = null;

            RemoteMessageEngine.TaskCallback(context);

            Assert.True(RegistrySettings.RemoteMessageViewChanged);
        }

        [Fact]
        public void EmailEnteredIsStoredAndSubmitted()
        {
            RegistrySettings.EmailRegistrationInfo = null;
            // Ticks make the address unique on every run, so the value the server last received
            // can only come from this test.
            string email = "store" + DateTime.Now.Ticks + "@example.gr";
            using (var driver = new DialogDriver().Then<EmailDataEntry>(f =>
            {
                DialogDriver.SetText(f, "txtEmail", email);
                DialogDriver.Click(f, "btnOK");
            }).ThenMessage(DialogResult.OK))
            {
                EmailRegistrationEngine.ShowDataEntryForm(form);
                // SavedRemote is checked as well, since the info may be stored locally before the
                // submission completes.
                Until(() => RegistrySettings.EmailRegistrationInfo != null && RegistrySettings.EmailRegistrationInfo.SavedRemote);
                Assert.Empty(driver.Unexpected);
            }
            Assert.Equal(email, RegistrySettings.EmailRegistrationInfo.EmailAddress);
            Assert.Equal(email, Base.LastEmail[2]);
        }

        [Fact]
        public void InvalidEmailIsRefusedByItsForm()
        {
            RegistrySettings.EmailRegistrationInfo = null;
            EmailDataEntry entry = null;
            using (var driver = new DialogDriver().Then<EmailDataEntry>(f =>
            {
                entry = f;
                // The address has no @, so the form refuses it.
                DialogDriver.SetText(f, "txtEmail", "store.example.gr");
                // The click is queued with BeginInvoke so it runs inside the dialog's modal loop,
                // after the script returns. The refusal message is then answered by the OK step.
                f.BeginInvoke((Action)(() => DialogDriver.Click(f, "btnOK")));
            }).ThenMessage(DialogResult.OK))
            {
                EmailRegistrationEngine.ShowDataEntryForm(form);
                Until(() => driver.Texts.Count == 1);
                Application.DoEvents();
                // The entry form still being visible shows that the address was refused. Closing
                // it lets ShowDataEntryForm return.
                Assert.True(entry.Visible);
                entry.Close();
            }
            // Nothing is stored after a refused address.
            Assert.Null(RegistrySettings.EmailRegistrationInfo);
        }

        private static string OldLogFile()
        {
            Logger.Initialize();
            // Ticks give each test its own log file in the application data folder.
            string path = Path.Combine(IxveliaRetail_Application.GetApplicationDataPath(), "QuateBex_test" + DateTime.Now.Ticks + ".log");
            File.WriteAllText(path, "2024-01-01 10:00:00 INFO Ημέρα ταμείου\n");
            // The write time is set two days back so the file counts as an old log.
            File.SetLastWriteTime(path, DateTime.Now.AddDays(-2));
            return path;
        }

        private static string Gunzip(byte[] data)
        {
            using (var gzip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        [Fact]
        public void OldLogFileIsUploadedOnceCompressed()
        {
            string path = OldLogFile();
            try
            {
                // The last upload date is set one minute before the file's write time, so the file
                // is newer than the last upload.
                RegistrySettings.LoggerWorkerLastDate = File.GetLastWriteTime(path).AddMinutes(-1);

                Logger.UploadTaskCallback(context);

                // The server holds the file gzip-compressed, and Gunzip must restore its exact
                // text.
                Assert.Equal(File.ReadAllText(path), Gunzip(LManager.Held(Path.GetFileName(path))));
                // The stored date advances to the uploaded file's write time.
                Assert.Equal(File.GetLastWriteTime(path), RegistrySettings.LoggerWorkerLastDate);
                int filesUploaded;
                long bytesUploaded;
                // A second pass finds nothing newer than that date, so it uploads 0 files.
                Logger.UploadLogs(out filesUploaded, out bytesUploaded);
                Assert.Equal(0, filesUploaded);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // A stored upload date in the future (clock turned back) does not block the upload.
        [Fact]
        public void FutureUploadDateDoesNotHoldBackOldLogs()
        {
            string path = OldLogFile();
            try
            {
                // A stored date one day ahead is later than every file's write time.
                RegistrySettings.LoggerWorkerLastDate = DateTime.Now.AddDays(1);

                Logger.UploadTaskCallback(context);

                Assert.NotNull(LManager.Held(Path.GetFileName(path)));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void CallbackWorkerReportsTheVersion()
        {
            RegistrySettings.InstalledVersion = new Version(4, 7, 1, 2);
            RegistrySettings.InstalledVersionDate = DateTime.Now.AddMinutes(-1);
            // MinValue makes the installed version look never reported.
            RegistrySettings.CallbackInstalledVersionDate = DateTime.MinValue;
            Session.InCulture("de-DE", () => CallbackEngine.TaskCallback(context)); // dates with dots

            Assert.Equal("4.7.1.2", Base.LastVersion[2]);
            // The expected date uses the invariant d/M/yyyy pattern, even though the callback ran
            // under de-DE.
            string sent = RegistrySettings.InstalledVersionDate.ToString("d/M/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            Assert.Contains(IxveliaRetailDAL_Remote.Events, e => e.StartsWith("Version ") && e.Contains(" 4.7.1.2 " + sent));
            // After sending, the stored callback date moves past the install date, so the same
            // version is not reported twice.
            Assert.True(RegistrySettings.CallbackInstalledVersionDate > RegistrySettings.InstalledVersionDate);
        }

        [Fact]
        public void CallbackRequestReachesTheServer()
        {
            string note = "Πρόβλημα με τον εκτυπωτή " + DateTime.Now.Ticks;
            using (var driver = new DialogDriver().Then<UserCallbackForm>(f =>
            {
                DialogDriver.SetText(f, "txtText", note);
                DialogDriver.Click(f, "btnOK");
            }).ThenMessage(DialogResult.OK))
            {
                UserCallbackForm.ProcessUserCallback(form);
                Assert.Empty(driver.Unexpected);
                // Pending of 0 shows that every scripted step, including the final OK message, was
                // used.
                Assert.Equal(0, driver.Pending);
            }
            Assert.Contains("Callback " + note, IxveliaRetailDAL_Remote.Events);
        }
    }
}
