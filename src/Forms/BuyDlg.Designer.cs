namespace WinAppLauncher.Forms
{
    partial class BuyDlg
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInstructions = new System.Windows.Forms.Label();
            this.buttonPayPal = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelInstructions
            // 
            this.labelInstructions.BackColor = System.Drawing.Color.Transparent;
            this.labelInstructions.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelInstructions.Location = new System.Drawing.Point(16, 15);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Size = new System.Drawing.Size(472, 60);
            this.labelInstructions.TabIndex = 2;
            this.labelInstructions.Text = global::WinAppLauncher.Properties.Resources.IDS_BUYING_INSTRUCTIONS;
            // 
            // buttonPayPal
            // 
            this.buttonPayPal.FlatAppearance.BorderSize = 0;
            this.buttonPayPal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPayPal.Image = global::WinAppLauncher.Properties.Resources.IMG_PAYPAL132;
            this.buttonPayPal.Location = new System.Drawing.Point(16, 85);
            this.buttonPayPal.Name = "buttonPayPal";
            this.buttonPayPal.Size = new System.Drawing.Size(140, 42);
            this.buttonPayPal.TabIndex = 0;
            this.buttonPayPal.UseVisualStyleBackColor = false;
            this.buttonPayPal.Click += new System.EventHandler(this.buttonPayPal_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.DimGray;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonClose.Location = new System.Drawing.Point(394, 140);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(94, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // BuyDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(506, 175);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonPayPal);
            this.Controls.Add(this.labelInstructions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuyDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buy";
            this.Load += new System.EventHandler(this.BuyDlg_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelInstructions;
        private System.Windows.Forms.Button buttonPayPal;
        private System.Windows.Forms.Button buttonClose;
    }
}
