/*
 * A touch keyboard control that edits its own text box and mirrors every change into an optional
 * related editor. Letter, symbol and digit buttons get one shared click handler whose typed
 * character is chosen from per-button mapping strings by the caps, language and symbol-set state;
 * RenderButtonsText must run after any state change so button labels match what a click types.
 * Three accent keys act as dead keys, held in a field until the next key press. Navigation buttons
 * act through SendKeys on the focused text box, and SetNavigationButtonsState re-enables them
 * after every caret or text change.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using IxveliaRetail_Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PeldeTra
{
    public partial class VirtualKeyboard : XtraUserControl
    {
        /// <summary>
        /// Static, so caps and language choices are shared by every keyboard instance and carry
        /// over to the next one opened.
        /// </summary>
        private static bool CAPS_LOCK = true;
        private static bool ENGLISH = true;

        private Control panelControl;
        private TextEdit relatedTextbox;
        private string initialText = "";
        private bool firstActivation = true;
        /// <summary>
        /// Each alpha string holds four characters indexed by caps and language; each numeric
        /// string holds one character per symbol set.
        /// </summary>
        private Dictionary<Control, string> MAPPINGS_ALPHA;
        private Dictionary<Control, string> MAPPINGS_NUMERIC;
        /// <summary>
        /// Maps a plain Greek vowel to its accented forms; the index into the string is picked by
        /// which dead key is pending, so shorter strings lack some forms.
        /// </summary>
        private Dictionary<char, string> MAPPINGS_ACCENTS;

        private int symbolSet = 0;
        /// <summary>
        /// Pending dead-key character; zero means none. It is reset on language change, clear,
        /// undo, scanner prefix, or by BackSpace.
        /// </summary>
        private char accent = (char)0;

        public VirtualKeyboard()
        {
            InitializeComponent();
            panelControl = KeyboardPanel;
            InitializeMappings();
        }

        /// <summary>
        /// Without a related editor (parameterless constructor) the keyboard edits only its own
        /// text box.
        /// </summary>
        public VirtualKeyboard(TextEdit relatedTextbox) : this()
        {
            if (relatedTextbox == null) throw new ArgumentNullException("relatedTextbox");
            this.relatedTextbox = relatedTextbox;
        }

        public void InitializeMappings()
        {
            MAPPINGS_ALPHA = new Dictionary<Control, string>()
            {
                { A, "AaΑα" },
                { B, "BbΒβ" },
                { C, "CcΨψ" },
                { D, "DdΔδ" },
                { E, "EeΕε" },
                { F, "FfΦφ" },
                { G, "GgΓγ" },
                { H, "HhΗη" },
                { I, "IiΙι" },
                { J, "JjΞξ" },
                { K, "KkΚκ" },
                { L, "LlΛλ" },
                { M, "MmΜμ" },
                { N, "NnΝν" },
                { O, "OoΟο" },
                { P, "PpΠπ" },
                { Q, "Qq¨¨" },
                { R, "RrΡρ" },
                { S, "SsΣσ" },
                { T, "TtΤτ" },
                { U, "UuΘθ" },
                { V, "VvΩω" },
                { W, "Ww΅ς" },
                { X, "XxΧχ" },
                { Y, "YyΥυ" },
                { Z, "ZzΖζ" },
                { S1, "----" },
                { S2, "''΄΄" },
                { S3, "...." },
                { S4, "\"\"\"\"" },
                { Space, "    " }
            };

            MAPPINGS_NUMERIC = new Dictionary<Control, string>()
            {
                { N7, "7+@" },
                { N8, "8([" },
                { N9, "9)]" },
                { N4, "4?%" },
                { N5, "5:{" },
                { N6, "6;}" },
                { N1, "1$#" },
                { N2, "2&<" },
                { N3, "3/>" },
                { N0, "0*~" },
                { Dot, ",,," }
            };

            MAPPINGS_ACCENTS = new Dictionary<char, string>()
            {
                { 'α', "ά"},
                { 'ε', "έ"},
                { 'ι', "ίϊΐ"},
                { 'η', "ήή"},
                { 'υ', "ύϋΰ"},
                { 'ο', "ό"},
                { 'ω', "ώ"},
                { 'Α', "Ά"},
                { 'Ε', "Έ"},
                { 'Ι', "ΊΪ"},
                { 'Η', "Ή"},
                { 'Υ', "ΎΫ"},
                { 'Ο', "Ό"},
                { 'Ω', "Ώ"}
            };
        }

        private void VirtualKeyboard_Load(object sender, EventArgs e)
        {
            if (relatedTextbox != null)
            {
                // Events are locked so this copy does not raise EditValueChanged and write the
                // same text straight back.
                LocalTextbox.Properties.LockEvents();
                LocalTextbox.Text = relatedTextbox.Text;
                LocalTextbox.Properties.UnLockEvents();

                // Kept for the Undo button and for enabling it while the text differs.
                initialText = relatedTextbox.Text;
                LocalTextbox.Properties.PasswordChar = relatedTextbox.Properties.PasswordChar;
            }

            // Only direct children of the panel are scanned; every mapped button gets Button_Click
            // here, at load time rather than in the designer.
            foreach (Control control in panelControl.Controls)
            {
                if (MAPPINGS_ALPHA.ContainsKey(control) || MAPPINGS_NUMERIC.ContainsKey(control))
                {
                    control.Click += new EventHandler(Button_Click);
                }
            }

            RenderButtonsText();
        }

        private void VirtualKeyboard_Enter(object sender, EventArgs e)
        {
///<remarks>
/// From version 1.5.4.1:
/// The TextBox was not receiving focus after the virtual keyboard was activated. 
/// So, we set the Interval and Enabled property to make the timer to execute Tick event.
/// Also, it seems to happen when we first enter the virtual keyboard only.
/// To fix this issue, we set 'firstActivation' variable to determine if it's the first activation 
/// or not.
/// </remarks>
            if (firstActivation)
            {
                // A one-tick timer defers focusing the text box until after the Enter event has
                // finished.
                ActivationTimer.Interval = 1;
                ActivationTimer.Start();
            }

            firstActivation = false;
            SetNavigationButtonsState();
        }

        private void ActivationTimer_Tick(object sender, EventArgs e)
        {
            // Stopped at once so the tick runs only one time.
            ActivationTimer.Stop();

            LocalTextbox.Focus();
            LocalTextbox.SelectionStart = LocalTextbox.Text.Length;
            LocalTextbox.SelectionLength = 0;
            SetNavigationButtonsState();
        }

        private void Button_Click(object sender, EventArgs e)
        {
            Control button = sender as Control;

            if (MAPPINGS_ALPHA.ContainsKey(button) || MAPPINGS_NUMERIC.ContainsKey(button))
            {
                // Reverses the ampersand doubling done in RenderButtonsText, so the label yields
                // the real character.
                string chr = button.Text.Replace("&&", "&");

                // An accent key with nothing pending only records the accent and types nothing.
                if (accent == (char)0 && (chr == "΄" || chr == "¨" || chr == "΅"))
                {
                    accent = chr[0];
                    return;
                }

                // Only the first character is looked up; keys without an entry get an empty string
                // and fall back to the prefix form below.
                string accentedChars =
                    MAPPINGS_ACCENTS.ContainsKey(chr[0]) ? MAPPINGS_ACCENTS[chr[0]] : "";

                // The three accent codes pick variant index 0, 1 or 2. For example, the first
                // accent then 'α' gives "ά", while the first accent then 'β' has no variant and
                // types the accent followed by 'β'. A second accent key while one is pending lands
                // here too and is typed with the accent before it.
                if (accent == (char)900)
                {
                    chr = accentedChars.Length > 0 ?
                        accentedChars[0].ToString() : "΄" + chr[0];
                    accent = (char)0;
                }
                else if (accent == (char)168)
                {
                    chr = accentedChars.Length > 1 ?
                        accentedChars[1].ToString() : "¨" + chr[0];
                    accent = (char)0;
                }
                else if (accent == (char)901)
                {
                    chr = accentedChars.Length > 2 ?
                        accentedChars[2].ToString() : "΅" + chr[0];
                    accent = (char)0;
                }

                // Replaces any selection, or inserts at the caret; this raises EditValueChanged,
                // which updates the related editor.
                LocalTextbox.SelectedText = chr;
            }
        }

        private void RenderButtonsText()
        {
            string chrs;
            int chrsIndex;

            foreach (Control control in panelControl.Controls)
            {

                if (MAPPINGS_ALPHA.ContainsKey(control))
                {
                    chrs = MAPPINGS_ALPHA[control];
                    // Index is 0 or 1 for caps on/off plus 2 for Greek. For example, caps off and
                    // Greek gives 1 + 2 = 3, so "AaΑα" shows 'α'.
                    chrsIndex = (CAPS_LOCK ? 0 : 1) + (ENGLISH ? 0 : 2);
                    // A lone ampersand would be taken as a mnemonic marker, so it is doubled for
                    // display.
                    control.Text =
                        chrsIndex < chrs.Length ? chrs[chrsIndex].ToString().Replace("&", "&&") : "";
                }
                else if (MAPPINGS_NUMERIC.ContainsKey(control))
                {
                    chrs = MAPPINGS_NUMERIC[control];
                    chrsIndex = symbolSet;
                    control.Text =
                        chrsIndex < chrs.Length ? chrs[chrsIndex].ToString().Replace("&", "&&") : "";
                }
            }

            // The label reads "EL" while the image key for Greek is "GR".
            Language.Text = (" " + (ENGLISH ? "EN" : "EL"));
            CapsLock.Image = CapsLockIndicatorImages.Images[CAPS_LOCK ? "ON" : "OFF"];
            Language.Image = LanguageImages.Images[ENGLISH ? "EN" : "GR"];
            // symbolSet runs 0 to 2, matching the three images in RotateSymbolsImages.
            RotateSymbols.Image = RotateSymbolsImages.Images[symbolSet];
        }

        private void CapsLock_Click(object sender, EventArgs e)
        {
            CAPS_LOCK = !CAPS_LOCK;
            RenderButtonsText();
        }

        private void Language_Click(object sender, EventArgs e)
        {
            ENGLISH = !ENGLISH;
            accent = (char)0;
            RenderButtonsText();
        }

        private void RotateSymbols_Click(object sender, EventArgs e)
        {
            // Cycles 0, 1, 2, 0.
            symbolSet = symbolSet < 2 ? symbolSet + 1 : 0;
            RenderButtonsText();
        }

        private void BackSpace_Click(object sender, EventArgs e)
        {
            // A pending accent is cancelled instead of deleting a character.
            if (accent != (char)0)
            {
                accent = (char)0;
                return;
            }

            // SendKeys goes to the focused control, so the text box must hold focus first; the
            // buttons have AllowFocus off, so clicking them does not take it.
            LocalTextbox.Focus();
            SendKeys.Send("{BACKSPACE}");
        }

        private void MoveLeft_Click(object sender, EventArgs e)
        {
            LocalTextbox.Focus();
            SendKeys.Send("{LEFT}");
        }

        private void MoveRight_Click(object sender, EventArgs e)
        {
            LocalTextbox.Focus();
            SendKeys.Send("{RIGHT}");
        }

        private void ClearText_Click(object sender, EventArgs e)
        {
            LocalTextbox.Text = "";
            LocalTextbox.Focus();
            accent = (char)0;
        }

        private void UndoButton_Click(object sender, EventArgs e)
        {
            // Restores the text captured at load; the caret is then put at the end and the button
            // states are refreshed.
            LocalTextbox.Text = initialText;
            LocalTextbox.Focus();
            LocalTextbox.SelectionStart = LocalTextbox.Text.Length;
            LocalTextbox.SelectionLength = 0;
            SetNavigationButtonsState();

            accent = (char)0;
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            LocalTextbox.Focus();
            SendKeys.Send("{DELETE}");
        }

        private void LocalTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only with a scanner that is supported and sends a prefix and suffix: a prefix
            // character clears the text and any pending accent, and any non-empty code returned by
            // ScannerKeyPress replaces the whole text.
            if (IxveliaRetailScanner.Supported && IxveliaRetailScanner.SendsPrefixSuffix)
            {
                if (IxveliaRetailScanner.IsPrefix(e.KeyChar))
                {
                    accent = (char)0;
                    LocalTextbox.Text = "";
                    LocalTextbox.Focus();

                }
                string code = IxveliaRetailScanner.ScannerKeyPress(e);
                if (!string.IsNullOrEmpty(code))
                {
                    LocalTextbox.Text = code;
                }
            }
        }

        private void VirtualKeyboard_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void LocalTextbox_KeyDown(object sender, KeyEventArgs e)
        {
            SetNavigationButtonsState();
        }

        private void LocalTextbox_KeyUp(object sender, KeyEventArgs e)
        {
            SetNavigationButtonsState();

            // Enter closes the hosting popup, the same as the OK button; outside a popup it does
            // nothing.
            if (e.KeyCode == Keys.Enter)
            {
                PopupContainerControl container = Parent as PopupContainerControl;

                if (container != null && container.OwnerEdit != null)
                {
                    container.OwnerEdit.ClosePopup();
                }
            }
        }

        private void LocalTextbox_MouseDown(object sender, MouseEventArgs e)
        {
            SetNavigationButtonsState();
        }

        private void LocalTextbox_MouseUp(object sender, MouseEventArgs e)
        {
            SetNavigationButtonsState();
        }

        private void LocalTextbox_EditValueChanged(object sender, EventArgs e)
        {
            SetNavigationButtonsState();

            if (relatedTextbox != null)
            {
                // Mirrors every edit live, so the related editor already holds the new text when
                // the popup closes.
                relatedTextbox.Text = LocalTextbox.Text;
            }
        }

        /// <summary>
        /// Enabled states follow from the caret and text. For example, with an empty text box,
        /// BackSpace, Delete, both arrows and Clear are all disabled, and Undo stays enabled only
        /// if the initial text was not empty.
        /// </summary>
        private void SetNavigationButtonsState()
        {
            BackSpace.Enabled = LocalTextbox.SelectionStart > 0;
            DeleteButton.Enabled = LocalTextbox.SelectionStart < LocalTextbox.Text.Length;

            MoveLeft.Enabled = LocalTextbox.SelectionStart > 0;
            MoveRight.Enabled = LocalTextbox.SelectionStart < LocalTextbox.Text.Length;

            ClearButton.Enabled = LocalTextbox.Text.Length > 0;
            UndoButton.Enabled = LocalTextbox.Text != initialText;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Closes the popup only when hosted in a PopupContainerControl with an owner editor;
            // the text has already been copied on each edit.
            PopupContainerControl container = Parent as PopupContainerControl;

            if (container != null && container.OwnerEdit != null)
            {
                container.OwnerEdit.ClosePopup();
            }
        }
    }
}
