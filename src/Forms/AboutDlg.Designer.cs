namespace WinAppLauncher.Forms
{
    partial class AboutDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDlg));
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.linkLabelAllador = new System.Windows.Forms.LinkLabel();
            this.buttonOk = new System.Windows.Forms.Button();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.pictureBoxAppLogo = new System.Windows.Forms.PictureBox();
            this.buttonBuy = new System.Windows.Forms.Button();
            this.buttonLicenseKey = new System.Windows.Forms.Button();
            this.labelLicenseMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAppLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVersion.Location = new System.Drawing.Point(16, 99);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(154, 13);
            this.labelVersion.TabIndex = 4;
            this.labelVersion.Text = "WinApp Launcher Version";
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.BackColor = System.Drawing.Color.Transparent;
            this.labelCopyright.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelCopyright.Location = new System.Drawing.Point(16, 117);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(93, 13);
            this.labelCopyright.TabIndex = 5;
            this.labelCopyright.Text = "All rights reserved.";
            // 
            // linkLabelAllador
            // 
            this.linkLabelAllador.AutoSize = true;
            this.linkLabelAllador.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelAllador.LinkColor = System.Drawing.Color.DeepSkyBlue;
            this.linkLabelAllador.Location = new System.Drawing.Point(16, 137);
            this.linkLabelAllador.Name = "linkLabelAllador";
            this.linkLabelAllador.Size = new System.Drawing.Size(92, 13);
            this.linkLabelAllador.TabIndex = 0;
            this.linkLabelAllador.TabStop = true;
            this.linkLabelAllador.Text = "www.vendor.example";
            this.linkLabelAllador.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAllador_LinkClicked);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.BackColor = System.Drawing.Color.DimGray;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonOk.Location = new System.Drawing.Point(400, 200);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(94, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = global::WinAppLauncher.Properties.Resources.IMG_LOGO220;
            this.pictureBoxLogo.Location = new System.Drawing.Point(19, 23);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(220, 50);
            this.pictureBoxLogo.TabIndex = 9;
            this.pictureBoxLogo.TabStop = false;
            // 
            // pictureBoxAppLogo
            // 
            this.pictureBoxAppLogo.Image = global::WinAppLauncher.Properties.Resources.IMG_APP_LOGO128;
            this.pictureBoxAppLogo.Location = new System.Drawing.Point(360, 23);
            this.pictureBoxAppLogo.Name = "pictureBoxAppLogo";
            this.pictureBoxAppLogo.Size = new System.Drawing.Size(128, 128);
            this.pictureBoxAppLogo.TabIndex = 10;
            this.pictureBoxAppLogo.TabStop = false;
            // 
            // buttonBuy
            // 
            this.buttonBuy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBuy.BackColor = System.Drawing.Color.DimGray;
            this.buttonBuy.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBuy.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonBuy.Location = new System.Drawing.Point(172, 200);
            this.buttonBuy.Name = "buttonBuy";
            this.buttonBuy.Size = new System.Drawing.Size(94, 23);
            this.buttonBuy.TabIndex = 1;
            this.buttonBuy.Text = "Buy...";
            this.buttonBuy.UseVisualStyleBackColor = false;
            this.buttonBuy.Click += new System.EventHandler(this.buttonBuy_Click);
            // 
            // buttonLicenseKey
            // 
            this.buttonLicenseKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLicenseKey.BackColor = System.Drawing.Color.DimGray;
            this.buttonLicenseKey.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonLicenseKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLicenseKey.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonLicenseKey.Location = new System.Drawing.Point(272, 200);
            this.buttonLicenseKey.Name = "buttonLicenseKey";
            this.buttonLicenseKey.Size = new System.Drawing.Size(122, 23);
            this.buttonLicenseKey.TabIndex = 2;
            this.buttonLicenseKey.Text = "Enter license key...";
            this.buttonLicenseKey.UseVisualStyleBackColor = false;
            this.buttonLicenseKey.Click += new System.EventHandler(this.buttonLicenseKey_Click);
            // 
            // labelLicenseMessage
            // 
            this.labelLicenseMessage.AutoSize = true;
            this.labelLicenseMessage.BackColor = System.Drawing.Color.Transparent;
            this.labelLicenseMessage.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelLicenseMessage.Location = new System.Drawing.Point(16, 165);
            this.labelLicenseMessage.Name = "labelLicenseMessage";
            this.labelLicenseMessage.Size = new System.Drawing.Size(99, 13);
            this.labelLicenseMessage.TabIndex = 13;
            this.labelLicenseMessage.Text = "<LicenseMessage>";
            // 
            // AboutDlg
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(506, 235);
            this.Controls.Add(this.labelLicenseMessage);
            this.Controls.Add(this.buttonLicenseKey);
            this.Controls.Add(this.buttonBuy);
            this.Controls.Add(this.pictureBoxAppLogo);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.linkLabelAllador);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAppLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.LinkLabel linkLabelAllador;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.PictureBox pictureBoxAppLogo;
        private System.Windows.Forms.Button buttonBuy;
        private System.Windows.Forms.Button buttonLicenseKey;
        private System.Windows.Forms.Label labelLicenseMessage;

        #endregion

    }
}
