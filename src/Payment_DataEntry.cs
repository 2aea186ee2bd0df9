/*
 * Base code-entry dialog: the clerk types a payment code, and OK refuses an empty one before
 * passing it to the subclass's Lookup. Lookup signals failure by throwing. A TopupException shows
 * its message with a support button, and any other exception an error box. In both cases the form
 * stays open, and only a normal return closes it with OK.
 */
namespace PeldeTra
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using IxveliaRetail_DAL_Remote;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The clerk types the customer's code and the server looks it up (Lookup); OK closes only
    /// once it is found. The caption names the service in the messages.
    /// </summary>
    public abstract class Payment_DataEntry : XtraForm
    {
        private TitleLabel TitleLabel;
        private LabelControl lblCode;
        private TextboxTouch txtCode;
        private LabelControl InfoLabel;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        protected Payment_DataEntry()
        {
            InitializeComponent();
        }

        // Asks the server for the code; throws when it is not found.
        protected abstract void Lookup(string code);

        private void Payment_DataEntry_Load(object sender, EventArgs e)
        {
            // Read at Load so the caption a subclass constructor sets is the one shown; the same
            // Text also names the service in the error messages.
            TitleLabel.Title = Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty code is refused here, before any request id is taken or call made.
            string code = IxveliaUI.ValidateRequiredStringField(lblCode.Text, txtCode.Text, this);
            if (code == null) return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Lookup(code);
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException ex)
            {
                // Each catch resets the cursor before its message box, since the line after Lookup
                // is skipped when it throws.
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowExclamation_WithSupportButton(this, "Σφάλμα κατά την αναζήτηση του κωδικού " + Text + ".\n\nΜήνυμα: " + ex.Message, Text);
                return;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError(this, "Πρόβλημα κατά την αναζήτηση του κωδικού " + Text + ".", ex);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.TitleLabel = new TitleLabel();
            this.lblCode = new LabelControl();
            this.txtCode = new TextboxTouch();
            this.InfoLabel = new LabelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.txtCode.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Dock = DockStyle.Top;
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new Size(426, 60);
            // 
            // lblCode
            // 
            this.lblCode.Appearance.Font = new Font("Arial", 8.25F, FontStyle.Bold);
            this.lblCode.Location = new Point(9, 80);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "ΚΩΔΙΚΟΣ ΠΛΗΡΩΜΗΣ";
            // 
            // txtCode
            // 
            this.txtCode.Location = new Point(9, 96);
            this.txtCode.Name = "txtCode";
            this.txtCode.Properties.Appearance.Font = new Font("Arial", 15.75F);
            this.txtCode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.txtCode.Size = new Size(408, 38);
            this.txtCode.TabIndex = 0;
            // 
            // InfoLabel
            // 
            this.InfoLabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.InfoLabel.Location = new Point(9, 146);
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Size = new Size(408, 50);
            this.InfoLabel.Text = "Σημείωση:\r\nΖητήστε από τον πελάτη τον κωδικό πληρωμής, πληκτρολογήστε τον και πατήστε Συνέχεια.";
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.btnOK.Location = new Point(9, 210);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(175, 67);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Συνέχεια";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(238, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(179, 67);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Άκυρο";
            // 
            // Payment_DataEntry
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(426, 286);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.InfoLabel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "Payment_DataEntry";
            this.Load += new EventHandler(this.Payment_DataEntry_Load);
            this.txtCode.Properties.EndInit();
            this.ResumeLayout(false);
        }
    }
}
