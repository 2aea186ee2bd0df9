/*
 * A header strip for forms: a user control holding one centered label, with Title, Image and
 * RightBorder passing straight through to that label. The label's background colour is picked from
 * the current skin name once in the constructor and again on every look-and-feel style change.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PeldeTra
{
    public partial class TitleLabel : DevExpress.XtraEditors.XtraUserControl
    {
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue("")]
        public string Title
        {
            get { return this.MainLabel.Text; }
            set { this.MainLabel.Text = value; }
        }

        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Browsable(true)]
        public bool RightBorder
        {
            // True when the label reaches past the control's right edge; with the designer values
            // (Left -1, Width 602, control Width 600) that is 602 - 1 - 600 = 1, so true.
            get { return (this.MainLabel.Width + this.MainLabel.Left - this.Width > 0) ; }
            // Sizes the label from the control's current width: with Left -1 and Width 600, true
            // gives 602 and false gives 601, which ends exactly at the edge.
            set { this.MainLabel.Width = this.Width - this.MainLabel.Left + ((value) ? 1 : 0); }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(null)]
        public Image Image
        {
            get { return this.MainLabel.Appearance.Image; }
            set { this.MainLabel.Appearance.Image = value; }
        }

        /// <summary>
        ///  Contsructor of the class
        /// </summary>
        public TitleLabel()
        {
            InitializeComponent();
            // Keeps the control from taking focus.
            this.SetStyle(ControlStyles.Selectable, false);
            LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            UpdateLabelBackcolor();
        }

        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            UpdateLabelBackcolor();
        }
        
        private void UpdateLabelBackcolor()
        { 
            // The skin name comes from a newly created DefaultLookAndFeel, not from this control's
            // own LookAndFeel.
            switch (new DevExpress.LookAndFeel.DefaultLookAndFeel().LookAndFeel.SkinName)
            {
                case "Caramel":
                        this.MainLabel.BackColor = Color.LightGoldenrodYellow;
                        break;
                case "Money Twins":
                        this.MainLabel.BackColor = Color.FromArgb(213, 232, 255);
                        break;
                case "Lilian":
                        this.MainLabel.BackColor = Color.FromArgb(236, 237, 242);
                        break;
                case "The Asphalt World":
                        this.MainLabel.BackColor = Color.FromArgb(239, 255, 255);
                        break;
                case "iMaginary":
                        this.MainLabel.BackColor = Color.FromArgb(211, 243, 255);
                        break;
                case "Black":
                        this.MainLabel.BackColor = Color.FromArgb(255, 255, 255);
                        break;
                case "Blue":
                        this.MainLabel.BackColor = Color.FromArgb(209, 230, 255);
                        break;
                // Unlisted skins get the same colour as Caramel and the designer default.
                default:
                        this.MainLabel.BackColor = Color.LightGoldenrodYellow;
                        break;
            }
        }
    }
}
