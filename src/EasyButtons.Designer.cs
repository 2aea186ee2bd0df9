namespace PeldeTra
{
    partial class EasyButtons
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonPrototype = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // ButtonPrototype
            // 
            this.ButtonPrototype.AllowFocus = false;
            this.ButtonPrototype.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ButtonPrototype.Appearance.Options.UseFont = true;
            this.ButtonPrototype.Appearance.Options.UseTextOptions = true;
            this.ButtonPrototype.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ButtonPrototype.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ButtonPrototype.Location = new System.Drawing.Point(0, 0);
            this.ButtonPrototype.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.ButtonPrototype.Name = "ButtonPrototype";
            this.ButtonPrototype.Size = new System.Drawing.Size(160, 80);
            this.ButtonPrototype.TabIndex = 0;
            this.ButtonPrototype.Text = "EasyMenu\nLine 1\nLine 2";
            this.ButtonPrototype.Visible = false;
            // 
            // EasyButtons
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ButtonPrototype);
            this.Name = "EasyButtons";
            this.Size = new System.Drawing.Size(660, 222);
            this.Load += new System.EventHandler(this.EasyButtons_Load);
            this.Resize += new System.EventHandler(this.EasyButtons_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
