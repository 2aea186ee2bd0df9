/*
 * A WinForms dialog that, once shown, polls a remote service up to three times for an open payment
 * request and then lets the operator accept or decline it. The Shown handler calls poll() with 1.5
 * second pauses. On the first result with errorCode 0, it stores that result, shows its details
 * and enables Accept. Accept and Reject both call OktoFinalise with the stored amount and
 * paymentRequestId, differing only in the boolean passed (true or false), and then copy transId,
 * date and time from the reply for the caller to read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxveliaRetail_Common;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.API.Native;
using System.Threading;
using System.Xml.Serialization;
using System.Timers;
using log4net;
using System.ServiceModel;
using IxveliaRetail_DAL_Remote;
using System.Net.Sockets;


namespace PeldeTra
{
    public class OktoCash_DataEntry : DevExpress.XtraEditors.XtraForm
    {
        string test;
        /// <summary>
        /// Counts polls that found no request; the Shown loop stops when it reaches 3.
        /// </summary>
        int counter = 0;
        bool requestFound = false;  //handles if polling was returned as valid and there is an available Payment Request that can be finalized

        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl InfoLabel;
        private TitleLabel TitleLabel;
        private DevExpress.XtraRichEdit.RichEditControl txtDescription;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the polled result until a finalise call replaces it with that call's reply; the
        /// assignment takes effect only after RemoteCall_WithReversal returns.
        /// </summary>
        public OktoOnlineResult c2cSelectedResult { get; private set; }
        public string date { get; private set; }
        public string time { get; private set; }
        public string transId { get; private set; }
        public int requestId { get; private set; }
        public int productId { get; private set; }

        /// <summary>
        /// prodId decides which polling call poll() makes and is passed to OktoFinalise.
        /// </summary>
        public OktoCash_DataEntry(int prodId)
        {
            InitializeComponent();

            productId = prodId;
        }



        /// <summary>
        /// Reachable only after a successful poll has enabled the button, so c2cSelectedResult
        /// holds the polled request. Each attempt takes a new request id. On any exception the
        /// handler returns without setting DialogResult, so the form stays open and Accept can be
        /// pressed again.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {            
            try
            {
                Application.DoEvents();
                requestId = RegistrySettings.GetNextRequestId();
                c2cSelectedResult = Execution.RemoteCall_WithReversal<IxveliaRetail_Common.OktoOnlineResult>("OktoFinalise", () =>
                {
                    IxveliaRetail_Common.OktoOnlineResult _Result;
                    IxveliaRetailDAL_Remote.OktoFinalise(productId, c2cSelectedResult.amount, c2cSelectedResult.paymentRequestId, true, requestId.ToString(), out _Result);
                    return _Result;
                },
                IxveliaRetail_Common.OktoOnlineResult.InstanceToString);
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException oktEx)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowExclamation_WithSupportButton(this, "Σφάλμα κατά το OktoFinalise.\n\nΜήνυμα: " + oktEx.Message, "OKTO Cash");
                return;
            }
            catch (Exception x)
            {
                MessageBoxEx.ShowError(this, "Πρόβλημα κατά την OktoCash.", x);
                return;
            }

            transId = c2cSelectedResult.transId;
            date = c2cSelectedResult.date;
            time = c2cSelectedResult.time;

            // Setting DialogResult on a modally shown form closes it, leaving transId, date and
            // time for the caller.
            DialogResult = DialogResult.OK;
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {            
            // requestFound is true only after a successful poll. Without it there is nothing to decline,
            // and the button just closes with no remote call.
            if (requestFound == true) 
            {
                try
                {
                    Application.DoEvents();
                    requestId = RegistrySettings.GetNextRequestId();
                    // The same call as Accept, except that false is passed instead of true.
                    c2cSelectedResult = Execution.RemoteCall_WithReversal<IxveliaRetail_Common.OktoOnlineResult>("OktoFinalise", () =>
                    {
                    IxveliaRetail_Common.OktoOnlineResult _Result;
                        IxveliaRetailDAL_Remote.OktoFinalise(productId, c2cSelectedResult.amount, c2cSelectedResult.paymentRequestId, false, requestId.ToString(), out _Result);
                        return _Result;
                    },
                    IxveliaRetail_Common.OktoOnlineResult.InstanceToString);
                    Cursor.Current = Cursors.Default;
                }
                catch (TopupException oktEx)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBoxEx.ShowExclamation_WithSupportButton(this, "Σφάλμα κατά το OktoFinalise.\n\nΜήνυμα: " + oktEx.Message, "OKTO Cash");                    
                    // A TopupException while rejecting still closes the form, whereas any other
                    // exception leaves it open.
                    this.Close();
                    return;
                }
                catch (Exception x)
                {
                    MessageBoxEx.ShowError(this, "Πρόβλημα κατά την OktoCash.", x);
                    return;
                }

                transId = c2cSelectedResult.transId;
                date = c2cSelectedResult.date;
                time = c2cSelectedResult.time;
            }

            this.Close();
        }


        /// <summary>
        /// Accept stays disabled and requestFound false until polling finds an open request.
        /// </summary>
        private void OktoCash_DataEntry_Load(object sender, EventArgs e)
        {
            requestFound = false;
            btnCancel.Text = "Reject";
            btnOK.Enabled = false;
        }


        /// <summary>
        /// Runs on the UI thread, so each Thread.Sleep holds the form unresponsive. poll() calls
        /// Application.DoEvents so queued messages are processed between attempts.
        /// </summary>
        private void OktoCash_DataEntry_Shown(object sender, EventArgs e)
        {

            // Worked case: three failed polls sleep 1.5 s each, because the sleep comes before the
            // counter check. After about 4.5 s of pauses the counter reaches 3 and the no-request
            // text replaces "Please Wait...".
            while (true)
            {
                OktoOnlineResult result;

                try
                {
                    result = poll();
                    Cursor.Current = Cursors.Default;
                }
                catch (TopupException ex)
                {
                    Cursor.Current = Cursors.Default;
                    // A placeholder with errorCode 1 fails the check below, so the poll counts
                    // as one that found no request.
                    result = new OktoOnlineResult(1, "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-","-");
                }
                catch (Exception x)
                {
                    // Any exception other than TopupException ends polling at once, with Accept
                    // still disabled and requestFound false.
                    MessageBoxEx.ShowError(this, "Πρόβλημα κατά την OktoCash.", x);
                    return;
                }

                if (result.errorCode == 0)
                {
                    // The finalise calls later read amount and paymentRequestId from this stored
                    // result.
                    c2cSelectedResult = result;
                    transId = result.transId;
                    date = result.date;
                    time = result.time;
                    DisplayQueryResult();
                    btnOK.Enabled = true;
                    requestFound = true;
                    break;
                }

                // A TopupException and a returned result with a non-zero errorCode both count
                // toward the limit.
                counter++;
                Thread.Sleep(1500);
                if (counter == 3)
                {                        
                    txtDescription.Text = "There is not any open payment request";                        
                    // With no request found, the button now just closes, since requestFound is still
                    // false.
                    btnCancel.Text = "Cancel";
                    break;
                }
            }
        }

        /// <summary>
        /// Builds label/value rows, with blank rows above and below, from the polled result. It
        /// renders them through LabelValueList.ToString(45) into the read-only text box, whose
        /// Courier New font keeps the columns aligned.
        /// </summary>
        private void DisplayQueryResult()
        {
            string amount = c2cSelectedResult.amount;
            string type = c2cSelectedResult.type;
            string prId = c2cSelectedResult.paymentRequestId;

            LabelValueList list = new LabelValueList();
            list.Add(" ", " ");
            list.Add("amount", amount + " €");
            list.Add("Type", type);
            list.Add("Payment Id", prId);            
            list.Add(" ", " ");

            txtDescription.Text = list.ToString(45);
        }


        /// <summary>
        /// Each poll takes a new request id. For productId 474, the remote call is named
        /// "OktoPolling" and invokes OktoPolling with "-". For 476, both the name and the call are
        /// OktoPollingP2M. A non-zero errorCode is returned to the caller rather than thrown.
        /// </summary>
        private OktoOnlineResult poll()
        {
            Application.DoEvents();
            requestId = RegistrySettings.GetNextRequestId();

            string spName = "OktoPolling";
            if (productId == 476)
                spName = "OktoPollingP2M";

            return Execution.RemoteCall_WithReversal<IxveliaRetail_Common.OktoOnlineResult>(spName, () =>
            {
                IxveliaRetail_Common.OktoOnlineResult _Result;
                if (productId == 474)
                    IxveliaRetailDAL_Remote.OktoPolling("-", out _Result);
                else
                    IxveliaRetailDAL_Remote.OktoPollingP2M(out _Result);

                return _Result;
            },
            IxveliaRetail_Common.OktoOnlineResult.InstanceToString);
        }

        /// <summary>
        /// Releases designer components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the title, the read-only result box, the info note and the two
        /// buttons, and wires the Load and Shown handlers. Load later replaces the designer's
        /// "REJECT" caption with "Reject".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OktoCash_DataEntry));
            this.InfoLabel = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraRichEdit.RichEditControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.TitleLabel = new TitleLabel();
            this.SuspendLayout();
            // 
            // InfoLabel
            // 
            this.InfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.InfoLabel.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.InfoLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.InfoLabel.Appearance.Options.UseBackColor = true;
            this.InfoLabel.Appearance.Options.UseFont = true;
            this.InfoLabel.Appearance.Options.UseTextOptions = true;
            this.InfoLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.InfoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.InfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.InfoLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.InfoLabel.Location = new System.Drawing.Point(9, 331);
            this.InfoLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.InfoLabel.Name = "InfoLabel";
            this.InfoLabel.Padding = new System.Windows.Forms.Padding(5);
            this.InfoLabel.Size = new System.Drawing.Size(376, 75);
            this.InfoLabel.TabIndex = 17;
            this.InfoLabel.Text = "Note:\r\nAsk the Customer to initiate the Payment Request on his/her device. Upon Completition, the Payment Info will be presented in the above window to Validate!\r\n";
            // 
            // txtDescription
            // 
            this.txtDescription.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDescription.Appearance.Text.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold);
            this.txtDescription.Appearance.Text.Options.UseFont = true;
            this.txtDescription.Appearance.Text.Options.UseImage = true;
            this.txtDescription.Appearance.Text.Options.UseTextOptions = true;
            this.txtDescription.Appearance.Text.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.txtDescription.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtDescription.Location = new System.Drawing.Point(9, 114);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Options.Hyperlinks.ShowToolTip = false;
            this.txtDescription.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(376, 214);
            this.txtDescription.TabIndex = 19;
            this.txtDescription.TabStop = false;
            this.txtDescription.Text = "Please Wait...";
            this.txtDescription.Views.SimpleView.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(206, 416);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(179, 67);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "REJECT";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(9, 416);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(175, 67);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "ACCEPT";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // TitleLabel
            // 
            this.TitleLabel.Appearance.Options.UseBorderColor = true;
            this.TitleLabel.Appearance.Options.UseForeColor = true;
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleLabel.Image = ((System.Drawing.Image)(resources.GetObject("TitleLabel.Image")));
            this.TitleLabel.Location = new System.Drawing.Point(0, 0);
            this.TitleLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.RightBorder = true;
            this.TitleLabel.Size = new System.Drawing.Size(394, 110);
            this.TitleLabel.TabIndex = 18;
            // 
            // OktoCash_DataEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 492);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.InfoLabel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "OktoCash_DataEntry";
            this.Text = "OKTO.payments";
            this.Load += new System.EventHandler(this.OktoCash_DataEntry_Load);
            this.Shown += new System.EventHandler(this.OktoCash_DataEntry_Shown);
            this.ResumeLayout(false);
        }
    }
}
