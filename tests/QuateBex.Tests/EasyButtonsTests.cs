/*
 * Drives the EasyButtons grid for the Airtime page as a user would: the first level shows menus,
 * clicking a menu shows its products, a back cell returns to the menus, and clicking a product
 * raises ProductSelected with that product and returns the grid to the menus.
 */
using System.Drawing;
using System.Windows.Forms;
using IxveliaProductsXml;
using PeldeTra;
using Xunit;

namespace QuateBex.Tests
{
    public class EasyButtonsTests
    {
        // The Airtime tab as SaleForm builds it: menus of page 1 on a 4 × 4 grid.
        [Fact]
        public void ShowsMenusOpensProductsGoesBackAndSelectsAProduct()
        {
            Session.LogIn();
            // Columns and Rows are static and are set through reflection before the control is
            // built, so the grid is 4 × 4 with cells Button_0_0 to Button_3_3.
            typeof(SaleForm).GetProperty("Columns").SetValue(null, 4);
            typeof(SaleForm).GetProperty("Rows").SetValue(null, 4);
            using (var form = new Form { ClientSize = new Size(900, 400) })
            {
                var easyButtons = new EasyButtons(EasyButtonsMenuPage.Airtime) { Dock = DockStyle.Fill };
                Products.Item selected = null;
                easyButtons.ProductSelected += (s, e) => selected = e.Product;
                form.Controls.Add(easyButtons);
                form.Show();
                Assert.Equal("COSMOTE", DialogDriver.Find<Control>(easyButtons, "Button_0_0").Text);

                // Opening COSMOTE puts its first product in Button_0_1.
                DialogDriver.Click(easyButtons, "Button_0_0");
                Assert.Equal("COSMOTE 10€  ", DialogDriver.Find<Control>(easyButtons, "Button_0_1").Text);
                // Button_3_3, the last cell, returns to the menu level, where WIND sits in
                // Button_0_1.
                DialogDriver.Click(easyButtons, "Button_3_3");
                Assert.Equal("WIND", DialogDriver.Find<Control>(easyButtons, "Button_0_1").Text);

                // The first click opens WIND and the second selects its first product, topup 154.
                // Afterwards the grid shows the menus again.
                DialogDriver.Click(easyButtons, "Button_0_1");
                DialogDriver.Click(easyButtons, "Button_0_1");
                Assert.Equal(154, selected.TopupId);
                Assert.Equal("WIND", DialogDriver.Find<Control>(easyButtons, "Button_0_1").Text);
            }
        }
    }
}
