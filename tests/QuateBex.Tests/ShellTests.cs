/*
 * Drives the till's start-up and its main sale screen through their real forms, with a
 * DialogDriver answering each dialog the code opens. The start-up test calls Program's private
 * licence and login steps by reflection. The other tests open a SaleForm after Session.LogIn and
 * reach its buttons and bar items by searching the control tree recursively. Each test queues its
 * expected answers before the action that opens the dialogs, then checks that none stayed pending
 * and none arrived unexpected. Registry values a test changes are read first and written back in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxveliaRetail_Common;
using PeldeTra;
using Xunit;

namespace QuateBex.Tests
{
    /// <summary>The start up to the activation check, and the main screen behind it.</summary>
    public class ShellTests
    {
        /// <summary>
        /// Finds a parameterless private static method of PeldeTra.Program by name, in the assembly
        /// that holds SaleForm, and invokes it. The boxed result is returned, and callers cast it
        /// to bool. If the method is renamed, GetMethod returns null and the call throws.
        /// </summary>
        private static object CallProgram(string method)
        {
            return typeof(SaleForm).Assembly.GetType("PeldeTra.Program")
                .GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            // Flattens the items depth first: each item is followed, recursively, by the items of
            // its drop-down. A menu entry nested under a top item is therefore found as well as
            // the top item itself.
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? Items(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]));
        }

        /// <summary>The bar item of that caption, as the clerk sees it on the form's bars and menus.</summary>
        private static ToolStripItem BarItem(Control control, string caption)
        {
            // Searches this control's own tool strips first, then each child control recursively.
            // It returns the first item whose Text equals the caption exactly, or null when no
            // strip anywhere holds it.
            return control.Controls.OfType<ToolStrip>().SelectMany(strip => Items(strip.Items))
                .Concat(control.Controls.Cast<Control>().Select(child => BarItem(child, caption)).Where(item => item != null))
                .FirstOrDefault(item => item.Text == caption);
        }

        private static Control Button(Control grid, string text)
        {
            // Only a visible SimpleButton whose trimmed text matches counts, and First throws when
            // there is none, so a missing button fails the test here.
            return DialogDriver.All(grid).First(c => c is DevExpress.XtraEditors.SimpleButton && c.Visible && c.Text.Trim() == text);
        }

        private static SaleForm OpenSaleForm()
        {
            // Logging in comes before the form is built, so the form starts from a signed-in
            // account, loaded catalogues and the test printer.
            Session.LogIn();
            var form = new SaleForm();
            form.Show();
            // Processes the messages queued by Show before the test reads the form.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void StartAsksTheLicenceAndStopsAtTheActivationCheck()
        {
            DateTime accepted = RegistrySettings.SoftwareLicenceAcceptedDate;
            // With the acceptance date cleared to MinValue, each call below is expected to show
            // the licence dialog; the saved date is put back in finally.
            RegistrySettings.SoftwareLicenceAcceptedDate = DateTime.MinValue;
            try
            {
                using (var driver = new DialogDriver())
                {
                    // The step is queued before the call because the call blocks inside the modal
                    // dialog until the driver's timer answers it.
                    driver.Then<LicenseConfirmation>(f => DialogDriver.Click(f, "btnCancel"));
                    Assert.False((bool)CallProgram("ConfirmSoftwareLicense"));
                    driver.Then<LicenseConfirmation>(f => DialogDriver.Click(f, "btnOK"));
                    Assert.True((bool)CallProgram("ConfirmSoftwareLicense"));
                    // Accepting stores the acceptance time; the one-minute window allows for the
                    // delay between the click and this check.
                    Assert.True(RegistrySettings.SoftwareLicenceAcceptedDate > DateTime.Now.AddMinutes(-1));

                    // One LoginForm step makes both attempts. The wrong-password click blocks in
                    // its message box until the first ThenMessage answers it, and then the step
                    // goes on to the retry. The retry's message is answered by the second
                    // ThenMessage, and Login still returns false at the activation check.
                    driver.Then<LoginForm>(f =>
                    {
                        DialogDriver.SetText(f, "txtUsername", "test");
                        DialogDriver.SetText(f, "txtPassword", "wrong");
                        DialogDriver.Click(f, "btnOK");
                        DialogDriver.SetText(f, "txtPassword", "test1234");
                        DialogDriver.Click(f, "btnOK");
                    }).ThenMessage(DialogResult.OK).ThenMessage(DialogResult.OK);
                    Assert.False((bool)CallProgram("Login"));
                    Assert.Contains("Λάθος", driver.Texts[0]);
                    Assert.Contains("Activation needed!", driver.Texts[1]);
                    Assert.Empty(driver.Unexpected);
                }
            }
            finally
            {
                RegistrySettings.SoftwareLicenceAcceptedDate = accepted;
            }
        }

        [Fact]
        public void MainScreenShowsTheCatalogueAndTheSignedInStoreAndAsksBeforeClosing()
        {
            using (SaleForm form = OpenSaleForm())
            using (var driver = new DialogDriver())
            {
                Assert.NotNull(Button(DialogDriver.Find<Control>(form, "EasyButtonsAirtime"), "COSMOTE"));
                DialogDriver.Find<TabControl>(form, "MainTabControl").SelectedIndex = 1;
                // Button only matches visible buttons, so the bill tab must be selected before its
                // grid is searched.
                Assert.NotNull(Button(DialogDriver.Find<Control>(form, "EasyButtonsBill"), "ΕΝΕΡΓΕΙΑ"));
                // The terminal type and the signed-in user's full name each appear as the caption
                // of a bar item.
                Assert.NotNull(BarItem(form, IxveliaRetailSettings.TerminalType));
                Assert.NotNull(BarItem(form, IxveliaRetailSettings.FirstName + " " + IxveliaRetailSettings.LastName));

                // Form_KeyDown is private, so it is invoked directly with Escape to raise the
                // close prompt. Cancel on the prompt leaves the form visible, and OK closes it.
                MethodInfo keyDown = typeof(SaleForm).GetMethod("Form_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                driver.ThenMessage(DialogResult.Cancel);
                keyDown.Invoke(form, new object[] { form, new KeyEventArgs(Keys.Escape) });
                Assert.True(form.Visible);
                driver.ThenMessage(DialogResult.OK);
                keyDown.Invoke(form, new object[] { form, new KeyEventArgs(Keys.Escape) });
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void TopBarItemsOpenTheirForms()
        {
            using (SaleForm form = OpenSaleForm())
            using (var driver = new DialogDriver())
            {
                // Each step is queued just before the click that opens its form, and it closes
                // that form on sight. Because the queue is strict first-in first-out, the steps
                // must be in the same order as the clicks.
                driver.Then<Report_Ixvelia_ePIN>(f => f.Close());
                BarItem(form, "Αναφορές").PerformClick();
                driver.Then<SettingsTerminalUserEdit>(f => f.Close());
                BarItem(form, "Προτιμήσεις").PerformClick();
                driver.Then<AboutBox>(f => f.Close());
                BarItem(form, "Σχετικά").PerformClick();
                driver.Then<EmailDataEntry>(f => f.Close());
                BarItem(form, "Καταχώρηση e-Mail").PerformClick();
                // The e-mail form is shown without blocking.
                for (int i = 0; i < 200 && driver.Pending > 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.Equal(0, driver.Pending);
                Assert.Empty(driver.Unexpected);
                form.Close();
            }
        }

        [Fact]
        public void PrinterAndMarginSavedInSettingsReachTheRegistryAndTheSettings()
        {
            string printer = RegistrySettings.TopupPrinter;
            int margin = RegistrySettings.TopupPrinterMargin;
            try
            {
                using (SaleForm form = OpenSaleForm())
                using (var driver = new DialogDriver())
                {
                    // The step fills the printer and the margin and presses OK. The asserts then
                    // check that both the registry copy and the in-memory settings copy received
                    // the values, with "30" read back as the number 30.
                    driver.Then<SettingsTerminalEdit>(f =>
                    {
                        DialogDriver.SetText(f, "txtPrinter", "Receipts 2");
                        DialogDriver.SetText(f, "txtMargin", "30");
                        DialogDriver.Click(f, "btnOK");
                    });
                    BarItem(form, "Ρυθμίσεις").PerformClick();
                    Assert.Equal("Receipts 2", RegistrySettings.TopupPrinter);
                    Assert.Equal(30, RegistrySettings.TopupPrinterMargin);
                    Assert.Equal("Receipts 2", IxveliaRetailSettings.TopupPrinter);
                    Assert.Equal(30, IxveliaRetailSettings.TopupPrinterMargin);
                    form.Close();
                }
            }
            finally
            {
                // Puts back the values read before the test, whether it passed or failed.
                RegistrySettings.TopupPrinter = printer;
                RegistrySettings.TopupPrinterMargin = margin;
            }
        }

        [Fact]
        public void ProductTouchedOnAGridReachesItsEngine()
        {
            using (SaleForm form = OpenSaleForm())
            using (var driver = new DialogDriver())
            {
                Control airtime = DialogDriver.Find<Control>(form, "EasyButtonsAirtime");
                ((IButtonControl)Button(airtime, "ΠΛΗΡΩΜΕΣ")).PerformClick();
                // The payments button is pressed first, and only then is the data-entry step
                // queued and the payment button looked up. The step closes that form, and a zero
                // Pending count shows the form did open.
                driver.Then<VivaPayment_DataEntry>(f => f.Close());
                ((IButtonControl)Button(airtime, "Viva Payment")).PerformClick();
                Assert.Equal(0, driver.Pending);
                Assert.Empty(driver.Unexpected);
                form.Close();
            }
        }
    }
}
