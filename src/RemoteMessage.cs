/*
 * Displays one server message with its subject, sender and date, and lets the clerk print it,
 * close it or pick an answer. When read buttons are asked for, the constructor builds one button
 * per answer through AddAnswerButton. A click on one of them records Feedback and
 * CallbackImmediate and closes the form with OK. Printing raises the message's print count only
 * after the print call returns, and closing an unread message marks it dismissed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PeldeTra
{
    /// <summary>
    /// Shows a message from the server. With the read buttons, each answer of FeedbackList is a
    /// button (or one "read" button when there are none) that closes with OK; the caller then
    /// reads Feedback and CallbackImmediate.
    /// </summary>
    public class RemoteMessage : XtraForm
    {
        private RemoteMessageEngine.Message message;
        private LabelControl lblSubject;
        private LabelControl lblSender;
        private MemoEdit txtBody;
        private FlowLayoutPanel pnlAnswers;
        private SimpleButton btnPrint;
        private SimpleButton btnClose;

        /// <summary>The answer chosen (null for a plain read).</summary>
        public string Feedback { get; private set; }

        /// <summary>True when the chosen answer is on FeedbackCallbackList: it is reported at once.</summary>
        public bool CallbackImmediate { get; private set; }

        public RemoteMessage(RemoteMessageEngine.Message message, bool showReadButtons)
        {
            this.message = message;
            InitializeComponent();
            Logger.LogFormShownClosed(this, message.ToString());

            lblSubject.Text = message.Subject;
            lblSender.Text = message.SenderOrDefault + ", " + message.Date.ToString("dd/MM/yyyy HH:mm");
            txtBody.Text = message.Body;

            if (showReadButtons)
            {
                // A null or empty FeedbackList becomes a single null answer, so there is always
                // one button; its Feedback stays null and CallbackImmediate false.
                string[] answers = message.FeedbackList != null && message.FeedbackList.Length > 0 ? message.FeedbackList : new string[] { null };
                for (int i = 0; i < answers.Length; i++)
                    AddAnswerButton(answers[i], i);
            }
        }

        private void AddAnswerButton(string answer, int index)
        {
            SimpleButton button = new SimpleButton();
            button.Name = "btnAnswer" + index;
            button.Size = new Size(140, 40);
            button.Text = answer ?? "Διαβάστηκε";
            // The handler captures this call's own answer, so each button reports its own text.
            // Example: with FeedbackList {"Yes","No"} and FeedbackCallbackList {"No"}, clicking No
            // gives Feedback "No" and CallbackImmediate true.
            button.Click += delegate
            {
                Feedback = answer;
                CallbackImmediate = answer != null && message.FeedbackCallbackList != null && Array.IndexOf(message.FeedbackCallbackList, answer) >= 0;
                DialogResult = DialogResult.OK;
                Close();
            };
            pnlAnswers.Controls.Add(button);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                IxveliaRetail_Application.Receipt_PreviewOrPrint(new MessageDialogPrintout(message.Subject + "\r\n\r\n" + message.Body, Text, MessageBoxIcon.Information));
                // The count rises only when the print call did not throw; a failure is shown and
                // logged instead.
                message.PrintIncrement();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowAndLogError(this, "Η εκτύπωση του μηνύματος απέτυχε.", ex);
            }
        }

        /// <summary>
        /// No DialogResult is set here, so a modal caller gets Cancel, not OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closed unread: the message counts as dismissed.
            if (!message.IsRead)
                message.SetAsDismissed();
            Close();
        }

        private void InitializeComponent()
        {
            lblSubject = new LabelControl();
            lblSender = new LabelControl();
            txtBody = new MemoEdit();
            pnlAnswers = new FlowLayoutPanel();
            btnPrint = new SimpleButton();
            btnClose = new SimpleButton();
            SuspendLayout();
            lblSubject.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            lblSubject.Location = new Point(12, 12);
            lblSubject.Name = "lblSubject";
            lblSubject.Size = new Size(460, 20);
            lblSender.Location = new Point(12, 36);
            lblSender.Name = "lblSender";
            lblSender.Size = new Size(460, 16);
            txtBody.Location = new Point(12, 58);
            txtBody.Name = "txtBody";
            txtBody.Properties.ReadOnly = true;
            txtBody.Size = new Size(460, 220);
            txtBody.TabStop = false;
            pnlAnswers.Location = new Point(12, 286);
            pnlAnswers.Name = "pnlAnswers";
            pnlAnswers.Size = new Size(460, 92);
            btnPrint.Location = new Point(12, 386);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(140, 40);
            btnPrint.Text = "Εκτύπωση";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            btnClose.Location = new Point(332, 386);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(140, 40);
            btnClose.Text = "Κλείσιμο";
            btnClose.Click += new EventHandler(btnClose_Click);
            ClientSize = new Size(484, 438);
            Controls.Add(lblSubject);
            Controls.Add(lblSender);
            Controls.Add(txtBody);
            Controls.Add(pnlAnswers);
            Controls.Add(btnPrint);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RemoteMessage";
            Text = "Μηνύματα από Ixvelia";
            ResumeLayout(false);
        }
    }
}
