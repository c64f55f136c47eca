namespace WinAppLauncher.Forms
{
    partial class LicenseKeyDlg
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
            this.labelLicensee = new System.Windows.Forms.Label();
            this.textBoxLicensee = new System.Windows.Forms.TextBox();
            this.labelLicenseKey = new System.Windows.Forms.Label();
            this.textBoxLicenseKey = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelInstructions
            // 
            this.labelInstructions.BackColor = System.Drawing.Color.Transparent;
            this.labelInstructions.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelInstructions.Location = new System.Drawing.Point(16, 15);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Size = new System.Drawing.Size(472, 30);
            this.labelInstructions.TabIndex = 4;
            this.labelInstructions.Text = global::WinAppLauncher.Properties.Resources.IDS_LICENSE_KEY_INSTRUCTIONS;
            // 
            // labelLicensee
            // 
            this.labelLicensee.AutoSize = true;
            this.labelLicensee.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelLicensee.Location = new System.Drawing.Point(16, 55);
            this.labelLicensee.Name = "labelLicensee";
            this.labelLicensee.Size = new System.Drawing.Size(53, 13);
            this.labelLicensee.TabIndex = 5;
            this.labelLicensee.Text = "Licensee:";
            // 
            // textBoxLicensee
            // 
            this.textBoxLicensee.BackColor = System.Drawing.Color.DimGray;
            this.textBoxLicensee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLicensee.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.textBoxLicensee.Location = new System.Drawing.Point(98, 52);
            this.textBoxLicensee.Name = "textBoxLicensee";
            this.textBoxLicensee.Size = new System.Drawing.Size(390, 20);
            this.textBoxLicensee.TabIndex = 0;
            // 
            // labelLicenseKey
            // 
            this.labelLicenseKey.AutoSize = true;
            this.labelLicenseKey.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelLicenseKey.Location = new System.Drawing.Point(16, 82);
            this.labelLicenseKey.Name = "labelLicenseKey";
            this.labelLicenseKey.Size = new System.Drawing.Size(67, 13);
            this.labelLicenseKey.TabIndex = 6;
            this.labelLicenseKey.Text = "License key:";
            // 
            // textBoxLicenseKey
            // 
            this.textBoxLicenseKey.BackColor = System.Drawing.Color.DimGray;
            this.textBoxLicenseKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLicenseKey.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.textBoxLicenseKey.Location = new System.Drawing.Point(98, 79);
            this.textBoxLicenseKey.Name = "textBoxLicenseKey";
            this.textBoxLicenseKey.Size = new System.Drawing.Size(390, 20);
            this.textBoxLicenseKey.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.BackColor = System.Drawing.Color.DimGray;
            this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonOk.Location = new System.Drawing.Point(294, 115);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(94, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.Color.DimGray;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonCancel.Location = new System.Drawing.Point(394, 115);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // LicenseKeyDlg
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(506, 150);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxLicenseKey);
            this.Controls.Add(this.labelLicenseKey);
            this.Controls.Add(this.textBoxLicensee);
            this.Controls.Add(this.labelLicensee);
            this.Controls.Add(this.labelInstructions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseKeyDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License Key";
            this.Load += new System.EventHandler(this.LicenseKeyDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelInstructions;
        private System.Windows.Forms.Label labelLicensee;
        private System.Windows.Forms.TextBox textBoxLicensee;
        private System.Windows.Forms.Label labelLicenseKey;
        private System.Windows.Forms.TextBox textBoxLicenseKey;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
