using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using PeldeTra;
using Xunit;

namespace QuateBex.Tests
{
    public class BillTests
    {
        // The amount box of the bill form is numeric: its button pops up the numeric keypad,
        // whose keys type into the box, and OK closes the keypad.
        [Fact]
        public void KeypadTypesIntoItsTextBox()
        {
            using (Form form = new Form())
            {
                TextboxTouch box = new TextboxTouch { NumericOnly = true };
                box.Properties.Buttons.Add(new EditorButton());
                form.Controls.Add(box);
                form.Show();

                ((Button)box.Controls[0]).PerformClick();
                Control keypad = box.Properties.PopupControl.Controls[0];
                Assert.IsType<VirtualKeyboardNumeric>(keypad);
                foreach (string key in new[] { "N1", "N2", "Dot", "N5" })
                    DialogDriver.Click(keypad, key);
                Assert.Equal("12,5", box.Text);

                DialogDriver.Click(keypad, "OkButton");
                Assert.Null(keypad.FindForm());
            }
        }
    }
}
