using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PeldeTra.Properties;
using Menu = IxveliaProductsXml.Products.Menu;
using Item = IxveliaProductsXml.Products.Item;

namespace PeldeTra
{
    /// <summary>
    /// Button widget supporting both menus and products for fun and profit
    /// </summary>
    [DefaultEvent("ProductSelected")]
    public partial class EasyButtons : XtraUserControl
    {
        /// <summary>Number of columns in button layout</summary>
        private int GridColumns = 4;

        /// <summary>Number of rows in button layout</summary>
        private int GridRows = 5;

        /// <summary>One and only instance of SimpleButton ready to be multiplied and configured</summary>
        private SimpleButton ButtonPrototype;

        /// <summary>The actual buttons including the first one</summary>
        private SimpleButton[] buttons;

        /// <summary>Maps buttons to corresponding Bitmap instances for ImageButton.Image storage</summary>
        private Dictionary<SimpleButton, Bitmap> buttonImages = new Dictionary<SimpleButton, Bitmap>();

        /// <summary>
        /// Product has been selected
        /// </summary>
        /// <param name="sender">SimpleButtons</param>
        /// <param name="e">Product details</param>
        public delegate void ProductSelectedEventHandler(object sender, ProductSelectedEventArgs e);

        /// <summary>
        /// Somebody hooked
        /// </summary>
        public event ProductSelectedEventHandler ProductSelected;

        /// <summary>
        /// Something is selected
        /// </summary>
        /// <param name="product"></param>
        protected virtual void OnProductSelected(Item product)
        {
            if (ProductSelected != null)
                ProductSelected(this, new ProductSelectedEventArgs(product));
        }

        /// <summary>
        /// Event arguments
        /// </summary>
        public class ProductSelectedEventArgs : EventArgs
        {
            /// <summary>
            /// The selected product
            /// </summary>
            public Item Product { get; private set; }

            public ProductSelectedEventArgs(Item product)
            {
                Product = product;
            }
        }

        private enum ShowMode
        {
            Menus,
            Products
        }

        /// <summary>Display mode</summary>
        private ShowMode showMode = ShowMode.Menus;

        /// <summary>Menu which content we are showing</summary>
        private Menu currentEasyMenu = null;

        /// <summary>If there is only one menu, no need to show menus</summary>
        private bool showProductsOnly = false;

        /// <summary>Disabled buttons are effectively useless so we hide those instead</summary>
        private const bool DISABLE_BUTTONS_OF_INACTIVE_PRODUCTS = true;

        /// <summary>Logos rather than just text</summary>
        private const bool USE_LOGO_BITMAPS = true;

        /// <summary>Page of the menu to show</summary>
        private EasyButtonsMenuPage menuPage;


        /// <summary>
        /// The default matches the page used by the parameterless constructor, so the designer
        /// treats Airtime as unchanged.
        /// </summary>
        [DefaultValue(EasyButtonsMenuPage.Airtime), Browsable(true),
        Description("Select what page to show from the Menu")]

        public EasyButtonsMenuPage MenuPage
        {
            get { return menuPage; }
            set { menuPage = value; }
        }

        /// <summary>
        /// Creates the button grid for the given page
        /// </summary>
        public EasyButtons(EasyButtonsMenuPage page)
        {
            InitializeComponent();
          
            GridColumns = SaleForm.Columns;
            GridRows = SaleForm.Rows;

            // The grid size is read from SaleForm once, at construction. Later changes there do
            // not resize this array.
            buttons = new SimpleButton[GridRows * GridColumns];

            // create buttons
            for (int row = 0; row < GridRows; row++)
            {
                for (int col = 0; col < GridColumns; col++)
                {
                    int index = row * GridColumns + col;    // global index

                    // create a button filling it with defaults
                    SimpleButton hostButton = new SimpleButton();
                    IxveliaUI.DX_SimpleButton_CloneProperties(ButtonPrototype, hostButton);
                    hostButton.Name = "Button_" + row + "_" + col;  // for debugging
                    hostButton.Text = "EasyMenu\nLine 2\nLine 3";   // cover max height in design time

                    // and position it automatically
                    hostButton.Top = ButtonPrototype.Top + row * (ButtonPrototype.Height + ButtonPrototype.Margin.Right);
                    hostButton.Left = ButtonPrototype.Left + col * (ButtonPrototype.Width + ButtonPrototype.Margin.Bottom);

                    // hook click
                    hostButton.Click += Button_Click;

                    // and finally add it as a child control
                    this.Controls.Add(hostButton);

                    // finally store reference for convenience
                    buttons[index] = hostButton;
                }
            }

            // MenuPage is only read in Load, so assigning it after the buttons are built is still
            // in time for the first fill.
            this.MenuPage = page;
        }

        public EasyButtons() : this(EasyButtonsMenuPage.Airtime)
        {
        }

       
        private void EasyButtons_Load(object sender, EventArgs e)
        {
            ArrangeButtons();

            //http://support.microsoft.com/kb/300629
            if (!DesignMode)
            {
                Menu[] menus = IxveliaProductsXml.Products.Default.GetMenusByPage((int) MenuPage);
                // The single-menu shortcut takes menus[0], so it relies on the count matching the
                // array from GetMenusByPage. With zero menus, LoadMenus runs and every button ends
                // up disabled.
                if (IxveliaProductsXml.Products.Default.GetMenusCountByPage((int)MenuPage) == 1)
                {// only one menu - don't confuse after setting up
                    showProductsOnly = true;
                    LoadProducts(menus[0]);
                }

                if (!showProductsOnly)
                {
                    LoadMenus();
                }
            }
        }

        private void EasyButtons_Resize(object sender, EventArgs e)
        {
            ArrangeButtons();
        }

        // Moved manual arranging here so we can anchor
        private void ArrangeButtons()
        {
            // Layout is suspended while every button moves, so the control lays out once at the
            // end instead of once per button.
            SuspendLayout();

            // "Float division algorithm"
            double wc = (double)(Width - ButtonPrototype.Margin.Right * (GridColumns - 1) - ButtonPrototype.Margin.Left * 2) / GridColumns;
            double hr = (double)(Height - ButtonPrototype.Margin.Bottom * (GridRows - 1) - ButtonPrototype.Margin.Top * 2 ) / GridRows;
            int buttonWidth = (int) wc;
            int buttonHeight = (int) hr;

            // Now actual sizes have to be adjusted to the fraction
            int w = buttonWidth - 10;
            int h = buttonHeight - 10;

            for (int row = 0; row < GridRows; row++)
            {
                for (int col = 0; col < GridColumns; col++)
                {
                    int index = row * GridColumns + col;    // global index
                    SimpleButton hostButton = buttons[index]; // ugly but convenient

                    // let's calculate extra width or height that should be distributed evenly and is possibly lost due to integer division
                    int xleft = (int)(col * (wc - buttonWidth));            // let that xright be a "remainder" that left previous buttons in the row
                    // Integer truncation of the accumulated fraction spreads the lost pixels
                    // across the row. With Width 660, right margin 5 and 4 columns, wc is 161.25
                    // and buttonWidth is 161. Columns 0 to 2 get xright 0, and column 3 gets int(4
                    // × 0.25) − int(3 × 0.25) = 1, so the row still ends at the control's right
                    // edge.
                    int xright = (int)((col + 1) * (wc - buttonWidth)) - xleft;
                    // Same remainder spreading vertically. With Height 222, bottom margin 5 and 5
                    // rows, hr is 40.4 and buttonHeight is 40. The third row gets the extra pixel,
                    // since int(3 × 0.4) − int(2 × 0.4) = 1; in double arithmetic 40.4 − 40 is just
                    // under 0.4, so the last row's share int(5 × 0.4) − int(4 × 0.4) is 0.
                    int yleft = (int)(row * (hr - buttonHeight));
                    int yright = (int)((row + 1) * (hr - buttonHeight)) - yleft;

                    // These positions replace the ones set in the constructor. Load and Resize
                    // both call this method, so the constructor layout never survives to display.
                    hostButton.Left = ButtonPrototype.Margin.Left +
                        xleft +
                        (buttonWidth + ButtonPrototype.Margin.Right) * col;

                    hostButton.Top = ButtonPrototype.Margin.Top +
                        yleft +
                        (buttonHeight + ButtonPrototype.Margin.Bottom) * row;

                    hostButton.Width = buttonWidth + xright;
                    hostButton.Height = buttonHeight + yright;

                    // The cached source bitmap is resampled again for the new button size. Without
                    // this, images would keep the scale from the previous size.
                    DrawButtonImage(hostButton);
                }
            }

            ResumeLayout();
        }

        /// <summary>
        /// Menus page has been selected. Update and switch mode to Menus.
        /// </summary>
        public void LoadMenus()
        {
            showMode = ShowMode.Menus;  // override if necessary
            // Clearing the current menu keeps it consistent with Menus mode. Only LoadProducts
            // sets it.
            currentEasyMenu = null;
            int page = (int)MenuPage;

            Menu[] menus = IxveliaProductsXml.Products.Default.GetMenusByPage(page);

            // populate menu buttons
            for (int i = 0; i < buttons.Length; i++)
            {
                SimpleButton button = buttons[i];
                // Menus beyond the number of buttons are not shown. Spare buttons are cleared and
                // disabled.
                Menu menu = i < menus.Length ? menus[i] : null;

                if (menu != null)
                {
                    Bitmap menuImage = menu.Image ?? IxveliaProductsXml.Resources.GetEasyMenuLogo(menu.ImageKey);
                    if (menuImage != null)
                    {
                        // Image buttons carry no text, so the label and the logo cannot overlap.
                        button.Text = "";      // force empty so it does not conflict with image
                        button.ImageLocation = ImageLocation.MiddleLeft;
                        SetButtonImage(button, menuImage);
                    }
                    else
                    {
                        // Any text with an ampersand must double it, or the button renders it as a
                        // mnemonic underline.
                        button.Text = menu.Name
                            .Replace("&", "&&");    // "&" shows underscore so we must escape it
                        button.ImageLocation = ImageLocation.MiddleCenter;
                        SetButtonImage(button, Resources.table_green_48);
                    }
                    
                    button.Tag = menu;
                    button.Enabled = true;
                }
                else
                {
                    button.Text = "";
                    button.Tag = null;
                    SetButtonImage(button, null);
                    button.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Showing products from this menu!
        /// </summary>
        /// <param name="menu">Items one TELCO may understand</param>
        public void LoadProducts(Menu menu)
        {
            showMode = ShowMode.Products;
            currentEasyMenu = menu;

            // populare menu buttons, last one is a link somewhere else
            for (int i = 0; i < buttons.Length; i++)
            {
                SimpleButton button = buttons[i];

                // last but not least and show all the time
                Item product = i < menu.Items.Count ? menu.Items[i] : null;
                // In multi-menu mode the last button is always the back button. Any product at
                // that index is not shown. A menu therefore shows at most buttons.Length − 1
                // products, and items beyond the button count are never shown in either mode.
                if (i == buttons.Length - 1 && !showProductsOnly)
                {
                    button.Text = "";
                    button.Tag = null;
                    // The back button stays enabled with a null Tag. The click handler then skips
                    // notification and only returns to the menus.
                    button.Enabled = true;
                    button.ImageLocation = ImageLocation.MiddleLeft;
                    SetButtonImage(button, Resources.back_arrow_green_48);
                    continue;
                }


                if (product != null)
                {
                    Bitmap productImage = product.Image ?? IxveliaProductsXml.Resources.GetEasyMenuLogo(product.ImageKey);
                    if (productImage != null)
                    {
                        button.Text = "";      // force empty so it does not conflict with image
                        button.ImageLocation = ImageLocation.MiddleLeft;
                        SetButtonImage(button, productImage);
                    }
                    else
                    {
                        button.Text = FixCurrencySymbol(product.ButtonText
                            .Replace("&", "&&")    // "&" shows underscore so we must escape it
                            + "  ");  // keeps the product_tag image from overlapping the text
                        button.ImageLocation = ImageLocation.MiddleCenter;
                        SetButtonImage(button, Resources.product_tag_green_48);
                    }
                    
                    button.Tag = product;
                    button.Enabled = true;
                }
                else
                {
                    button.Text = "";
                    button.Tag = null;
                    // Disabled buttons raise no Click, so empty cells can never reach the null-Tag
                    // paths.
                    button.Enabled = false;
                    SetButtonImage(button, null);
                }
            }
        }

        /// <summary>Product has been selected</summary>
        void Button_Click(object sender, EventArgs e)
        {
            SimpleButton btn = sender as SimpleButton;

            if (showMode == ShowMode.Menus)
            {
                // Tag is null on empty cells and on the back button. Here in Menus mode a non-null
                // Tag was set by LoadMenus and holds a Menu.
                if (btn.Tag != null)
                {
                    Menu selectedEasyMenu = (Menu)btn.Tag;

                    // Switch to products
                    LoadProducts(selectedEasyMenu);
                }
            }
            else if (showMode == ShowMode.Products)
            {
                // Any product selected means we have to notify
                if (btn.Tag != null)
                {
                    Item product = (Item)btn.Tag;
                    OnProductSelected(product);
                }

                // only if we are in multiple-menu mode we should pop back
                if (!showProductsOnly)
                    LoadMenus();
            }
        }

        /// <summary>
        /// Removes the spaces between amounts and euro or dollar signs.
        /// Might be __very__ specific to the country-currency.
        /// </summary>
        /// <param name="text">Anything</param>
        /// <returns>The text with amounts joined to their currency signs</returns>
        private string FixCurrencySymbol(string text)
        {
            // http://www.regular-expressions.info/refdot.html
            text = System.Text.RegularExpressions.Regex.Replace(text, @"(\d+)\s+(€|\$)", @"$1$2");
            // Joins an amount to a following euro or dollar sign. For example, "10 €" becomes
            // "10€". A sign placed before the amount is left unchanged.
            return text;
        }

        /// <summary>
        /// Some button images need resampling thus here we try to do it in the only way possible
        /// </summary>
        /// <param name="button">Interested about button properties</param>
        /// <param name="bitmap">As bitmap as possible :-)</param>
        private void SetButtonImage(SimpleButton button, System.Drawing.Bitmap bitmap)
        {
            // The original bitmap is kept per button, and button.Image only holds a resampled
            // copy. Every redraw therefore scales from the source, never from an already shrunk
            // image. A null value marks the button as having no image.
            buttonImages[button] = bitmap;
            DrawButtonImage(button);
        }

        /// <summary>
        /// Images have to be drawn explicitly and should be scaled down to button size to ignore possible "system resampling"
        /// </summary>
        /// <param name="button"></param>
        private void DrawButtonImage(SimpleButton button)
        {
            Bitmap bitmap;
            buttonImages.TryGetValue(button, out bitmap);   // actual bitmap might be null anyway
            if (bitmap == null)
            {
                button.Image = null;
                return;
            }

            // A 3-pixel inset on each side keeps the image inside the button border.
            int w = button.Width - 6;
            int h = button.Height - 6;

            // scaled width would be less than w so preserve it
            if (bitmap.Width > 60 && h < 60)
            {
                // For wide logos on short buttons, the height is scaled by bitmap.Height / 60. The
                // multiplication comes first, so integer division does not truncate the ratio to
                // zero. For example, a 100×48 bitmap with h 34 gives 34 × 48 / 60 = 27.
                h = h * bitmap.Height / 60;
            }

            button.Image = ImageResampler.ResampleImage(bitmap, w, h);
        }
    }
}
