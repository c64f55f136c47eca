namespace WinAppLauncher.Forms
{
    partial class OptionsDlg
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
            this.labelTheme = new System.Windows.Forms.Label();
            this.labelIconSize = new System.Windows.Forms.Label();
            this.labelHotKey = new System.Windows.Forms.Label();
            this.labelScreen = new System.Windows.Forms.Label();
            this.labelHotSpot = new System.Windows.Forms.Label();
            this.comboBoxTheme = new System.Windows.Forms.ComboBox();
            this.comboBoxIconSize = new System.Windows.Forms.ComboBox();
            this.comboBoxHotKey = new System.Windows.Forms.ComboBox();
            this.comboBoxScreen = new System.Windows.Forms.ComboBox();
            this.comboBoxHotSpot = new System.Windows.Forms.ComboBox();
            this.checkBoxAlt = new System.Windows.Forms.CheckBox();
            this.checkBoxShift = new System.Windows.Forms.CheckBox();
            this.checkBoxControl = new System.Windows.Forms.CheckBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTheme
            // 
            this.labelTheme.AutoSize = true;
            this.labelTheme.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTheme.Location = new System.Drawing.Point(10, 15);
            this.labelTheme.Name = "labelTheme";
            this.labelTheme.Size = new System.Drawing.Size(60, 13);
            this.labelTheme.TabIndex = 10;
            this.labelTheme.Text = "Theme:";
            // 
            // labelIconSize
            // 
            this.labelIconSize.AutoSize = true;
            this.labelIconSize.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelIconSize.Location = new System.Drawing.Point(10, 42);
            this.labelIconSize.Name = "labelIconSize";
            this.labelIconSize.Size = new System.Drawing.Size(60, 13);
            this.labelIconSize.TabIndex = 11;
            this.labelIconSize.Text = "Icon size:";
            // 
            // labelHotKey
            // 
            this.labelHotKey.AutoSize = true;
            this.labelHotKey.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelHotKey.Location = new System.Drawing.Point(10, 69);
            this.labelHotKey.Name = "labelHotKey";
            this.labelHotKey.Size = new System.Drawing.Size(60, 13);
            this.labelHotKey.TabIndex = 12;
            this.labelHotKey.Text = "Hot key:";
            // 
            // labelScreen
            // 
            this.labelScreen.AutoSize = true;
            this.labelScreen.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelScreen.Location = new System.Drawing.Point(10, 96);
            this.labelScreen.Name = "labelScreen";
            this.labelScreen.Size = new System.Drawing.Size(60, 13);
            this.labelScreen.TabIndex = 13;
            this.labelScreen.Text = "Screen:";
            // 
            // labelHotSpot
            // 
            this.labelHotSpot.AutoSize = true;
            this.labelHotSpot.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelHotSpot.Location = new System.Drawing.Point(10, 123);
            this.labelHotSpot.Name = "labelHotSpot";
            this.labelHotSpot.Size = new System.Drawing.Size(60, 13);
            this.labelHotSpot.TabIndex = 14;
            this.labelHotSpot.Text = "Hot spot:";
            // 
            // comboBoxTheme
            // 
            this.comboBoxTheme.BackColor = System.Drawing.Color.DimGray;
            this.comboBoxTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxTheme.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.comboBoxTheme.Location = new System.Drawing.Point(98, 12);
            this.comboBoxTheme.Name = "comboBoxTheme";
            this.comboBoxTheme.Size = new System.Drawing.Size(300, 21);
            this.comboBoxTheme.TabIndex = 0;
            // 
            // comboBoxIconSize
            // 
            this.comboBoxIconSize.BackColor = System.Drawing.Color.DimGray;
            this.comboBoxIconSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIconSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxIconSize.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.comboBoxIconSize.Items.AddRange(new object[] {
            16,
            24,
            32,
            48});
            this.comboBoxIconSize.Location = new System.Drawing.Point(98, 39);
            this.comboBoxIconSize.Name = "comboBoxIconSize";
            this.comboBoxIconSize.Size = new System.Drawing.Size(300, 21);
            this.comboBoxIconSize.TabIndex = 1;
            // 
            // comboBoxHotKey
            // 
            this.comboBoxHotKey.BackColor = System.Drawing.Color.DimGray;
            this.comboBoxHotKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHotKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxHotKey.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.comboBoxHotKey.Location = new System.Drawing.Point(298, 66);
            this.comboBoxHotKey.Name = "comboBoxHotKey";
            this.comboBoxHotKey.Size = new System.Drawing.Size(100, 21);
            this.comboBoxHotKey.TabIndex = 5;
            // 
            // comboBoxScreen
            // 
            this.comboBoxScreen.BackColor = System.Drawing.Color.DimGray;
            this.comboBoxScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxScreen.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.comboBoxScreen.Location = new System.Drawing.Point(98, 93);
            this.comboBoxScreen.Name = "comboBoxScreen";
            this.comboBoxScreen.Size = new System.Drawing.Size(300, 21);
            this.comboBoxScreen.TabIndex = 6;
            // 
            // comboBoxHotSpot
            // 
            this.comboBoxHotSpot.BackColor = System.Drawing.Color.DimGray;
            this.comboBoxHotSpot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHotSpot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxHotSpot.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.comboBoxHotSpot.Location = new System.Drawing.Point(98, 120);
            this.comboBoxHotSpot.Name = "comboBoxHotSpot";
            this.comboBoxHotSpot.Size = new System.Drawing.Size(300, 21);
            this.comboBoxHotSpot.TabIndex = 7;
            // 
            // checkBoxAlt
            // 
            this.checkBoxAlt.AutoSize = true;
            this.checkBoxAlt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxAlt.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxAlt.Location = new System.Drawing.Point(98, 68);
            this.checkBoxAlt.Name = "checkBoxAlt";
            this.checkBoxAlt.Size = new System.Drawing.Size(50, 17);
            this.checkBoxAlt.TabIndex = 2;
            this.checkBoxAlt.Text = "Alt";
            this.checkBoxAlt.UseVisualStyleBackColor = true;
            // 
            // checkBoxShift
            // 
            this.checkBoxShift.AutoSize = true;
            this.checkBoxShift.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxShift.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxShift.Location = new System.Drawing.Point(148, 68);
            this.checkBoxShift.Name = "checkBoxShift";
            this.checkBoxShift.Size = new System.Drawing.Size(50, 17);
            this.checkBoxShift.TabIndex = 3;
            this.checkBoxShift.Text = "Shift";
            this.checkBoxShift.UseVisualStyleBackColor = true;
            // 
            // checkBoxControl
            // 
            this.checkBoxControl.AutoSize = true;
            this.checkBoxControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxControl.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxControl.Location = new System.Drawing.Point(208, 68);
            this.checkBoxControl.Name = "checkBoxControl";
            this.checkBoxControl.Size = new System.Drawing.Size(50, 17);
            this.checkBoxControl.TabIndex = 4;
            this.checkBoxControl.Text = "Control";
            this.checkBoxControl.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.BackColor = System.Drawing.Color.DimGray;
            this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonOk.Location = new System.Drawing.Point(204, 155);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(94, 23);
            this.buttonOk.TabIndex = 8;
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
            this.buttonCancel.Location = new System.Drawing.Point(304, 155);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // OptionsDlg
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(410, 190);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.comboBoxHotSpot);
            this.Controls.Add(this.comboBoxScreen);
            this.Controls.Add(this.comboBoxHotKey);
            this.Controls.Add(this.comboBoxIconSize);
            this.Controls.Add(this.comboBoxTheme);
            this.Controls.Add(this.checkBoxControl);
            this.Controls.Add(this.checkBoxShift);
            this.Controls.Add(this.checkBoxAlt);
            this.Controls.Add(this.labelHotSpot);
            this.Controls.Add(this.labelScreen);
            this.Controls.Add(this.labelHotKey);
            this.Controls.Add(this.labelIconSize);
            this.Controls.Add(this.labelTheme);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTheme;
        private System.Windows.Forms.Label labelIconSize;
        private System.Windows.Forms.Label labelHotKey;
        private System.Windows.Forms.Label labelScreen;
        private System.Windows.Forms.Label labelHotSpot;
        private System.Windows.Forms.ComboBox comboBoxTheme;
        private System.Windows.Forms.ComboBox comboBoxIconSize;
        private System.Windows.Forms.ComboBox comboBoxHotKey;
        private System.Windows.Forms.ComboBox comboBoxScreen;
        private System.Windows.Forms.ComboBox comboBoxHotSpot;
        private System.Windows.Forms.CheckBox checkBoxAlt;
        private System.Windows.Forms.CheckBox checkBoxShift;
        private System.Windows.Forms.CheckBox checkBoxControl;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
