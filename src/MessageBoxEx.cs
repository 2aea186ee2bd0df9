using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraEditors;
using System.Net;
using System.Net.Sockets;
using RaldaNex;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    /// <summary>
    /// Single entry point for staff-facing dialogs. Every dialog resets the wait cursor first and
    /// defaults its caption when none is given.
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// Whether or not to display the stack trace to the user
        /// </summary>
        public static bool ShowStackTrace = true;
        
        /// <summary>
        /// Displays an Exclamation mark message box to the user.
        /// </summary>
        /// <param name="owner">The owner of the MessageBox</param>
        /// <param name="text">The text to display</param>
        /// <param name="caption">The caption to display in the title bar; if null "ΠΡΟΣΟΧΗ" is used instead</param>
        /// <param name="showSupportButton">False hides the support button</param>
        /// <param name="showPrintButton">True shows the print button</param>
        /// <returns>The DialogResult to the user. Always DialogResult.OK from DevExpress's MessageDialog</returns>
        public static DialogResult ShowExclamation(
            Form owner, string text, string caption, bool showSupportButton, bool showPrintButton)
        {
            // HACK -- needed for MessageDialog
            Cursor.Current = Cursors.Default;

            // A null caption falls back to the Greek word for "attention".
            return MessageDialog.Show(owner, text, caption ?? "ΠΡΟΣΟΧΗ",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                showSupportButton, showPrintButton);
        }

        /// <summary>
        /// Displays an Exclamation mark message box to the user 
        /// without an owner
        /// </summary>
        /// <param name="text">The text to display</param>
        /// <returns>The DialogResult to the user. 
        /// Always DialogResult.OK from DevExpress's MessageDialog</returns>
        public static DialogResult ShowExclamation(
            string text, string caption, bool showSupportButton, bool showPrintButton)
        {
            return ShowExclamation(null, text, caption, showSupportButton, showPrintButton);
        }

        public static DialogResult ShowExclamation(Form owner, string text, string caption)
        {
            return ShowExclamation(owner, text, caption, false, false);
        }

        public static DialogResult ShowExclamation(string text, string caption)
        {
            return ShowExclamation(null, text, caption, false, false);
        }

        public static DialogResult ShowExclamation(string text)
        {
            return ShowExclamation(null, text, null, false, false);
        }

        public static DialogResult ShowExclamation_WithSupportButton(Form owner, string text, string caption)
        {
            return ShowExclamation(owner, text, caption, true, false);
        }

        public static DialogResult ShowExclamation_WithSupportButton(string text, string caption)
        {
            return ShowExclamation(null, text, caption, true, false);
        }

        public static DialogResult ShowExclamation_WithSupportButton(string text)
        {
            return ShowExclamation(null, text, null, true, false);
        }

        /// <summary>
        /// Displays an information message box to the user
        /// </summary>
        /// <param name="owner">The owner of the MessageBox</param>
        /// <param name="text">The text to display</param>
        /// <param name="caption">The caption to display in the title bar</param>
        /// <returns>The DialogResult to the user. Always DialogResult.OK from DevExpress's MessageDialog</returns>
        public static DialogResult ShowInfo(Form owner, string text, string caption)
        {
            // HACK -- needed for MessageDialog
            Cursor.Current = Cursors.Default;

            return MessageDialog.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowInfo(string text, string caption)
        {
            return ShowInfo(null, text, caption);
        }

        public static DialogResult ShowInfo(string text)
        {
            // Owner-less overloads pass null, so the dialog has no parent form.
            return ShowInfo(text, "ΠΛΗΡΟΦΟΡΙΑ");
        }

        /// <summary>
        /// Displays a "Yes" or "No" question to the user
        /// </summary>
        /// <param name="owner">The owner of the MessageBox</param>
        /// <param name="text">The text to display</param>
        /// <param name="caption">The caption to display in the title bar</param>
        /// <returns>The DialogResult to the user</returns>
        public static DialogResult AskYesNo(Form owner, string text, string caption)
        {
            // HACK -- needed for MessageDialog
            Cursor.Current = Cursors.Default;

            return MessageDialog.Show(owner, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult Ask(string text, string caption)
        {
            return AskYesNo(null, text, caption);
        }

        public static DialogResult Ask(string text)
        {
            return AskYesNo(null, text, "ΕΡΩΤΗΣΗ");
        }

        private static DialogResult ShowError(
            Form owner, string text, string caption, Exception exception, bool logError)
        {
            // HACK -- needed for MessageDialog
            Cursor.Current = Cursors.Default;

            // A null caption falls back to the Greek word for "error".
            if (caption == null) caption = "ΣΦΑΛΜΑ";

            string message = null;
            MessageBoxIcon icon = MessageBoxIcon.Hand;
            bool unwrappedReversal = false;

            // A ReversalException carrying an inner exception is unwrapped so the dialog reports
            // the underlying cause; the "(Reversal)" suffix added later is the only trace left of
            // the wrapper.
            if (exception is ReversalException && exception.InnerException != null)
            {
                exception = exception.InnerException;
                unwrappedReversal = true;
            }

            WebException webException;
            SocketException socketException;
            // On a true result both out values are non-null, which is what lets the message below
            // read their Status and SocketErrorCode without checks.
            if (exception != null && IsUnableToConnectException(exception, out webException, out socketException))
            {
                message = text ?? "Σφάλμα";
                message +=
                        "\n\nΔεν είναι δυνατή η σύνδεση με τους Κεντρικούς Διακομιστές της Ixvelia.\n\n" +
                        "Παρακαλούμε ελέγξτε τη σύνδεση του Internet.\n\n" +
                        "Τεχνική πληροφορία: " + webException.Status + " - " + socketException.SocketErrorCode + ".";

                icon = MessageBoxIcon.Exclamation;
            }
            else
            {

                if (text != null)
                {
                    // Text that already begins with the word for "error" is used as is, so it is
                    // not shown twice; anything else gets the "Σφάλμα: " prefix.
                    if (text.StartsWith("Σφάλμα", StringComparison.CurrentCultureIgnoreCase) ||
                        text.StartsWith("ΣΦΑΛΜΑ", StringComparison.CurrentCultureIgnoreCase))
                        message = text;
                    else
                        message = "Σφάλμα: " + text;
                }

                if (exception != null)
                {
                    // When no text was given, message is still null here and the blank-line
                    // separator is skipped, so the dialog starts with the exception type.
                    message += (message != null ? "\n\n" : "") + exception.GetType().Name + ": " + exception.Message;

                    TopupException te = exception as TopupException;
                    if (te != null)
                    {
                        message += " (error code: " + te.ErrorCode + ")";
                        message += " " + te.CodeType;
                    }

                    // Each inner exception is appended in chain order, outermost first, so a
                    // wrapped failure shows every level.
                    for (Exception inner = exception.InnerException; inner != null; inner = inner.InnerException)
                        message += "\n\n" + inner.GetType().Name + ": " + inner.Message;
                }
            }

            if (unwrappedReversal) message += "\n\n(Reversal)";

            // Show stack trace to user
            if (exception != null && ShowStackTrace && exception.StackTrace != null)
            {
                message += "\n\nStack Trace:" + exception.StackTrace;
            }

            // Reached only with null text and null exception; the dialog is never shown with an
            // empty body.
            if (message == null) message = "ΣΦΑΛΜΑ";

            // Show message box
            DialogResult result;
            // If the DevExpress dialog throws, the standard WinForms MessageBox shows the same
            // text, so the user still sees the error.
            try
            {
                result = MessageDialog.Show(
                    owner, message, caption, MessageBoxButtons.OK, icon, true);
            }
            catch
            {
                result = MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, icon);
            }

            // Log error
            if (exception != null && logError)
            {
                Logger.Error(text, exception);

                // Lets pending window messages run so the form repaints after the dialog closes,
                // before the database call.
                Application.DoEvents();

                BusinessLayerPOS.SafeLogErrorToDB(exception);
            }

            return result;
        }

        public static DialogResult ShowError(Form owner, string text, string caption, Exception exception)
        {
            return ShowError(owner, text, caption, exception, false);
        }

        public static DialogResult ShowError(Form owner, string text, Exception exception)
        {
            return ShowError(owner, text, null, exception, false);
        }

        public static DialogResult ShowError(string text, string caption, Exception exception)
        {
            return ShowError(null, text, caption, exception, false);
        }

        public static DialogResult ShowError(string text, Exception exception)
        {
            return ShowError(null, text, null, exception, false);
        }

        public static DialogResult ShowError(Exception exception)
        {
            // Goes through the (string, Exception) overload with null text, so the dialog shows
            // only the exception details.
            return ShowError(null, exception);
        }

        public static DialogResult ShowError(string message)
        {
            // Wraps the text in an exception so it follows the exception path; the message appears
            // as "ApplicationException: ..." and it has no stack trace, since it is never thrown.
            return ShowError(new ApplicationException(message));
        }

        public static DialogResult ShowAndLogError(Form owner, string text, string caption, Exception exception)
        {
            return ShowError(owner, text, caption, exception, true);
        }

        public static DialogResult ShowAndLogError(string text, string caption, Exception exception)
        {
            return ShowError(null, text, caption, exception, true);
        }

        public static DialogResult ShowAndLogError(Form owner, string text, Exception exception)
        {
            return ShowError(owner, text, null, exception, true);
        }

        public static DialogResult ShowAndLogError(string text, Exception exception)
        {
            return ShowAndLogError(text, null, exception);
        }

        public static DialogResult ShowAndLogError(Exception exception)
        {
            return ShowAndLogError(null, exception);
        }

        public static DialogResult ShowAndLogError(string message)
        {
            // As with ShowError(string), except that the wrapping exception is also written to the
            // log file and the database.
            return ShowAndLogError(new ApplicationException(message));
        }
        
    
        /// <summary>
        /// Walks the whole InnerException chain and keeps the first WebException and the first
        /// SocketException found at any depth. Only when both are present does it return true;
        /// otherwise both out values are reset to null, so callers may dereference them only after
        /// a true result.
        /// </summary>
        public static bool IsUnableToConnectException(Exception exception, out WebException webException, out SocketException socketException)
        {
            webException = null;
            socketException = null;

            while (exception != null)
            {
                if (webException == null) webException = exception as WebException;
                if (socketException == null) socketException = exception as SocketException;

                exception = exception.InnerException;
            }

            if (webException != null && socketException != null)
            {
                return true;
            }
            else
            {
                webException = null;
                socketException = null;
                return false;
            }
        }
    }
}
