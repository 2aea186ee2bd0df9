/*
 * Gathers the Windows Forms and DevExpress helpers that the retail screens use to show dialogs,
 * turn user text into numbers and back, lay out controls and remember window placement. Text
 * editors are read through validators that return a sentinel (int.MinValue, decimal.MinValue or
 * char 0) for empty or bad input, and the format helpers turn the same sentinels back into empty
 * text, so the two sides round-trip. Modal behaviour, close confirmation and window-state memory
 * all read IxveliaRetailSettings preferences at the moment they run. Helpers that hook form events
 * (Load, Shown, Resize, FormClosed) keep their per-form state in closures, so they must be called
 * before the form is shown.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IxveliaRetail_Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Reflection;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using System.Runtime.InteropServices;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using System.Text.RegularExpressions;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraEditors.Repository;

namespace PeldeTra
{
    /// <summary>
    /// Holds no static fields; every piece of per-form state lives in a closure created by the
    /// method that hooks the form's events.
    /// </summary>
    public static class IxveliaUI
    {
        #region ShowDialogAsync

        /// <summary>
        /// Reads the native window style word; only SetNativeEnabled calls it, always together with
        /// the matching setter below.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Writes the style word back after SetNativeEnabled has cleared or set its one bit.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// ShowDialogAsync calls this to block input to the parent while the child form is open,
        /// and again to unblock it when the child closes.
        /// </summary>
        private static void SetNativeEnabled(Form form, bool enabled)
        {
            // The value -16 selects the window style and 0x08000000 is the WS_DISABLED bit. The
            // bit is cleared first and then set again only when disabling, so other style bits
            // stay as they were. Off Windows (Mono) there is no user32: Windows Forms disables it.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) { form.Enabled = enabled; return; }
            // The & binds tighter than |, so this reads (style & ~bit) | (enabled ? 0 : bit):
            // enabling leaves the bit cleared and disabling sets it, whatever state it had before.
            // Reading form.Handle creates the native window if it does not exist yet.
            SetWindowLong(form.Handle, -16, GetWindowLong(form.Handle, -16) & ~0x08000000 | (enabled ? 0 : 0x08000000));
        }

        /// <summary>
        /// Shows form as an owned, modeless window and returns at once, so the caller must not
        /// expect a DialogResult here. The parent is natively disabled to give modal-like
        /// behaviour. When the child closes, the parent is re-enabled and onClose receives the
        /// child's DialogResult on a later message-loop pass. Both forms are required; a null
        /// onClose just skips the callback.
        /// </summary>
        public static void ShowDialogAsync(Form form, Form parent, Action<DialogResult> onClose)
        {
            if (form == null)
                throw new ArgumentNullException("form");

            if (parent == null)
                throw new ArgumentNullException("parent");

            // The wait cursor stays until the Shown handler hooked below resets it.
            Cursor.Current = Cursors.WaitCursor;

            // When the minimize preference is on, the dialog gets a minimize box and its own
            // taskbar button. Otherwise it has no taskbar button, and MinimizeBox keeps whatever
            // value the form already had.
            if (IxveliaRetailSettings.Preferences_ModalWindowsMinimize)
            {
                form.MinimizeBox = true;
                form.ShowInTaskbar = true;
            }
            else
            {
                form.ShowInTaskbar = false;
            }

            // Only switches the maximize box on; with the preference off, the designer's value is
            // kept.
            if (IxveliaRetailSettings.Preferences_ModalWindowsMaximize)
            {
                form.MaximizeBox = true;
            }

            // Manual positioning means Windows does not center the form; the location is computed
            // from the parent's bounds just below.
            form.StartPosition = FormStartPosition.Manual;
            // Example: parent at (100, 50) sized 800x600 and form 400x300 give (100 + 200, 50 +
            // 150) = (300, 200). A form wider than a parent near the screen's left edge would get
            // a negative X, which is clamped to 0. Only the left and top edges are clamped.
            form.Location = new Point(Math.Max(parent.Location.X + (parent.Width - form.Width) / 2, 0), Math.Max(parent.Location.Y + (parent.Height - form.Height) / 2, 0));

            // The closure captures parent and onClose, so one form can be passed to
            // ShowDialogAsync at most once; a second call would add a second handler.
            form.FormClosed += delegate (Object sender, FormClosedEventArgs e)
            {
                // A disposed parent has no window left to re-enable.
                if (parent.IsDisposed) return;
                // When the owner itself is closing, the parent is neither re-enabled nor given
                // focus, and onClose is not called.
                if (e.CloseReason == CloseReason.FormOwnerClosing) return;

                // The parent is re-enabled before Focus, because a disabled window cannot take the
                // focus.
                SetNativeEnabled(parent, true);

                parent.Focus();

                // FormClosed happens inside the form's message loop, and calling the parent's methods
                // that will steal the focus from the form will cause a deadlock.

                if (onClose != null)
                {
                    // The result is read now, while the closing form still holds it, and the timer
                    // callback then uses this copy.
                    DialogResult result = form.DialogResult;
                    // A 1 ms Windows Forms timer runs onClose from the UI thread's message loop
                    // after this FormClosed handler has returned.
                    Timer timer = new Timer();
                    timer.Tick += delegate (Object s2, EventArgs e2)
                    {
                        // The timer is stopped before the callback runs, so onClose runs exactly
                        // once even if it takes longer than the interval or pumps messages itself.
                        timer.Enabled = false;
                        onClose(result);
                    };
                    timer.Interval = 1;
                    timer.Enabled = true;
                }
            };

            // The parent is disabled only after the close handler is attached and before the child
            // appears, so no input reaches it while the child is visible.
            SetNativeEnabled(parent, false);

            // Pairs with the wait cursor set at the top: the cursor returns to default once the
            // form has actually appeared.
            form.Shown += new EventHandler(Form_Shown_Cursor_Default);

            // Show(parent) makes parent the owner, which keeps the child above it and closes the
            // child with it (the FormOwnerClosing case above).
            form.Show(parent);
        }

        /// <summary>
        /// Adapts a callback with no arguments; a null callback stays null, so no timer is created
        /// on close.
        /// </summary>
        public static void ShowDialogAsync(Form form, Form parent, Action onClose)
        {
            // The cast gives both branches of the conditional the same delegate type.
            ShowDialogAsync(form, parent, onClose != null ? delegate(DialogResult result) { onClose(); } : (Action<DialogResult>) null);
        }

        /// <summary>
        /// Fire-and-forget variant: the parent is still disabled and re-enabled, but nothing is
        /// called back.
        /// </summary>
        public static void ShowDialogAsync(Form form, Form parent)
        {
            ShowDialogAsync(form, parent, (Action<DialogResult>) null);
        }

        /// <summary>
        /// Shown fires once per form, so this runs once for each dialog opened by ShowDialogAsync.
        /// </summary>
        private static void Form_Shown_Cursor_Default(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region ShowDialog

        /// <summary>
        /// Blocking counterpart of ShowDialogAsync. It applies the same minimize, taskbar and
        /// maximize preferences, then leaves centering to Windows Forms and returns the form's
        /// DialogResult when it closes.
        /// </summary>
        public static DialogResult ShowDialog(Form form, IWin32Window owner)
        {
            if (IxveliaRetailSettings.Preferences_ModalWindowsMinimize)
            {
                form.MinimizeBox = true;
                form.ShowInTaskbar = true;
            }
            else
            {
                form.ShowInTaskbar = false;
            }

            if (IxveliaRetailSettings.Preferences_ModalWindowsMaximize)
            {
                form.MaximizeBox = true;
            }

            // With an owner, the form is centered on it; without one, on the screen.
            form.StartPosition = (owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);

            return form.ShowDialog(owner);
        }

        /// <summary>
        /// Same as passing a null owner, so the form starts centered on the screen.
        /// </summary>
        public static DialogResult ShowDialog(Form form)
        {
            return ShowDialog(form, null);
        }

        #endregion

        #region AskOnClosing

        /// <summary>
        /// Meant to be called from a FormClosing handler. It cancels the close unless the user
        /// confirms with OK. It asks only when the close-confirmation preference is on, the close
        /// reason is UserClosing and submitButton is enabled; submitButton must not be null.
        /// </summary>
        public static void AskOnClosing(Form form, FormClosingEventArgs e, SimpleButton submitButton)
        {
            if (!IxveliaRetailSettings.Messages_AskBeforeClose)
                return;

            if (e.CloseReason != CloseReason.UserClosing)
                return;

            // A disabled submit button makes the form close without a question.
            if (!submitButton.Enabled)
                return;

            // The question names the window by its caption and offers OK and Cancel.
            DialogResult result = MessageDialog.Show(form,
                "Κλείσιμο του παραθύρου \"" + form.Text + "\"." + "\n\n" +
                "Επιβεβαίωση;", "ΚΛΕΙΣΙΜΟ ΠΑΡΑΘΥΡΟΥ",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Any answer other than OK, including Cancel, keeps the form open.
            if (result != DialogResult.OK)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region XtraEditors

        #region SimpleButton

        /// <summary>
        /// Copies the look of a template button onto another one: font, text wrapping, image,
        /// padding, focus behaviour and size. Text, location and event handlers are not copied.
        /// </summary>
        public static void DX_SimpleButton_CloneProperties(SimpleButton from, SimpleButton to)
        {
            // The font is cloned, so each button owns its own Font instance; the source's font
            // must not be null.
            to.Appearance.Font = (Font) from.Appearance.Font.Clone();
            to.Appearance.Options.UseTextOptions = from.Appearance.Options.UseTextOptions;
            to.Appearance.TextOptions.WordWrap = from.Appearance.TextOptions.WordWrap;
            to.Appearance.Options.UseFont = from.Appearance.Options.UseFont;
            to.Image = from.Image;
            to.ImageLocation = from.ImageLocation;
            to.Padding = from.Padding;
            to.AllowFocus = from.AllowFocus;
            to.Size = from.Size;

            // A style controller takes precedence, so the skin settings are copied only when the
            // source has no controller.
            if (from.StyleController != null)
            {
                to.StyleController = from.StyleController;
            }
            else
            {
                to.LookAndFeel.SkinName = from.LookAndFeel.SkinName;
                to.LookAndFeel.UseDefaultLookAndFeel = from.LookAndFeel.UseDefaultLookAndFeel;
            }
        }

        /// <summary>
        /// Copies only the skin name and whether the global default look and feel is used; nothing
        /// else changes.
        /// </summary>
        public static void DX_SimpleButton_CloneLookAndFeel(SimpleButton from, SimpleButton to)
        {
            to.LookAndFeel.SkinName = from.LookAndFeel.SkinName;
            to.LookAndFeel.UseDefaultLookAndFeel = from.LookAndFeel.UseDefaultLookAndFeel;
        }

        #endregion

        #region CheckEdit

        /// <summary>
        /// Copies identity and layout (Name, Location, Anchor, Margin, TabIndex) as well as
        /// appearance, so the target takes the source's place and tab order. The checked state and
        /// event handlers are not copied.
        /// </summary>
        public static void DX_CheckEdit_CloneProperties(CheckEdit from, CheckEdit to)
        {
            to.Anchor = from.Anchor;
            to.Location = from.Location;
            to.Margin = from.Margin;
            to.Name = from.Name;
            // The font is cloned, so the two editors never share one Font object; the source font
            // must not be null.
            to.Properties.Appearance.Font = (Font) from.Properties.Appearance.Font.Clone();
            to.Properties.Appearance.ForeColor = from.Properties.Appearance.ForeColor;
            to.Properties.Appearance.Options.UseFont = from.Properties.Appearance.Options.UseFont;
            to.Properties.Appearance.Options.UseForeColor = from.Properties.Appearance.Options.UseForeColor;
            to.Properties.AutoHeight = from.Properties.AutoHeight;
            to.Properties.AutoWidth = from.Properties.AutoWidth;
            to.Properties.Caption = from.Properties.Caption;
            to.Properties.CheckStyle = from.Properties.CheckStyle;
            // With the same RadioGroupIndex, a radio-style target joins the same radio group as
            // the source.
            to.Properties.RadioGroupIndex = from.Properties.RadioGroupIndex;
            to.Size = from.Size;
            to.TabIndex = from.TabIndex;
            to.TabStop = from.TabStop;
        }

        #endregion

        #endregion

        #region ValidateField

        /// <summary>
        /// Every validator below reports through this method. The message box is owned by form, and
        /// its title is the form's caption with a fixed suffix, so form must not be null.
        /// </summary>
        public static void ShowValidationError(string message, Form form)
        {
            MessageDialog.Show(form, message, form.Text + " - ΣΦΑΛΜΑ", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Returns the trimmed text, or null after showing an error. A null string counts as empty:
        /// "  abc " gives "abc", while "   " or null gives null.
        /// </summary>
        public static string ValidateRequiredStringField(string fieldName, string stringValue, Form form)
        {
            stringValue = (stringValue != null ? stringValue.Trim() : "");

            if (stringValue == "")
            {
                ShowValidationError("Το πεδίο " + fieldName + " είναι κενό.", form);
                return null;
            }
            else
            {
                return stringValue;
            }
        }

        /// <summary>
        /// Returns int.MinValue both for empty text and for text int.Parse rejects, so callers test
        /// the result against that value. Examples: " 42 " gives 42; "4.2" or "99999999999"
        /// (overflow) shows an error and gives int.MinValue.
        /// </summary>
        public static int ValidateInt32Field(string fieldName, string stringValue, Form form)
        {
            stringValue = (stringValue != null ? stringValue.Trim() : "");

            if (stringValue == "")
            {
                ShowValidationError("Το πεδίο " + fieldName + " είναι κενό.", form);
                return int.MinValue;
            }
            else
            {
                int newValue;

                try
                {
                    // Parses with the current culture, so an optional leading sign is accepted.
                    newValue = int.Parse(stringValue);
                }
                catch
                {
                    ShowValidationError("Το πεδίο " + fieldName + " δεν περιέχει έγκυρη αριθμητική τιμή.", form);
                    newValue = int.MinValue;
                }

                return newValue;
            }
        }

        /// <summary>
        /// Core decimal validator: trims, maps empty text to decimal.MinValue, parses with the
        /// current culture and rounds to decimalPoints. With showMessage false it fails silently,
        /// which the percent helper relies on when it is asked not to show messages.
        /// </summary>
        private static decimal ValidateDecimalField(string fieldName, string stringValue, Form form, int decimalPoints, bool showMessage)
        {
            stringValue = (stringValue != null ? stringValue.Trim() : "");
            
            if (stringValue == "")
            {
                if (showMessage)
                {
                    ShowValidationError("Το πεδίο " + fieldName + " είναι κενό.", form);
                }
                return decimal.MinValue;
            }
            else
            {
                // Text made only of digits, one dot and one to three digits has its dot replaced
                // by a comma before parsing: "12.5" becomes "12,5" and "1.234" becomes "1,234".
                // "1.2345", "-1.5" and "1,5" are left as typed. The parsed value then depends on
                // how the current culture reads commas and dots.
                if (Regex.IsMatch(stringValue, "^\\d*\\.\\d{1,3}$"))
                {
                    stringValue = stringValue.Replace(".", ",");
                }

                decimal newValue;

                try
                {
                    // Math.Round on a decimal rounds halves to even: 2.345 at 2 decimals gives
                    // 2.34 and 2.355 gives 2.36. A decimalPoints outside 0 to 28 makes Round
                    // throw, and the catch below treats that as invalid input.
                    newValue = Math.Round(decimal.Parse(stringValue), decimalPoints);
                }
                catch
                {
                    if (showMessage)
                    {
                        ShowValidationError("Το πεδίο " + fieldName + " δεν περιέχει έγκυρη αριθμητική τιμή.", form);
                    }
                    newValue = decimal.MinValue;
                }

                return newValue;
            }
        }

        /// <summary>
        /// Message-showing form, used by the quantity and currency wrappers below.
        /// </summary>
        private static decimal ValidateDecimalField(string fieldName, string stringValue, Form form, int decimalPoints)
        {
            return ValidateDecimalField(fieldName, stringValue, form, decimalPoints, true);
        }

        /// <summary>
        /// The number of decimals comes from the quantity setting at call time.
        /// </summary>
        public static decimal ValidateQuantityField(string fieldName, string stringValue, Form form)
        {
            return ValidateDecimalField(fieldName, stringValue, form, IxveliaRetailSettings.FormatQuantityDecimals);
        }

        /// <summary>
        /// Rounds to the configured number of sales-currency decimals.
        /// </summary>
        public static decimal ValidateCurrencySalesField(string fieldName, string stringValue, Form form)
        {
            return ValidateDecimalField(fieldName, stringValue, form, IxveliaRetailSettings.FormatCurrencySalesDecimals);
        }

        /// <summary>
        /// Rounds to the configured number of purchase-currency decimals.
        /// </summary>
        public static decimal ValidateCurrencyPurchaseField(string fieldName, string stringValue, Form form)
        {
            return ValidateDecimalField(fieldName, stringValue, form, IxveliaRetailSettings.FormatCurrencyPurchaseDecimals);
        }

        /// <summary>
        /// Adds a sign check on top of ValidateDecimalField: zero is accepted, while a negative
        /// value shows its own error and becomes decimal.MinValue.
        /// </summary>
        private static decimal ValidateDecimalNonNegativeField(string fieldName, string stringValue, Form form, int decimalPoints, bool showMessage)
        {
            decimal newValue = ValidateDecimalField(fieldName, stringValue, form, decimalPoints, showMessage);

            // decimal.MinValue is itself negative, so the first test stops a parse failure from
            // also getting the "negative" message.
            if (newValue != decimal.MinValue && newValue < 0)
            {
                if (showMessage)
                {
                    ShowValidationError("Το πεδίο " + fieldName + " έχει αρνητική τιμή.", form);
                }
                newValue = decimal.MinValue;
            }

            return newValue;
        }

        /// <summary>
        /// Always shows messages; the wrappers below fix the decimals from settings.
        /// </summary>
        private static decimal ValidateDecimalNonNegativeField(string fieldName, string stringValue, Form form, int decimalPoints)
        {
            return ValidateDecimalNonNegativeField(fieldName, stringValue, form, decimalPoints, true);
        }

        public static decimal ValidateQuantityNonNegativeField(string fieldName, string stringValue, Form form)
        {
            return ValidateDecimalNonNegativeField(fieldName, stringValue, form, IxveliaRetailSettings.FormatQuantityDecimals);
        }

        public static decimal ValidateCurrencySalesNonNegativeField(string fieldName, string stringValue, Form form)
        {
            return ValidateDecimalNonNegativeField(fieldName, stringValue, form, IxveliaRetailSettings.FormatCurrencySalesDecimals);
        }

        public static decimal ValidateCurrencyPurchaseNonNegativeField(string fieldName, string stringValue, Form form)
        {
            return ValidateDecimalNonNegativeField(fieldName, stringValue, form, IxveliaRetailSettings.FormatCurrencyPurchaseDecimals);
        }

        /// <summary>
        /// Accepts 0 to 100 inclusive with two decimals; one trailing % is removed first. Examples:
        /// "15%" gives 15, "15 %" gives 15 (the inner trim drops the space), "100.5" shows an error
        /// and gives decimal.MinValue, and "5%%" loses only the last % and then fails to parse.
        /// </summary>
        public static decimal ValidatePercentNonNegativeField(string fieldName, string stringValue, Form form, bool showMessage)
        {
            stringValue = (stringValue == null ? "" : stringValue.Trim());
            // Trimming first lets a % followed by spaces still be removed.
            stringValue = Regex.Replace(stringValue, "%$", "");
            
            decimal newValue = ValidateDecimalNonNegativeField(fieldName, stringValue, form, 2, showMessage);

            if (newValue == decimal.MinValue)
                return newValue; // Ήδη έχει εμφανισθεί μήνυμα σφάλματος.

            // The upper bound is inclusive: exactly 100 is accepted.
            if (newValue > 100)
            {
                if (showMessage)
                {
                    ShowValidationError("Το πεδίο " + fieldName + " δεν περιέχει έγκυρη ποσοστιαία τιμή.", form);
                }
                return decimal.MinValue;
            }

            return newValue;
        }

        /// <summary>
        /// Try-style wrapper that always shows messages. On failure, percent holds decimal.MinValue
        /// and the method returns false.
        /// </summary>
        public static bool TryValidatePercentNonNegativeField(string fieldName, string stringValue, Form form, out decimal percent)
        {
            percent = ValidatePercentNonNegativeField(fieldName, stringValue, form, true);

            return percent != decimal.MinValue;
        }

        /// <summary>
        /// Rejects zero and negative values with separate messages, and always shows them. Parse
        /// failures pass through as decimal.MinValue without a second message, because that value
        /// is neither zero nor caught by the guarded negative test.
        /// </summary>
        private static decimal ValidateDecimalPositiveField(string fieldName, string stringValue, Form form, int decimalPoints)
        {
            decimal newValue = ValidateDecimalField(fieldName, stringValue, form, decimalPoints);

            if (newValue == 0)
            {
                ShowValidationError("Το πεδίο " + fieldName + " έχει μηδενική τιμή.", form);
                newValue = decimal.MinValue;
            }
            else if (newValue != decimal.MinValue && newValue < 0)
            {
                ShowValidationError("Το πεδίο " + fieldName + " έχει αρνητική τιμή.", form);
                newValue = decimal.MinValue;
            }

            return newValue;
        }

        public static decimal ValidateQuantityPositiveField(string fieldName, string stringValue, Form form)
        {
            return ValidateDecimalPositiveField(fieldName, stringValue, form, IxveliaRetailSettings.FormatQuantityDecimals);
        }

        public static decimal ValidateCurrencySalesPositiveField(string fieldName, string stringValue, Form form)
        {
            return ValidateDecimalPositiveField(fieldName, stringValue, form, IxveliaRetailSettings.FormatCurrencySalesDecimals);
        }

        public static decimal ValidateCurrencyPurchasePositiveField(string fieldName, string stringValue, Form form)
        {
            return ValidateDecimalPositiveField(fieldName, stringValue, form, IxveliaRetailSettings.FormatCurrencyPurchaseDecimals);
        }

        #endregion

        #region ParseField

        /// <summary>
        /// Quiet counterpart of ValidateDecimalField: the same dot-to-comma rewrite, culture parse
        /// and rounding, but any failure or empty text simply returns decimal.MinValue, with no
        /// message.
        /// </summary>
        private static decimal ParseDecimal(string stringValue, int decimalPoints)
        {
            if (stringValue == null || stringValue.Trim() == "")
                return decimal.MinValue;

            if (Regex.IsMatch(stringValue, "^\\d*\\.\\d{1,3}$"))
            {
                stringValue = stringValue.Replace(".", ",");
            }
            
            try
            {
                return Math.Round(decimal.Parse(stringValue), decimalPoints);
            }
            catch
            {
                return decimal.MinValue;
            }
        }

        /// <summary>
        /// Silent quantity parse with the configured number of decimals.
        /// </summary>
        public static decimal ParseQuantity(string stringValue)
        {
            return ParseDecimal(stringValue, IxveliaRetailSettings.FormatQuantityDecimals);
        }

        /// <summary>
        /// Silent sales-currency parse.
        /// </summary>
        public static decimal ParseCurrencySales(string stringValue)
        {
            return ParseDecimal(stringValue, IxveliaRetailSettings.FormatCurrencySalesDecimals);
        }

        /// <summary>
        /// Silent purchase-currency parse.
        /// </summary>
        public static decimal ParseCurrencyPurchase(string stringValue)
        {
            return ParseDecimal(stringValue, IxveliaRetailSettings.FormatCurrencyPurchaseDecimals);
        }

        /// <summary>
        /// Strips trimming and one trailing % like the percent validator, but applies no sign or 0
        /// to 100 check: "-5%" gives -5 and "150" gives 150.
        /// </summary>
        public static decimal ParsePercent(string stringValue)
        {
            stringValue = (stringValue == null ? "" : stringValue.Trim());
            stringValue = Regex.Replace(stringValue, "%$", "");
            
            return ParseDecimal(stringValue, 2);
        }

        #endregion

        #region RoundField

        /// <summary>
        /// Rounds to the sales-currency decimals with half-to-even rounding, e.g. 1.005 at 2
        /// decimals gives 1.00.
        /// </summary>
        public static decimal RoundCurrency(decimal value)
        {
            return Math.Round(value, IxveliaRetailSettings.FormatCurrencySalesDecimals);
        }

        #endregion

        #region ValidateChar

        /// <summary>
        /// Accepts one literal character, or 0x followed by one or two hex digits (in either case)
        /// for codes 1 to 255, and returns char 0 with a message otherwise. Because the text is
        /// trimmed, a space can only be entered as 0x20, which matches what FormatChar produces.
        /// Examples: "A" gives 'A', "0" gives '0' (the length test comes first), "0x0a" gives 10,
        /// and "0x" or "AB" give the generic error.
        /// </summary>
        public static char ValidateCharField(string fieldName, string stringValue, Form form)
        {
            stringValue = (stringValue != null ? stringValue.Trim() : "");

            if (stringValue == "")
            {
                ShowValidationError("Το πεδίο " + fieldName + " είναι κενό.", form);
                return (char) 0;
            }
            else if (stringValue.Length == 1)
            {
                return stringValue[0];
            }
            else if ((new Regex("^0x[0-9abcdef]{1,2}$", RegexOptions.IgnoreCase)).IsMatch(stringValue))
            {
                char newValue;
                    
                try
                {
                    // The regex has already limited the text after "0x" to one or two hex digits,
                    // so the value lies between 0 and 255.
                    newValue = (char) int.Parse(stringValue.Substring(2), System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    ShowValidationError("Το πεδίο " + fieldName + " δεν περιέχει έγκυρη δεκαεξαδική τιμή.", form);
                    return (char) 0;
                }
                    
                // 0 is rejected because char 0 is the failure sentinel of this method.
                if (newValue == 0)
                {
                    ShowValidationError("Το πεδίο " + fieldName + " περιέχει την μη αποδεκτή τιμή 0x00.", form);
                    return (char) 0;
                }
                    
                return newValue;
            }
            else
            {
                ShowValidationError("Το πεδίο " + fieldName + " δεν περιέχει έγκυρη τιμή.", form);
                return (char) 0;
            }
        }

        #endregion

        #region FormatField

        /// <summary>
        /// Returns empty text when value equals the caller's null sentinel. Otherwise the "0"
        /// format gives plain digits without grouping: 1234 gives "1234" and -5 gives "-5".
        /// </summary>
        public static string FormatInt(int value, int nullValue)
        {
            if (value == nullValue)
            {
                return "";
            }
            else
            {
                return value.ToString("0");
            }
        }

        /// <summary>
        /// Uses int.MinValue as the sentinel, matching ValidateInt32Field.
        /// </summary>
        public static string FormatInt(int value)
        {
            return FormatInt(value, int.MinValue);
        }

        /// <summary>
        /// DateTime.MinValue is treated as "no date" and replaced by the caller's nullValue; other
        /// dates are formatted with the current culture.
        /// </summary>
        public static string FormatDateTime(DateTime dateTime, string formatString, string nullValue)
        {
            return dateTime == DateTime.MinValue ? nullValue : dateTime.ToString(formatString);
        }
        
        /// <summary>
        /// Shared by the currency and percent formatters: the sentinel gives empty text, any other
        /// value is formatted with the given pattern.
        /// </summary>
        private static string FormatDecimalEdit(decimal value, decimal nullValue, string format)
        {
            if (value == nullValue)
            {
                return "";
            }
            else
            {
                return value.ToString(format);
            }
        }

        /// <summary>
        /// The caller supplies the null sentinel; the pattern comes from settings.
        /// </summary>
        public static string FormatCurrencySalesEdit(decimal value, decimal nullValue)
        {
            return FormatDecimalEdit(value, nullValue, IxveliaRetailSettings.FormatCurrencySalesEdit);
        }

        /// <summary>
        /// Uses decimal.MinValue as the sentinel, so validator output can be formatted directly.
        /// </summary>
        public static string FormatCurrencySalesEdit(decimal value)
        {
            return FormatDecimalEdit(value, decimal.MinValue, IxveliaRetailSettings.FormatCurrencySalesEdit);
        }

        /// <summary>
        /// Same as the sales version, with the purchase-currency pattern.
        /// </summary>
        public static string FormatCurrencyPurchaseEdit(decimal value, decimal nullValue)
        {
            return FormatDecimalEdit(value, nullValue, IxveliaRetailSettings.FormatCurrencyPurchaseEdit);
        }

        /// <summary>
        /// decimal.MinValue sentinel, purchase pattern.
        /// </summary>
        public static string FormatCurrencyPurchaseEdit(decimal value)
        {
            return FormatDecimalEdit(value, decimal.MinValue, IxveliaRetailSettings.FormatCurrencyPurchaseEdit);
        }
        
        /// <summary>
        /// Always two decimals: 15 gives "15.00", shown with the current culture's decimal
        /// separator.
        /// </summary>
        public static string FormatPercentEdit(decimal value, decimal nullValue)
        {
            return FormatDecimalEdit(value, nullValue, "0.00");
        }

        /// <summary>
        /// decimal.MinValue sentinel, matching the percent validators.
        /// </summary>
        public static string FormatPercentEdit(decimal value)
        {
            return FormatDecimalEdit(value, decimal.MinValue, "0.00");
        }

        /// <summary>
        /// Same logic as FormatDecimalEdit, written out with the quantity pattern from settings.
        /// </summary>
        public  static string FormatQuantityEdit(decimal value, decimal nullValue)
        {
            if (value == nullValue)
            {
                return "";
            }
            else
            {
                return value.ToString(IxveliaRetailSettings.FormatQuantityEdit);
            }
        }

        /// <summary>
        /// decimal.MinValue sentinel, matching the quantity validators.
        /// </summary>
        public static string FormatQuantityEdit(decimal value)
        {
            return FormatQuantityEdit(value, decimal.MinValue);
        }

        /// <summary>
        /// Reverse of ValidateCharField. Char 0 gives empty text, control and white-space
        /// characters become "0x" plus two uppercase hex digits ('\t' gives "0x09", ' ' gives
        /// "0x20"), and all other characters are shown as they are.
        /// </summary>
        public static string FormatChar(char value)
        {
            if (value == 0)
            {
                return "";
            }
            else if (char.IsControl(value) || char.IsWhiteSpace(value))
            {
                return "0x" + ((int) value).ToString("X2");
            }
            else
            {
                return value.ToString();
            }
        }
        
        /// <summary>
        /// value is a ratio, and the "%" format multiplies it by 100. A value with at most two
        /// decimals shows a whole percent (0.24 gives "24%"); otherwise one decimal is shown (0.135
        /// gives "13.5%", 0.1234 gives "12.3%"), with the culture's separator.
        /// </summary>
        public static string FormatVatRatio(decimal value, decimal nullValue)
        {
            if (value == nullValue)
            {
                return "";
            }
            else if (value == Math.Round(value, 2))
            {
                return value.ToString("0%");
            }
            else
            {
                return value.ToString("0.0%");
            }
        }

        /// <summary>
        /// decimal.MinValue sentinel gives empty text.
        /// </summary>
        public static string FormatVatRatio(decimal value)
        {
            return FormatVatRatio(value, decimal.MinValue);
        }

        #endregion

        /// <summary>
        /// Returns null for null and "" for "". Otherwise only the first character is uppercased
        /// with the current culture ("élan" gives "Élan") and the rest is kept unchanged.
        /// </summary>
        public static string CapitalizeFirstLetter(string text)
        {
            if (text == null)
                return null;
            return text.Length > 0 ? text.Substring(0, 1).ToUpper() + text.Substring(1) : text;
        }

        #region MakeDataToReadOnly

        /// <summary>
        /// Turns an edit form into a view-only form. Only the form's direct Controls are visited,
        /// so editors inside panels or tab pages are untouched. The exit button is then restyled as
        /// a return button, and it must not be null.
        /// </summary>
        public static void MakeFormReadOnly(Form form, SimpleButton exitButton)
        {
            foreach (Control control in form.Controls)
            {
                // The exit button is skipped so it stays usable.
                if (control == exitButton)
                {
                }
                else if (control is DateEdit)
                {
                    DateEdit dateEdit = (DateEdit)control;
                    dateEdit.Properties.ReadOnly = true;
                    // Besides being read-only, the date editor never opens its calendar popup, and
                    // all its side buttons are disabled.
                    dateEdit.Properties.ShowDropDown = ShowDropDown.Never;

                    foreach (EditorButton button in dateEdit.Properties.Buttons)
                    {
                        button.Enabled = false;
                    }
                }
                else if (control is SimpleButton)
                {
                    // Buttons other than the exit button are disabled outright.
                    control.Enabled = false;
                }
                else if (control is ButtonEdit)
                {
                    // Any other ButtonEdit becomes read-only with every side button disabled.
                    ButtonEdit textBoxExit = (ButtonEdit)control;
                    textBoxExit.Properties.ReadOnly = true;

                    foreach (EditorButton button in textBoxExit.Properties.Buttons)
                    {
                        button.Enabled = false;
                    }
                }
                else if (control is CheckEdit)
                {
                    // Check boxes are disabled rather than made read-only.
                    control.Enabled = false;
                }
                else if (control is GridControl)
                {
                    // Only a GridView main view is switched to read-only; other view kinds are
                    // left as they are.
                    GridControl gridControl = (GridControl)control;

                    GridView gridView;

                    gridView = gridControl.MainView as GridView;

                    if (gridView != null && gridView.OptionsBehavior != null)
                    {
                        gridView.OptionsBehavior.Editable = false;
                        gridView.OptionsBehavior.ReadOnly = true;
                    }
                }
            }

            // The button is set to 180 px wide with its right edge kept in place: a 120 px button
            // gives a shift of -60, so Left moves 60 px left as Width grows by 60.
            int exitButtonShift = exitButton.Width - 180;

            exitButton.Image = PeldeTra.Properties.Resources.back_arrow_green_48;
            exitButton.Left += exitButtonShift;
            exitButton.Width = 180;
            exitButton.ToolTip = "";
            exitButton.Text = "Επιστροφή ";
        }

        #endregion

        /// <summary>
        /// Selects each visible page in index order and then restores the page that was selected on
        /// entry, so the selection the user sees ends where it began.
        /// </summary>
        public static void DX_TabControl_ForceEarlyLoad(XtraTabControl tabControl)
        {
            // Peeking forces every tab page to load its content

            int originalSelectedIndex = tabControl.SelectedTabPageIndex;

            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                // Hidden pages are never selected, so they are not loaded early.
                if (tabControl.TabPages[i].PageVisible)
                {
                    tabControl.SelectedTabPageIndex = i;
                }
            }

            tabControl.SelectedTabPageIndex = originalSelectedIndex;
        }

        /// <summary>
        /// Disables, recursively, every control that is enabled and is not a label or a picture,
        /// then recurses into each control it has just disabled. Controls in skippedControls,
        /// labels, pictures and controls that were already disabled are left alone and are not
        /// searched.
        /// </summary>
        public static void DisableAllControlsExceptLabelsDeep(Control container, params Control[] skippedControls)
        {
            foreach (Control ctrl in container.Controls)
            {
                // Array.IndexOf compares by reference, and an empty params array never matches.
                if (Array.IndexOf(skippedControls, ctrl) >= 0)
                {
                }
                else if (ctrl.Enabled && !(ctrl is Label) && !(ctrl is LabelControl) && !(ctrl is PictureBox) && !(ctrl is PictureEdit))
                {
                    ctrl.Enabled = false;
                    DisableAllControlsExceptLabelsDeep(ctrl, skippedControls);
                }
            }
        }

        #region CenterToScreen

        /// <summary>
        /// Centers on the primary screen only. TopMost forms use the full screen bounds; other
        /// forms use the working area, which leaves out the taskbar. Example: a working area of
        /// 1920x1040 at (0, 0) and a 800x600 form give (560, 220); negative results are clamped to
        /// 0.
        /// </summary>
        public static void CenterToScreen(Form form)
        {
            Rectangle r = form.TopMost ? Screen.PrimaryScreen.Bounds : Screen.PrimaryScreen.WorkingArea;
            var left = r.X + (r.Width - form.Width) / 2;
            var top = r.Y + (r.Height - form.Height) / 2;
            form.Location = new Point(Math.Max(left, 0), Math.Max(top, 0));
        }

        /// <summary>
        /// Centering is postponed to Load, when the form's size for that showing is set; the sender
        /// is used, so the same handler works for any form.
        /// </summary>
        public static void CenterToScreenOnLoad(Form form)
        {
            form.Load += delegate(Object sender, EventArgs e)
            {
                CenterToScreen((Form)sender);
            };
        }

        #endregion

        #region CenterToOwner

        /// <summary>
        /// Same arithmetic as the placement in ShowDialogAsync: centered on the owner's outer
        /// bounds and clamped at 0 on the left and top only.
        /// </summary>
        public static void CenterToOwner(Form owner, Form form)
        {
            var left = owner.Location.X + (owner.Width - form.Width) / 2;
            var top = owner.Location.Y + (owner.Height - form.Height) / 2;
            form.Location = new Point(Math.Max(left, 0), Math.Max(top, 0));
        }

        /// <summary>
        /// owner is captured when this is called, not read from the form's Owner property at Load.
        /// </summary>
        public static void CenterToOwnerOnLoad(Form owner, Form form)
        {
            form.Load += delegate(Object sender, EventArgs e)
            {
                CenterToOwner(owner, (Form)sender);
            };
        }

        /// <summary>
        /// Applies the form's StartPosition by hand. CenterParent without an Owner, and every other
        /// StartPosition, leave the location unchanged; there is no fall-back to the screen.
        /// </summary>
        public static void CenterToOwnerOrToScreen(Form form)
        {
            if (form.StartPosition == FormStartPosition.CenterParent && form.Owner != null)
            {
                CenterToOwner(form.Owner, form);
            }
            else if (form.StartPosition == FormStartPosition.CenterScreen)
            {
                CenterToScreen(form);
            }
        }

        #endregion

        #region RichEditControl

        /// <summary>
        /// Writes the list into the editor as coloured text. LabelValueList.Write gets maxLength
        /// and the control's fore colour, and hands back text pieces with a colour through the
        /// callback. Each piece is appended at the end in its own colour, and the view then scrolls
        /// back to the top.
        /// </summary>
        public static void WriteLabelValueListToRichEditControl(LabelValueList labelValueList, RichEditControl richEditControl, int maxLength, bool append)
        {
            if (labelValueList == null) throw new ArgumentNullException("labelValueList");
            if (richEditControl == null) throw new ArgumentNullException("richEditControl");

            // Without append, old content is cleared first, so the pieces start at position 0.
            if (!append) richEditControl.ResetText();

            labelValueList.Write(maxLength, richEditControl.ForeColor, delegate(string text, Color color)
            {
                // Null pieces are skipped and insert nothing.
                if (text == null) return;

                // The insert point is recomputed for each piece from the current text length, so
                // pieces come out in callback order.
                DocumentPosition p = richEditControl.Document.CreatePosition(richEditControl.Text.Length);

                DocumentRange dr = richEditControl.Document.InsertText(p, text);

                // The colour is applied only to the range just inserted. Begin and End must be
                // paired, which is why EndUpdateCharacters always follows.
                CharacterProperties cp = richEditControl.Document.BeginUpdateCharacters(dr);
                cp.ForeColor = color;
                richEditControl.Document.EndUpdateCharacters(cp);
            });

            // The caret is moved to the start and scrolled into view, so long content opens at its
            // first line.
            richEditControl.Document.CaretPosition = richEditControl.Document.CreatePosition(0);

            richEditControl.ScrollToCaret();
        }

        /// <summary>
        /// Measures the text with a temporary auto-height label that copies the editor's width,
        /// font and border, plus fixed padding, and resizes the editor to the label's height. delta
        /// is the old height minus the new one, e.g. 200 and 140 give 60, so the editor shrinks by
        /// 60; a negative delta makes it grow. The editor needs a parent, and with adjustFormHeight
        /// a form.
        /// </summary>
        public static void SetControlHeightToText(RichEditControl textBox, bool adjustFormHeight)
        {
            LabelControl tempLabel = new LabelControl();

            tempLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            tempLabel.BorderStyle = textBox.BorderStyle;
            tempLabel.Padding = new Padding(10, 5, 5, 5);
            tempLabel.Width = textBox.Width;
            tempLabel.Font = textBox.Appearance.Text.Font;

            // The label is put on the same parent before the text is set, so its auto height is
            // computed in that container; it is removed again right after the measurement.
            textBox.Parent.Controls.Add(tempLabel);
            tempLabel.Text = textBox.Text;

            int delta = textBox.Height - tempLabel.Height;
            textBox.Height -= delta;

            textBox.Parent.Controls.Remove(tempLabel);

            if (adjustFormHeight)
            {
                // The form changes by the same delta, so the space below the editor keeps its
                // size.
                textBox.FindForm().Height -= delta;
            }
        }

        #endregion

        #region OnTripleClick

        /// <summary>
        /// Calls handler once three clicks land within 900 ms of the first one. Controls count
        /// MouseUp of any button; BarStaticItem counts ItemClick. Any other object type registers
        /// nothing, without an error. Each call keeps its own counter in the closure.
        /// </summary>
        public static void OnTripleClick(object control, EventHandler handler)
        {
            if (control == null) throw new ArgumentNullException("control");
            if (handler == null) throw new ArgumentNullException("handler");

            int clickCount = 0;
            DateTime firstClickDate = DateTime.MinValue;

            EventHandler onClick = delegate(object sender, EventArgs e)
            {
                // The window is measured from the first click, not between clicks. The initial
                // MinValue makes the very first click open a new window. Clicks at 0, 400 and 850
                // ms fire the handler; clicks at 0, 500 and 950 ms restart the count at the third
                // click.
                if ((DateTime.Now - firstClickDate).TotalMilliseconds > 900)
                {
                    clickCount = 0;
                    firstClickDate = DateTime.Now;
                }
                
                clickCount++;
                
                if (clickCount >= 3)
                {
                    // The counter is reset after firing, so a fourth quick click starts a new
                    // sequence instead of firing again.
                    clickCount = 0;
                    firstClickDate = DateTime.MinValue;

                    handler(sender, e);
                }
            };

            if (control is Control)
            {
                Control controlAsControl = (Control) control;
                controlAsControl.MouseUp += delegate(object sender, MouseEventArgs e) { onClick(sender, e); };
            }
            else if (control is BarStaticItem)
            {
                BarStaticItem controlAsStaticItem = (BarStaticItem) control;
                controlAsStaticItem.ItemClick += delegate(object sender, ItemClickEventArgs e) { onClick(sender, e); };
            }
        }

        #endregion

        #region SetLookAndFeelSkinName

        /// <summary>
        /// Switches the application-wide default skin, which controls that use the default look and
        /// feel follow. The name is passed through SkinManager.GetValidSkinName before it is
        /// assigned.
        /// </summary>
        public static void SetLookAndFeelSkinName(string skinName)
        {
            var lookAndFeel = new DefaultLookAndFeel();

            var validSkinName = SkinManager.Default.GetValidSkinName(skinName);

            lookAndFeel.LookAndFeel.SkinName = validSkinName;
        }

        #endregion

        #region GetBarHeight

        /// <summary>
        /// ForceInitialize makes the manager build its bar controls. The height is then read from
        /// the bar's non-public "barControl" field through reflection, so it relies on that
        /// DevExpress internal field existing with this name and type.
        /// </summary>
        public static int GetBarHeight(Bar bar)
        {
            bar.Manager.ForceInitialize();

            FieldInfo barControlField = bar.GetType().GetField("barControl", BindingFlags.Instance | BindingFlags.NonPublic);
            CustomBarControl barControl = barControlField.GetValue(bar) as CustomBarControl;

            return barControl.Size.Height;
        }

        #endregion

        #region AdjustControlsHorizontal

        /// <summary>
        /// Pushes the right-hand controls clear of the left-hand ones. maxRight is the furthest
        /// right edge plus right margin among the left controls. Each right control that starts
        /// before it moves right and narrows by the same amount, so its right edge stays fixed, but
        /// never by more than half its width. Example: maxRight 210 and a control at Left 150,
        /// Width 100 give a shift of min(60, 50) = 50, i.e. Left 200, Width 50.
        /// </summary>
        public static void AdjustControlsHorizontal(Control[] controlsLeft, Control[] controlsRight)
        {
            int maxRight = 0;

            foreach (Control control in controlsLeft)
            {
                maxRight = Math.Max(maxRight, control.Left + control.Width + control.Margin.Right);
            }

            foreach (Control control in controlsRight)
            {
                int shift = maxRight - control.Left;

                if (shift > 0)
                {
                    shift = Math.Min(shift, control.Width / 2);
                    control.Left += shift;
                    control.Width -= shift;
                }
            }
        }

        #endregion

        #region CenterButtonsHorizontal

        /// <summary>
        /// Moves the buttons as one group so that their combined span is centered in the first
        /// button's parent, keeping the gaps between them. Example: parent width 600 and buttons
        /// spanning 100 to 300 give newLeft 200, so a button at 100 moves to 200 and one at 220 to
        /// 320. All buttons are expected to share that parent.
        /// </summary>
        private static void CenterButtonsHorizontal(Form form, params SimpleButton[] buttons)
        {
            // A minimized form, an empty button list or a button without a parent leaves
            // everything as it is.
            if (form.WindowState == FormWindowState.Minimized)
                return;

            if (buttons.Length == 0)
                return;

            Control parent = buttons[0].Parent;

            if (parent == null)
                return;

            int minLeft = int.MaxValue;
            int maxRight = int.MinValue;

            foreach (Control button in buttons)
            {
                if (button.Left < minLeft) minLeft = button.Left;
                if (button.Right > maxRight) maxRight = button.Right;
            }

            int newLeft = (parent.ClientSize.Width - (maxRight - minLeft)) / 2;

            foreach (Control button in buttons)
            {
                button.Left = newLeft + (button.Left - minLeft);
            }
        }

        /// <summary>
        /// Keeps the buttons centered each time the form is resized. Right anchors are swapped for
        /// Left, so the anchoring layout does not also move the buttons when the form's width
        /// changes. Nothing is centered at registration; the first centering happens on the first
        /// counted Resize.
        /// </summary>
        public static void CenterButtonsHorizontal_OnResize(Form form, bool afterShownOnly, params SimpleButton[] buttons)
        {
            foreach (Control button in buttons)
            {
                if ((button.Anchor & AnchorStyles.Right) == AnchorStyles.Right)
                {
                    button.Anchor &= ~AnchorStyles.Right;
                    button.Anchor |= AnchorStyles.Left;
                }
            }

            // The flag is shared by the two handlers; without afterShownOnly it is never read.
            bool shown = false;

            if (afterShownOnly)
            {
                form.Shown += delegate(object sender, EventArgs e)
                {
                    shown = true;
                };
            }

            // Resizes during construction and layout before Shown are ignored when afterShownOnly
            // is set.
            form.Resize += delegate(object sender, EventArgs e)
            {
                if (afterShownOnly && !shown)
                    return;

                CenterButtonsHorizontal(form, buttons);
            };
        }

        /// <summary>
        /// By default, centering starts only after the form has been shown.
        /// </summary>
        public static void CenterButtonsHorizontal_OnResize(Form form, params SimpleButton[] controls)
        {
            CenterButtonsHorizontal_OnResize(form, true, controls);
        }

        #endregion

        #region AdjustFormHeight

        /// <summary>
        /// dH is how far the top control's bottom edge plus its bottom margin reaches past the
        /// bottom control's top edge minus its top margin. Example: Top 10, Height 100 and
        /// Margin.Bottom 3 give 113; a bottom control at 105 with Margin.Top 3 gives 108; dH = 5,
        /// so the form grows by 5. With no overlap nothing changes.
        /// </summary>
        public static void AdjustFormHeight(Control topControl, Control bottomControl)
        {
            int dH = (topControl.Top + topControl.Height + topControl.Margin.Bottom) - (bottomControl.Top + bottomControl.Margin.Top);

            if (dH > 0)
            {
                topControl.FindForm().Height += dH;

                // Growing the form moves bottom-anchored controls down by dH, and this puts the
                // top control back where it was.
                if ((topControl.Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
                    topControl.Top -= dH;
            }
        }

        #endregion

        #region InvokeIfRequired

        /// <summary>
        /// Runs action on the form's UI thread: directly when already on it, otherwise through
        /// Invoke, which blocks the caller until the action completes. A form that is disposing or
        /// disposed makes the call a silent no-op.
        /// </summary>
        public static void InvokeIfRequired_AndNotDisposed(Form form, Action action)
        {
            if (form.Disposing || form.IsDisposed)
                return;

            if (form.InvokeRequired)
            {
                form.Invoke(action);
            }
            else
            {
                action();
            }
        }

        #endregion

        #region ReduceText

        /// <summary>
        /// Shortens text to about length characters with an ellipsis, but only when it is at least
        /// length long and length is 3 or more. Strict mode cuts at length - 3 and appends "...":
        /// "Hello wonderful world" at 10 gives "Hello w...". Non-strict mode extends the cut to the
        /// next space and so can exceed length: the same input gives "Hello wonderful...". With no
        /// space left, the original text is returned unchanged.
        /// </summary>
        public static string ReduceText(string content, int length, bool strict)
        {
            if (content != null && content.Length >= length && length >= 3)
            {
                length -= 3;

                string newContent = content.Substring(0, length);
                string rest = content.Substring(length, content.Length - length);
                // In strict mode pos is 0, so the branch below adds nothing from rest and the
                // result is exactly length characters long.
                int pos = strict ? 0 : rest.IndexOf(" ");

                if (pos > -1)
                {
                    return newContent + rest.Substring(0, pos) + "...";
                }
                else
                {
                    return content;
                }
            }
            else
            {
                return content;
            }
        }

        /// <summary>
        /// Non-strict by default, so words are not cut in the middle.
        /// </summary>
        public static string ReduceText(string content, int length)
        {
            return ReduceText(content, length, false);
        }

        #endregion

        #region OnTimer

        /// <summary>
        /// Runs onTimerTick once, on the UI thread, after at least the given delay; zero or
        /// negative delays become 1 ms. The returned timer lets the caller stop it before it fires.
        /// A null action still lets the timer fire and stop itself.
        /// </summary>
        public static System.Windows.Forms.Timer OnTimer(Action onTimerTick, int milliseconds)
        {
            Timer timer = new Timer();

            timer.Tick += delegate(Object sender, EventArgs e)
            {
                // The closure's own reference is set to null on the first tick, so any later tick
                // does nothing. The caller's returned reference is not affected.
                if (timer == null)
                    return;

                timer.Enabled = false;
                timer = null;

                if (onTimerTick != null)
                    onTimerTick();
            };

            timer.Interval = Math.Max(milliseconds, 1);
            timer.Enabled = true;
            
            return timer;
        }

        #endregion

        #region Cursor.Default

        /// <summary>
        /// Public handler for any event that only restores the default cursor, like the Shown
        /// handler used by ShowDialogAsync.
        /// </summary>
        public static void OnEventCursorDefault(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region DataGridView

        #region SetNumericDisplayFormat

        /// <summary>
        /// Applies one numeric format to the column cells, to the column's footer summary and to
        /// the first group summary with the same field name. Example: "N2" gives cells formatted N2
        /// and summaries formatted "{0:N2}". A null column is ignored.
        /// </summary>
        public static void SetNumericDisplayFormat(GridColumn column, string formatString)
        {
            if (column == null)
                return;

            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            column.DisplayFormat.FormatString = formatString;

            GridSummaryItem columnSummaryItem = column.SummaryItem;

            if (columnSummaryItem != null)
                columnSummaryItem.DisplayFormat = "{0:" + formatString + "}";

            GridView gridView = column.View as GridView;

            if (gridView != null)
            {
                foreach (GridGroupSummaryItem groupSummaryItem in gridView.GroupSummary)
                {
                    if (groupSummaryItem.FieldName == column.FieldName)
                    {
                        groupSummaryItem.DisplayFormat = "{0:" + formatString + "}";
                        // Only the first matching group summary is updated; any later one for the
                        // same field keeps its old format.
                        break;
                    }
                }
            }
        }

        #endregion

        #region GetQuantityColumnWidth

        /// <summary>
        /// decimals is clamped to 0 to 3 and baseWidth to at least 0. Examples: base 60 with 2
        /// decimals gives 60 + 22 + 5 = 87; 0 decimals gives 60; 5 decimals counts as 3 and gives
        /// 98.
        /// </summary>
        public static int GetQuantityColumnWidth(int baseWidth, int decimals)
        {
            baseWidth = Math.Max(0, baseWidth);
            decimals = Math.Max(0, Math.Min(3, decimals));

            return baseWidth + decimals * 11 + (decimals > 0 ? 5 : 0); // ~11 pixels per decimal, 5 more for the decimal separator
        }

        #endregion

        #endregion

        #region MinimumForceSize

        /// <summary>
        /// Both values must be positive. Otherwise a warning is logged with the form name and
        /// values, MinimumSize is left unchanged and no exception is thrown.
        /// </summary>
        public static void SetMinimumSize(Form form, int minWidth, int minHeight)
        {
            if (form == null)
                throw new ArgumentNullException("form");

            if (minWidth > 0 && minHeight > 0)
            {
                form.MinimumSize = new Size(minWidth, minHeight);
            }
            else
            {
                Logger.Warn("SetMinimumSize invalid parameters: " + form.Name + ", " + minWidth + ", " + minHeight);
            }
        }

        /// <summary>
        /// The minimum is relative to the form's current outer size: an 800x600 form with offsets
        /// -100 and -50 gets a minimum of 700x550. Offsets that bring a dimension to 0 or below
        /// take the logged warning path.
        /// </summary>
        public static void SetMinimumSizeOffset(Form form, int offsetWidth, int offsetHeight)
        {
            if (form == null)
                throw new ArgumentNullException("form");

            SetMinimumSize(form, form.Size.Width + offsetWidth, form.Size.Height + offsetHeight);
        }

        #endregion

        #region FormWindowCompleteState init

        /// <summary>
        /// Restores the saved bounds and state on Load, then saves them again after user resizes
        /// and after window-state changes, through the given getter and setter. Must be called
        /// before Load fires. A saved state is restored only when its invalidationParameter equals
        /// the current one (null matches null), so changing the parameter makes older saved states
        /// be ignored.
        /// </summary>
        public static void InitFormWindowCompleteState(
                Form form, 
                Func<FormWindowCompleteState> stateGetter, 
                Action<FormWindowCompleteState> stateSetter, 
                Action<FormWindowCompleteState> onAfterStateLoaded, 
                Action<FormWindowCompleteState> onAfterStateSaved,
                string invalidationParameter)
        {
            if (form == null)
                throw new ArgumentNullException("form");

            if (stateGetter == null)
                throw new ArgumentNullException("stateGetter");

            if (stateSetter == null)
                throw new ArgumentNullException("stateSetter");

            // Move and ResizeEnd handlers do nothing until Shown, so placement done during Load
            // and startup layout is never saved.
            bool eventsLocked = true;
            // The last bounds seen while the window was Normal; a Maximized save stores these so
            // the window later restores to its normal size.
            Point lastLocation = Point.Empty;
            Size lastSize = Size.Empty;
            FormWindowState lastWindowState = FormWindowState.Normal;

            form.Load += delegate(object sender, EventArgs e)
            {
                if (IxveliaRetailSettings.Preferences_RememberWindowsState)
                {
                    FormWindowCompleteState state = stateGetter();

                    // Empty stands for nothing stored; the Move handler also stores it when the
                    // form is minimized.
                    if (!state.Equals(FormWindowCompleteState.Empty))
                    {
                        // A minimized state, an empty location or size, or a different
                        // invalidation parameter leaves the form at its designed placement.
                        if (state.Location != Point.Empty && state.Size != Size.Empty && state.WindowState != FormWindowState.Minimized && state.InvalidationParameter == invalidationParameter)
                        {
                            form.Location = state.Location;
                            form.Size = state.Size;
                            // Bounds are applied before the window state, so a saved Maximized
                            // state opens maximized over the saved normal bounds.
                            form.WindowState = state.WindowState;

                            if (onAfterStateLoaded != null)
                                onAfterStateLoaded(state);
                        }
                    }
                }
            };

            form.Shown += delegate(object sender, EventArgs e)
            {
                // The tracking values start from the form as actually shown; a form that opens
                // maximized keeps Empty bounds until it is first resized in Normal state.
                if (form.WindowState == FormWindowState.Normal)
                {
                    lastLocation = form.Location;
                    lastSize = form.Size;
                }

                lastWindowState = form.WindowState;
                eventsLocked = false;
            };

            // ResizeEnd follows a user drag or resize. Only Normal-state bounds are tracked and
            // saved; they are always tracked, but saved only while the remember preference is on.
            form.ResizeEnd += delegate(object sender, EventArgs e)
            {
                if (eventsLocked)
                    return;

                if (form.WindowState == FormWindowState.Normal)
                {
                    lastLocation = form.Location;
                    lastSize = form.Size;

                    if (IxveliaRetailSettings.Preferences_RememberWindowsState)
                    {
                        FormWindowCompleteState state = new FormWindowCompleteState(form.Location, form.Size, form.WindowState, invalidationParameter);
                        stateSetter(state);
                        if (onAfterStateSaved != null)
                            onAfterStateSaved(state);
                    }
                }
            };

            // Reacts only when the window state differs from the one last seen, so plain moves are
            // left to ResizeEnd. Normal saves the current bounds, Minimized clears the stored
            // state, and Maximized saves the last normal bounds with the Maximized flag.
            form.Move += delegate(object sender, EventArgs e)
            {
                if (eventsLocked)
                    return;

                if (form.WindowState == lastWindowState)
                    return;

                lastWindowState = form.WindowState;

                if (IxveliaRetailSettings.Preferences_RememberWindowsState)
                {
                    FormWindowCompleteState state;

                    switch (form.WindowState)
                    {
                        case FormWindowState.Normal:
                            state = new FormWindowCompleteState(form.Location, form.Size, form.WindowState, invalidationParameter);
                            break;
                        case FormWindowState.Minimized:
                            state = FormWindowCompleteState.Empty;
                            break;
                        case FormWindowState.Maximized:
                            state = new FormWindowCompleteState(lastLocation, lastSize, form.WindowState, invalidationParameter);
                            break;
                        default:
                            state = FormWindowCompleteState.Empty;
                            break;
                    }

                    stateSetter(state);
                    if (onAfterStateSaved != null)
                        onAfterStateSaved(state);
                }
            };
        }

        /// <summary>
        /// Stores the state in RegistrySettings under this form; the callbacks and invalidation
        /// parameter are passed through as given.
        /// </summary>
        public static void InitFormWindowCompleteState(Form form, 
                Action<FormWindowCompleteState> onAfterStateLoaded, 
                Action<FormWindowCompleteState> onAfterStateSaved,
                string invalidationParameter)
        {
            InitFormWindowCompleteState(form, 
                delegate() { return RegistrySettings.GetFormState(form); }, 
                delegate(FormWindowCompleteState state) { RegistrySettings.SetFormState(form, state);},
                onAfterStateLoaded, onAfterStateSaved,
                invalidationParameter);
        }

        /// <summary>
        /// No invalidation parameter, so only states saved with a null parameter are restored.
        /// </summary>
        public static void InitFormWindowCompleteState(Form form, 
                Action<FormWindowCompleteState> onAfterStateLoaded, 
                Action<FormWindowCompleteState> onAfterStateSaved)
        {
            InitFormWindowCompleteState(form, onAfterStateLoaded, onAfterStateSaved, null);
        }

        /// <summary>
        /// Registry-backed, without load or save callbacks.
        /// </summary>
        public static void InitFormWindowCompleteState(Form form, string invalidationParameter)
        {
            InitFormWindowCompleteState(form, null, null, invalidationParameter);
        }

        /// <summary>
        /// Registry-backed, with no callbacks and a null invalidation parameter.
        /// </summary>
        public static void InitFormWindowCompleteState(Form form)
        {
            InitFormWindowCompleteState(form, null, null, null);
        }

        #endregion

        #region RemovedControlsManager

        /// <summary>
        /// Closes the gap a hidden report control leaves: the offset is its height plus top and
        /// bottom snap margins, e.g. 25 + 2 + 2 = 29. Every sibling whose top is strictly below the
        /// control moves up by that amount; siblings on the same line and the control itself stay
        /// put. The offset is returned so it can be reused with MoveUpControlsBelowControl.
        /// </summary>
        public static float MoveUpControlsBelowRemovedControl(XRControl control)
        {
            float offset = control.SizeF.Height + control.SnapLineMargin.Top + control.SnapLineMargin.Bottom;

            foreach (XRControl currentControl in control.Parent.Controls)
            {
                if (currentControl.TopF > control.TopF)
                {
                    currentControl.TopF -= offset;
                }
            }

            return offset;
        }

        /// <summary>
        /// Same shift as above, but with a caller-supplied offset, e.g. the value returned for
        /// another removed control in the same band.
        /// </summary>
        public static void MoveUpControlsBelowControl(XRControl control, float offset)
        {
            foreach (XRControl currentControl in control.Parent.Controls)
            {
                if (currentControl.TopF > control.TopF)
                {
                    currentControl.TopF -= offset;
                }
            }
        }

        #endregion

        #region GetActiveTextbox

        /// <summary>
        /// Returns the form's active control when it is a Windows Forms TextBox or a DevExpress
        /// TextEdit, including editors derived from TextEdit such as ButtonEdit and DateEdit;
        /// otherwise null. A null form also gives null.
        /// </summary>
        public static Control GetActiveTextbox(Form form)
        {
            if (form == null)
                return null;

            Control activeControl = form.ActiveControl;
            Control activeTextbox = (activeControl as TextBox);

            if (!(activeControl is TextBox))
            {
                activeTextbox = (activeControl as TextEdit);
            }

            return activeTextbox;
        }

        #endregion
    }
}
