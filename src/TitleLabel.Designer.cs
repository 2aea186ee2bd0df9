namespace PeldeTra
{
    partial class TitleLabel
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
            this.MainLabel = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // MainLabel
            // 
            this.MainLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainLabel.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.MainLabel.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.MainLabel.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.MainLabel.Appearance.Options.UseBackColor = true;
            this.MainLabel.Appearance.Options.UseBorderColor = true;
            this.MainLabel.Appearance.Options.UseFont = true;
            this.MainLabel.Appearance.Options.UseTextOptions = true;
            this.MainLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MainLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.MainLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MainLabel.Location = new System.Drawing.Point(-1, -1);
            this.MainLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.MainLabel.Name = "MainLabel";
            this.MainLabel.Size = new System.Drawing.Size(602, 61);
            this.MainLabel.TabIndex = 1;
            // 
            // TitleLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainLabel);
            this.Name = "TitleLabel";
            this.Size = new System.Drawing.Size(600, 60);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl MainLabel;
    }
}
