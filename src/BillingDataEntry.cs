/*
 * Collects the payment details for one bill product, validates them against the product's field
 * rules, and sends them to a remote bill-validation call. The constructors build a table that
 * pairs each input with its label and product field, then hide the fields the product does not use
 * and repack the visible ones into two columns. On OK, each visible field is checked in a fixed
 * order, the two payment codes are joined, and the remote result is stored before the dialog
 * closes with OK. The static Show method picks between a direct entry and a barcode-scan step
 * followed by this form, then copies the payer name and phone onto the returned result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxveliaProductsXml;

namespace PeldeTra
{
    public partial class BillingDataEntry : XtraForm
    {
        /// <summary>
        /// Ties one input control to its caption label and the product field that decides its
        /// visibility and whether it is required; FindControlInfo looks entries up by the input
        /// control reference.
        /// </summary>
        private class EntryControlInfo
        {
            public Control Control { get; set; }
            public Control Label { get; set; }
            public ProductsEntryField Field { get; set; }
            public EntryControlInfo(Control control, Control label, ProductsEntryField field)
            {
                Control = control;
                Label = label;
                Field = field;
            }
        }

        /// <summary>
        /// Set only after a successful remote validation in btnOK_Click; it stays null when the
        /// dialog is cancelled or validation fails.
        /// </summary>
        public IxveliaRetail_Common.BillValidateResult BillValidateResult { get; private set; }

        private Products.Item product;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Built once by InitializeEntryControls; its order is the layout order, and entries 0 and
        /// 1 also supply the layout spacing.
        /// </summary>
        private EntryControlInfo[] entryControlsInfo = null;
        /// <summary>
        /// True while the payer is treated as the same person as the customer; it starts true to
        /// match checkBox1, which begins checked, and is the state checkBox1_Click toggles.
        /// </summary>
        public bool checkState = true;

        public BillingDataEntry(Products.Item product)
        {
            if (product == null)
                throw new ArgumentNullException("product");

            this.product = product;

            // InitializeComponent must run first, because the entry table and the layout both read
            // the controls and positions it creates.
            InitializeComponent();
            Logger.LogFormShownClosed(this, "(product:" + product.BillerId + ")");

            InitializeEntryControls();
            SetEntryControlsVisibilityAndPosition();
        }

        public BillingDataEntry(Products.Item product, BarcodeDataEntryResult barcodeScan)
        {
            if (product == null)
                throw new ArgumentNullException("product");

            this.product = product;

            InitializeComponent();
            Logger.LogFormShownClosed(this, "(product:" + product.BillerId + ")");

            InitializeEntryControls();
            SetEntryControlsVisibilityAndPosition();

            // With no scan, the form behaves like the single-argument constructor; otherwise the
            // scanned payment code and amount are prefilled and focus goes straight to the amount.
            if (barcodeScan == null)
                return;
            txtPaymentCode1.Text = barcodeScan.PaymentCode;
            txtPaymentAmount.Text = barcodeScan.PaymentAmount.ToString();

            ActiveControl = txtPaymentAmount;
        }

        private void InitializeEntryControls()
        {
            // Guards against a second call rebuilding the table.
            if (entryControlsInfo != null)
                return;

            if (product.BillerId == 160)
                lblPaymentCode2.Text = "Α/Α";

            entryControlsInfo = new EntryControlInfo[]
            {
                new EntryControlInfo(txtBarcode1, lblBarcode1, ProductsEntryField.Barcode1),
                new EntryControlInfo(txtBarcode2, lblBarcode2, ProductsEntryField.Barcode2),
                new EntryControlInfo(txtPaymentCode1, lblPaymentCode1, ProductsEntryField.PaymentCode1),
                new EntryControlInfo(txtPaymentCode2, lblPaymentCode2, ProductsEntryField.PaymentCode2),
                new EntryControlInfo(txtPaymentAmount, lblPaymentAmount, ProductsEntryField.PaymentAmount),
                new EntryControlInfo(txtExpirationDate, lblExpirationDate, ProductsEntryField.ExpirationDate),
                new EntryControlInfo(txtCustomerName, lblCustomerName, ProductsEntryField.CustomerName),
                new EntryControlInfo(txtCustomerPhone, lblCustomerPhone, ProductsEntryField.CustomerPhone),
                new EntryControlInfo(txtPayerName, lblPayerName, ProductsEntryField.PayerName),
                new EntryControlInfo(txtPayerPhone, lblPayerPhone, ProductsEntryField.PayerPhone),
                new EntryControlInfo(checkBox1, labelControl1, ProductsEntryField.PayerCheckBox),

            };

            // The layout reads entries 0 and 1 to measure spacing, so fewer than two entries would
            // leave nothing to measure from.
            if (entryControlsInfo.Length < 2)
                throw new System.InvalidOperationException("Controls too few");
        }

        /// <summary>
        /// Measures the designer grid from the first two entries and the amount box, then places
        /// visible entries top to bottom, filling the left column first. With the designer
        /// positions, dx = 401 - 10 = 391, dy = 281 - 212 = 69, and the label offset is (0, -19).
        /// </summary>
        private void SetEntryControlsVisibilityAndPosition()
        {
            Point p1 = txtBarcode1.Location;
            Point p2 = txtPaymentAmount.Location;

            Control c1 = entryControlsInfo[0].Control;
            Control c2 = entryControlsInfo[1].Control;
            Control label1 = entryControlsInfo[0].Label;


            // downwards offset
            int dy = c2.Top - c1.Top;
            // rightwards offset
            int dx = p2.X - p1.X;
            // pointDelta label-to-controlRect offset
            Size pd = new Size(
                label1.Left - c1.Left,
                label1.Top - c1.Top);

            // Passed to the product's visibility lookup for every field except the two payer
            // fields.
            bool alwaysShow = false;

            List<EntryControlInfo> visibleEntryControls = new List<EntryControlInfo>();

            int by = c1.Top;
            foreach (var item in entryControlsInfo)
            {
                // calculate and set visibility
                bool visible;
                // The payer name and phone are shown regardless of the product settings, so at
                // least two entries are always visible.
                if (item.Field.ToString() == "PayerName" || item.Field.ToString() == "PayerPhone")
                    visible = true;
                else visible = product.GetFieldVisible(item.Field, alwaysShow);
                // The label follows its control's visibility, so a hidden field leaves no orphan
                // caption.
                item.Control.Visible = visible;
                item.Label.Visible = visible;

                // keep visible control only
                if (visible)
                {
                    visibleEntryControls.Add(item);
                }

                // find bottom-most position
                by = Math.Max(by, item.Control.Top);
            }
            // each column's items count
            int itemCountPerColumn =
                (visibleEntryControls.Count - 1) / 2 + 1;

            // set position
            int max = c1.Top;
            for (int i = 0; i < visibleEntryControls.Count; i++)
            {
                // Continuing the 7-entry example, i = 5 gives column 1, row 1, so the control
                // moves to (10 + 391, 212 + 69) = (401, 281).
                int column = i / itemCountPerColumn, row = i % itemCountPerColumn;
                Control control = visibleEntryControls[i].Control;
                Control label = visibleEntryControls[i].Label;

                // contol new position
                control.Location = new Point(
                    p1.X + column * dx, p1.Y + row * dy);

                // label relative position
                label.Location =
                    Point.Add(control.Location, pd);

                // find bottom-most value

                max = Math.Max(max, control.Top);
            }

            // resize dialog if needed
            int delta = max - by;
            // The height change is the gap between the new lowest row and the old one. In the
            // 7-entry example, 419 - 550 = -131, so the dialog shrinks by 131 pixels.
            Height += delta;

            // The payer fields start disabled to match checkState being true; checkBox1_Click
            // enables them when the box is cleared.
            lblPayerName.Enabled = false;
            txtPayerName.Enabled = false;
            lblPayerPhone.Enabled = false;
            txtPayerPhone.Enabled = false;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // If the product has no image of its own, a logo is fetched by its image key; when
            // both are null, the product name is shown as the logo text instead.
            Image image = product.Image ?? IxveliaProductsXml.Resources.GetEasyMenuLogo(product.ImageKey);

            lblLogo.Appearance.Image = image;
            lblLogo.Text = lblLogo.Appearance.Image == null ? product.Name : "";
            Text += " " + product.Name.ToUpper();
            ProviderNameLabel.Text = product.Name.ToUpper();

            // Visibility is already settled by the constructor before Load runs, so the first
            // barcode is labelled without a number only when it is the sole barcode.
            bool secondBarcodeIsVisible = txtBarcode2.Visible;
            lblBarcode1.Text = secondBarcodeIsVisible ? "BARCODE 1" : "BARCODE";
            // These captions come from the product and replace the designer captions and the one
            // set in InitializeEntryControls.
            lblPaymentCode1.Text = product.PaymentCode1Literal_Upper;
            lblPaymentCode2.Text = product.PaymentCode2Literal_Upper;
        }

        private void Form_Shown(object sender, EventArgs e)
        {
        }

        /// Handles hardware barcode device scanning
        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is enabled in the designer, so the form receives every key press before
            // the focused editor; scanner handling applies only when the scanner sends prefix and
            // suffix characters.
            if (IxveliaRetail_Common.IxveliaRetailScanner.Supported && IxveliaRetail_Common.IxveliaRetailScanner.SendsPrefixSuffix)
            {
                Control activeTextbox = IxveliaUI.GetActiveTextbox(this);

                // A prefix character marks the start of a scan, so the focused text box is emptied
                // and refocused so that it receives the scanned characters.
                if (IxveliaRetail_Common.IxveliaRetailScanner.IsPrefix(e.KeyChar))
                {
                    if (activeTextbox != null)
                    {
                        activeTextbox.Text = "";
                        activeTextbox.Focus();
                    }
                }

                // Every key is fed to the scanner helper; when it returns non-empty text, that
                // text replaces the focused box's contents.
                string scannedData = IxveliaRetail_Common.IxveliaRetailScanner.ScannerKeyPress(e);
                if (!string.IsNullOrEmpty(scannedData))
                {
                    if (activeTextbox != null)
                    {
                        activeTextbox.Text = scannedData;
                    }
                }
            }
        }
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than the successful OK path, such as Escape, the Cancel button or
            // the title-bar close, is reported as Cancel; callers of Show depend on this.
            if (DialogResult != DialogResult.OK)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next control in tab order without wrapping, so the fields
            // can be filled in sequence from the keyboard.
            if (e.KeyChar == '\r')
            {
                Control control = (Control)sender;

                SelectNextControl(control, true, false, false, false); 
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!IxveliaRetail_Common.IxveliaRetailSettings.BillingEnabled)
            {
                IxveliaUI.ShowValidationError(
                    "Η εξόφληση λογαριασμών για τον πάροχο " + product.Name + "\n" +
                    "δεν είναι ενεργοποιημένη σε αυτό το τερματικό.", this);
                return;
            }


            // Fields are checked in screen order, and the first failure stops the whole click.
            // Hidden fields pass, leaving null, 0 or DateTime.MinValue as the values sent.
            if (!TryValidateTextField(txtBarcode1, 50, out string barcode1))
            {
                return;
            }
            if (!TryValidateTextField(txtBarcode2, 50, out string barcode2))
            {
                return;
            }
            if (!TryValidateTextField(txtPaymentCode1, 50, out string paymentCode1))
            {
                return;
            }
            if (!TryValidateTextField(txtPaymentCode2, 50, out string paymentCode2))
            {
                return;
            }
            if (!TryValidateCurrencyPositiveField(txtPaymentAmount, 7, out decimal paymentAmount))
            {
                return;
            }
            if (!TryValidateDateField(txtExpirationDate, out DateTime expirationDate))
            {
                return;
            }
            if (!TryValidateTextField(txtCustomerName, 100, out string customerName))
            {
                return;
            }
            if (!TryValidateTextField(txtCustomerPhone, 100, out string customerPhone))
            {
                return;
            }

            // Hidden payment codes come back null and are dropped before joining, e.g. "12345" and
            // null → "12345"; both hidden → "".
            string paymentCodeConcatenated = string.Join("", new List<string> { paymentCode1, paymentCode2 }.FindAll(i => i != null).ToArray());

            IxveliaRetail_Common.BillValidateResult validateResult = null;
            try
            {
                // Pumps pending window messages so the UI can repaint before the blocking remote
                // call.
                Application.DoEvents();

                // The terminal setting picks which remote method is called; both receive the same
                // field values, and BillValidateEx3 also receives a leading constant.
                if (IxveliaRetail_Common.IxveliaRetailSettings.OtroEnabled)
                {
                    validateResult = Execution.RemoteCall_WithReversal("BillValidateEx3", () =>
                        RaldaNex.BusinessLayerPOS.BillValidateEx3(98, product.BillerId, barcode1, barcode2,
                            paymentCodeConcatenated, paymentAmount, expirationDate, customerName, customerPhone));

                    // The log leaves out customer details and formats the amount with digit
                    // grouping and two decimals.
                    Logger.Info("BillValidate success (providerId:" + product.BillerId +
                        ", name:" + product.Name
                        + ", barcode1:" + barcode1
                        + (paymentAmount == decimal.MinValue ? "" : ", paymentAmount:" + paymentAmount.ToString("#,0.00"))
                        + ")");
                }
                else
                {
                    validateResult = Execution.RemoteCall_WithReversal("BillValidateEx1", () =>
                        RaldaNex.BusinessLayerPOS.BillValidateEx1(
                            product.BillerId, barcode1, barcode2, paymentCodeConcatenated,
                            paymentAmount, expirationDate,
                            customerName, customerPhone));

                    Logger.Info("BillValidate success (providerId:" + product.BillerId +
                        ", name:" + product.Name
                        + ", barcode1:" + barcode1
                        + (paymentAmount == decimal.MinValue ? "" : ", paymentAmount:" + paymentAmount.ToString("#,0.00"))
                        + ")");
                }
            }
            catch (IxveliaRetail_DAL_Remote.TopupException ex)
            {
                MessageBoxEx.ShowExclamation_WithSupportButton(
                    "Η επικύρωση των στοιχείων του λογαριασμού " + product.ButtonText + " απέτυχε.\n\n" +
                    "Μήνυμα: " + ex.Message +
                    "\nΚωδικός μηνύματος: " + ex.ErrorCode, "ΑΠΟΤΥΧΙΑ ΕΠΙΚΥΡΩΣΗΣ ΛΟΓΑΡΙΑΣΜΟΥ");
                return;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowAndLogError(this, "Πρόβλημα κατά το Validation", Text, ex);
                return;
            }

            // The result is stored before DialogResult is set to OK, and OK is set before Close,
            // so Form_FormClosing keeps OK and Show can read the result.
            BillValidateResult = validateResult;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //
        // returns true if the field is not visible
        //
        private bool TryValidateTextField(Control control, int maxLength, out string textValue)
        {
            textValue = null;

            // A hidden field, or a control with no table entry, passes with a null value.
            if (!control.Visible)
                return true;

            EntryControlInfo controlInfo = FindControlInfo(control);
            if (controlInfo == null)
                return true;

            bool required = product.GetFieldRequired(controlInfo.Field);

            // A required text field needs at least two characters; an optional one may be empty.
            int minLength = required ? 2 : 0;

            // The label text is passed so that any validation message can name the field, and the
            // form is passed as the owner window.
            return Utils.TryValidateTextField(controlInfo.Label.Text, controlInfo.Control.Text,
                required, null, minLength, maxLength, this, out textValue);
        }

        private bool TryValidateCurrencyPositiveField(Control control, int maxDigits, out decimal decimalValue)
        {
            decimalValue = 0;

            // A hidden amount passes with a value of 0.
            if (!control.Visible)
                return true;

            EntryControlInfo controlInfo = FindControlInfo(control);
            if (controlInfo == null)
                return true;

            bool required = product.GetFieldRequired(controlInfo.Field);

            return Utils.TryValidateCurrencyPositiveField(controlInfo.Label.Text, controlInfo.Control.Text,
                required, 0, this, out decimalValue);
        }

        private bool TryValidateDateField(Control control, out DateTime dateValue)
        {
            // A hidden date passes as DateTime.MinValue, the same value passed on as the lower
            // bound.
            dateValue = DateTime.MinValue;

            if (!control.Visible)
                return true;

            EntryControlInfo controlInfo = FindControlInfo(control);
            if (controlInfo == null)
                return true;

            bool required = product.GetFieldRequired(controlInfo.Field);

            return Utils.TryValidateDateField(controlInfo.Label.Text, controlInfo.Control.Text, required,
                DateTime.MinValue, this, out dateValue);
        }

        private EntryControlInfo FindControlInfo(Control control)
        {
            // Matches on the control reference and returns null when the control is not in the
            // table.
            return Array.Find(entryControlsInfo, item => item.Control == control);
        }

        /// <summary>
        /// Toggles from checkState and sets Checked explicitly, so the box always mirrors that
        /// field. Clearing it empties and unlocks the payer fields; checking it locks them again
        /// and copies the customer's name and phone back.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            if (checkState)
            {
                checkState = false;
                checkBox1.Checked = false;
                lblPayerName.Enabled = true;
                txtPayerName.Enabled = true;
                lblPayerPhone.Enabled = true;
                txtPayerPhone.Enabled = true;
                txtPayerName.Text = "";
                txtPayerPhone.Text = "";
            }
            else
            {
                checkState = true;
                checkBox1.Checked = true;
                lblPayerName.Enabled = false;
                txtPayerName.Enabled = false;
                lblPayerPhone.Enabled = false;
                txtPayerPhone.Enabled = false;
                txtPayerPhone.Text = txtCustomerPhone.Text;
                txtPayerName.Text = txtCustomerName.Text;
            }
        }

        private void txtCustomerName_TextChanged(object sender, EventArgs e)
        {
            // While the payer is the customer, each edit to the customer name is mirrored into the
            // payer name.
            if (checkState)
            {
                txtPayerName.Text = txtCustomerName.Text;
            }
        }

        private void txtCustomerPhone_TextChanged(object sender, EventArgs e)
        {
            // The customer phone is mirrored the same way into the payer phone.
            if (checkState)
            {
                txtPayerPhone.Text = txtCustomerPhone.Text;
            }
        }

        public static IxveliaRetail_Common.BillValidateResult Show(IWin32Window owner, Products.Item product)
        {
            // The barcode step runs first only when both the product and the terminal support
            // scanning; otherwise the entry form opens directly.
            if (product.BarcodeEnabled && IxveliaRetail_Common.IxveliaRetailSettings.Terminal_BarcodeScanner_Supported)
            {
                IxveliaRetail_Common.BillValidateResult result = null;
                BillingBarcodeEntryForm bce = new BillingBarcodeEntryForm(product);
                DialogResult resultBCE = IxveliaUI.ShowDialog(bce, owner);
                if (resultBCE == DialogResult.OK)
                {
                    BillingDataEntry form = new BillingDataEntry(product, bce.barcodeScan);
                    form.StartPosition = FormStartPosition.CenterParent;
                    IxveliaUI.ShowDialog(form, owner);
                    // Form_FormClosing turns every non-OK close into Cancel, so these copies run
                    // only after a successful validation; empty payer fields leave the result's
                    // payer values unchanged.
                    if ((!(string.IsNullOrEmpty(form.txtPayerName.Text))) && (form.DialogResult != DialogResult.Cancel))
                        form.BillValidateResult.PayerName = form.txtPayerName.Text;
                    if ((!(string.IsNullOrEmpty(form.txtPayerPhone.Text))) && (form.DialogResult != DialogResult.Cancel))
                        form.BillValidateResult.PayerPhone = form.txtPayerPhone.Text;

                    return form.BillValidateResult;
                }
                else
                {
                    // A cancelled scan step returns null without opening the entry form.
                    return result;
                }
            }

            else
            {
                BillingDataEntry form = new BillingDataEntry(product);
                form.StartPosition = FormStartPosition.CenterParent;
                IxveliaUI.ShowDialog(form, owner);
                if ((!(string.IsNullOrEmpty(form.txtPayerName.Text))) && (form.DialogResult != DialogResult.Cancel))
                    form.BillValidateResult.PayerName = form.txtPayerName.Text;
                if ((!(string.IsNullOrEmpty(form.txtPayerPhone.Text))) && (form.DialogResult != DialogResult.Cancel))
                    form.BillValidateResult.PayerPhone = form.txtPayerPhone.Text;

                return form.BillValidateResult;
            }
        }
    }
}
