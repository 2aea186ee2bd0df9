/*
 * Prompts for a reservation code, looks it up remotely, and hands the result back to the caller.
 * btnOK_Click validates the input, takes a new request id, and runs the Ticket365Status call
 * through Execution.RemoteCall_WithReversal with prodId. On success it stores the result, code,
 * transaction id and date, then closes with OK. On failure it shows an error and keeps the form
 * open for another try. Any other close reports Cancel.
 */
namespace PeldeTra
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using IxveliaProductsXml;
    using IxveliaRetail_Common;
    using IxveliaRetail_DAL_Remote;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Ticket365_DataEntry : XtraForm
    {
        private TextboxTouch txtReservationcode;
        private TitleLabel TitleLabel;
        private LabelControl lblPaycode;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private LabelControl InfoLabel;
        public Products.Item product;
        /// <summary>
        /// Set only after a successful lookup, together with transId and date.
        /// </summary>
        public string resCode;
        private Ticket365OnlineResult _SelectedTicket365Result;
        private string _transId;
        private string _date;
        /// <summary>
        /// Taken fresh from RegistrySettings before each remote call, so a failed attempt still
        /// leaves it holding the id it used.
        /// </summary>
        private int _requestId;
        private IContainer components = null;
        /// <summary>
        /// Passed unchanged to Ticket365Status. The caller must set it before OK is pressed, or 0
        /// is sent.
        /// </summary>
        public int prodId = 0;

        public Ticket365_DataEntry()
        {
            this.InitializeComponent();
            Logger.LogFormShownClosed(this);
        }

        private void Ticket365_DataEntry_Load(object sender, EventArgs e)
        {
            // Each load starts with no result and an empty input box.
            this.SelectedTicket365Result = null;
            this.txtReservationcode.Text = "";
        }

        private void Ticket365_DataEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (base.DialogResult != DialogResult.OK)
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string reservationcode;
            // Checks the typed code with the label text and bounds 1 and 50. On failure it returns
            // with the form still open; on success the checked value comes out in reservationcode.
            if (!Utils.TryValidateTextField(this.lblPaycode.Text, this.txtReservationcode.Text, true, null, 1, 50, this, out reservationcode))
            {
                return;
            }
            Ticket365OnlineResult result;
            try
            {
                // Pending window messages are processed before the remote call blocks the UI
                // thread.
                Application.DoEvents();
                this.requestId = RegistrySettings.GetNextRequestId();
                // The lambda captures reservationcode and the new requestId. InstanceToString is
                // passed so the wrapper can turn the result into text.
                result = Execution.RemoteCall_WithReversal<Ticket365OnlineResult>("Ticket365Status", delegate
                {
                    Ticket365OnlineResult statusResult;
                    IxveliaRetailDAL_Remote.Ticket365Status(this.prodId, reservationcode, this.requestId.ToString(), out statusResult);
                    return statusResult;
                }, new Func<Ticket365OnlineResult, string>(Ticket365OnlineResult.InstanceToString));
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException exception)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowExclamation_WithSupportButton(this, "Σφάλμα κατά την Ticket365.\n\nΜήνυμα: " + exception.Message, "Ticket365");
                return;
            }
            catch (Exception exception2)
            {
                MessageBoxEx.ShowError(this, "Πρόβλημα κατά την Ticket365Status.", exception2);
                return;
            }
            this.SelectedTicket365Result = result;
            this.resCode = reservationcode;
            this.transId = result.transactionId;
            this.date = result.date;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode is Font with a 6x13 base, so these positions scale with the system font.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Ticket365_DataEntry));
            SerializableAppearanceObject object2 = new SerializableAppearanceObject();
            this.txtReservationcode = new TextboxTouch();
            this.lblPaycode = new LabelControl();
            this.InfoLabel = new LabelControl();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.TitleLabel = new TitleLabel();
            this.txtReservationcode.Properties.BeginInit();
            base.SuspendLayout();
            this.txtReservationcode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtReservationcode.EditValue = "";
            this.txtReservationcode.Location = new Point(9, 0xb9);
            this.txtReservationcode.Margin = new Padding(0, 0, 0, 10);
            this.txtReservationcode.Name = "txtReservationcode";
            this.txtReservationcode.NumericOnly = true;
            this.txtReservationcode.Properties.Appearance.Font = new Font("Arial", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0xa1);
            this.txtReservationcode.Properties.Appearance.Options.UseFont = true;
            this.txtReservationcode.Properties.AutoHeight = false;
            this.txtReservationcode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph, "", 50, true, true, false, ImageLocation.MiddleLeft, ((Image) resources.GetObject("txtReservationcode.Properties.Buttons")), new KeyShortcut(Keys.None), object2, "", "Keyboard", null, true) });
            this.txtReservationcode.Properties.PopupSizeable = false;
            this.txtReservationcode.Properties.ShowPopupCloseButton = false;
            this.txtReservationcode.Properties.TextEditStyle = TextEditStyles.Standard;
            this.txtReservationcode.Size = new Size(0x198, 0x26);
            this.txtReservationcode.TabIndex = 9;
            this.lblPaycode.Appearance.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xa1);
            this.lblPaycode.Appearance.Options.UseFont = true;
            this.lblPaycode.Location = new Point(9, 170);
            this.lblPaycode.Margin = new Padding(0, 0, 0, 1);
            this.lblPaycode.Name = "lblPaycode";
            this.lblPaycode.Padding = new Padding(3, 0, 0, 0);
            this.lblPaycode.Size = new Size(112, 14);
            this.lblPaycode.TabIndex = 12;
            this.lblPaycode.Text = "ΚΩΔΙΚΟΣ ΚΡΑΤΗΣΗΣ";
            this.InfoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.InfoLabel.Appearance.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.InfoLabel.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xa1);
            this.InfoLabel.Appearance.Options.UseBackColor = true;
            this.InfoLabel.Appearance.Options.UseFont = true;
            this.InfoLabel.Appearance.Options.UseTextOptions = true;
            this.InfoLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.InfoLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.InfoLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.InfoLabel.BorderStyle = BorderStyles.Simple;
            this.InfoLabel.Location = new Point(9, 0xf7);
            this.InfoLabel.Margin = new Padding(0, 0, 0, 10);
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Padding = new Padding(5);
            this.InfoLabel.Size = new Size(0x198, 70);
            this.InfoLabel.TabIndex = 15;
            this.InfoLabel.Text = "Σημείωση:\r\nΖητήστε από τον πελάτη τον  κωδικό πληρωμής, πληκτρολογήστε τον στο σχετικό πεδίο, και πατήστε Συνέχεια.";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xa1);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Image = (Image) resources.GetObject("btnCancel.Image");
            this.btnCancel.Location = new Point(0xee, 0x150);
            this.btnCancel.Margin = new Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0xb3, 0x43);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Άκυρο ";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnOK.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xa1);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Image = (Image) resources.GetObject("btnOK.Image");
            this.btnOK.Location = new Point(7, 0x150);
            this.btnOK.Margin = new Padding(0, 0, 10, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0xaf, 0x43);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "Συνέχεια";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.TitleLabel.Appearance.Options.UseBorderColor = true;
            this.TitleLabel.Appearance.Options.UseForeColor = true;
            this.TitleLabel.Dock = DockStyle.Top;
            this.TitleLabel.Image = Properties.Resources.TP_Logo_wide;
            this.TitleLabel.Location = new Point(0, 0);
            this.TitleLabel.Margin = new Padding(3, 4, 3, 4);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.RightBorder = true;
            this.TitleLabel.Size = new Size(0x1aa, 110);
            this.TitleLabel.TabIndex = 11;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1aa, 0x1a9);
            base.Controls.Add(this.InfoLabel);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lblPaycode);
            base.Controls.Add(this.TitleLabel);
            base.Controls.Add(this.txtReservationcode);
            base.Name = "Ticket365_DataEntry";
            this.Text = "Ticket Plus";
            this.txtReservationcode.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public Ticket365OnlineResult SelectedTicket365Result
        {
            get => 
                this._SelectedTicket365Result;
            set => 
                this._SelectedTicket365Result = value;
        }

        /// <summary>
        /// Only btnOK_Click writes this, so callers can read it but not change it.
        /// </summary>
        public string transId
        {
            get => 
                this._transId;
            private set => 
                this._transId = value;
        }

        public string date
        {
            get => 
                this._date;
            private set => 
                this._date = value;
        }

        public int requestId
        {
            get => 
                this._requestId;
            private set => 
                this._requestId = value;
        }
    }
}
