namespace AtlasHardDriveLED
{
    partial class Setting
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
            if (disposing)
            {
                key?.Close();
                customFont?.Dispose();
                headerFont?.Dispose();
                header2Font?.Dispose();
                fonts.Dispose();
                RemoveFontMemResourceEx(fontHandle);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(data);
                data = System.IntPtr.Zero;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DriveSelect = new System.Windows.Forms.ComboBox();
            this.ChkStartup = new System.Windows.Forms.CheckBox();
            this.BtnDefault = new System.Windows.Forms.Button();
            this.LangSelect = new System.Windows.Forms.ComboBox();
            this.labelGeneral = new System.Windows.Forms.Label();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.labelSetting = new System.Windows.Forms.Label();
            this.BtnClose = new System.Windows.Forms.Button();
            this.labelTheme = new System.Windows.Forms.Label();
            this.ThemeSelect = new System.Windows.Forms.ComboBox();
            this.labelDriveSelect = new System.Windows.Forms.Label();
            this.BtnRefresh = new System.Windows.Forms.Button();
            this.ChkAutoUpdate = new System.Windows.Forms.CheckBox();
            this.instancesChkBox = new System.Windows.Forms.CheckBox();
            this.browserWarnChk = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // DriveSelect
            // 
            this.DriveSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.DriveSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DriveSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.DriveSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(29)))));
            this.DriveSelect.FormattingEnabled = true;
            this.DriveSelect.Location = new System.Drawing.Point(64, 241);
            this.DriveSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DriveSelect.Name = "DriveSelect";
            this.DriveSelect.Size = new System.Drawing.Size(94, 21);
            this.DriveSelect.TabIndex = 3;
            this.DriveSelect.Text = "_Total";
            this.DriveSelect.SelectionChangeCommitted += new System.EventHandler(this.DriveSelect_SelectionChangeCommitted);
            // 
            // ChkStartup
            // 
            this.ChkStartup.AutoSize = true;
            this.ChkStartup.BackColor = System.Drawing.Color.Transparent;
            this.ChkStartup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.ChkStartup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ChkStartup.Location = new System.Drawing.Point(58, 91);
            this.ChkStartup.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkStartup.Name = "ChkStartup";
            this.ChkStartup.Size = new System.Drawing.Size(100, 17);
            this.ChkStartup.TabIndex = 2;
            this.ChkStartup.Text = "Load on startup";
            this.ChkStartup.UseVisualStyleBackColor = false;
            this.ChkStartup.CheckedChanged += new System.EventHandler(this.CheckStartup_CheckedChanged);
            // 
            // BtnDefault
            // 
            this.BtnDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BtnDefault.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BtnDefault.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnDefault.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.BtnDefault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.BtnDefault.Location = new System.Drawing.Point(14, 360);
            this.BtnDefault.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BtnDefault.Name = "BtnDefault";
            this.BtnDefault.Size = new System.Drawing.Size(145, 30);
            this.BtnDefault.TabIndex = 0;
            this.BtnDefault.Text = "Re&set to Default";
            this.BtnDefault.UseVisualStyleBackColor = false;
            this.BtnDefault.Click += new System.EventHandler(this.BtnDefault_Click);
            this.BtnDefault.MouseEnter += new System.EventHandler(this.BtnDefault_MouseEnter);
            this.BtnDefault.MouseLeave += new System.EventHandler(this.BtnDefault_MouseLeave);
            // 
            // LangSelect
            // 
            this.LangSelect.BackColor = System.Drawing.SystemColors.Window;
            this.LangSelect.Enabled = false;
            this.LangSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LangSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.LangSelect.FormattingEnabled = true;
            this.LangSelect.Location = new System.Drawing.Point(252, 305);
            this.LangSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.LangSelect.Name = "LangSelect";
            this.LangSelect.Size = new System.Drawing.Size(140, 21);
            this.LangSelect.TabIndex = 4;
            this.LangSelect.Text = "English (US)";
            // 
            // labelGeneral
            // 
            this.labelGeneral.AutoSize = true;
            this.labelGeneral.BackColor = System.Drawing.Color.Transparent;
            this.labelGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelGeneral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.labelGeneral.Location = new System.Drawing.Point(42, 65);
            this.labelGeneral.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGeneral.Name = "labelGeneral";
            this.labelGeneral.Size = new System.Drawing.Size(64, 15);
            this.labelGeneral.TabIndex = 7;
            this.labelGeneral.Text = "GENERAL";
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.BackColor = System.Drawing.Color.Transparent;
            this.labelLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelLanguage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.labelLanguage.Location = new System.Drawing.Point(240, 280);
            this.labelLanguage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(72, 15);
            this.labelLanguage.TabIndex = 9;
            this.labelLanguage.Text = "LANGUAGE";
            // 
            // labelSetting
            // 
            this.labelSetting.AutoSize = true;
            this.labelSetting.BackColor = System.Drawing.Color.Transparent;
            this.labelSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.labelSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.labelSetting.Location = new System.Drawing.Point(18, 16);
            this.labelSetting.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSetting.Name = "labelSetting";
            this.labelSetting.Size = new System.Drawing.Size(84, 24);
            this.labelSetting.TabIndex = 6;
            this.labelSetting.Text = "Settings";
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BtnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BtnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.BtnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.BtnClose.Location = new System.Drawing.Point(566, 360);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(62, 30);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "&Done";
            this.BtnClose.UseVisualStyleBackColor = false;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.BtnClose.MouseEnter += new System.EventHandler(this.BtnClose_MouseEnter);
            this.BtnClose.MouseLeave += new System.EventHandler(this.BtnClose_MouseLeave);
            // 
            // labelTheme
            // 
            this.labelTheme.AutoSize = true;
            this.labelTheme.BackColor = System.Drawing.Color.Transparent;
            this.labelTheme.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelTheme.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.labelTheme.Location = new System.Drawing.Point(42, 280);
            this.labelTheme.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTheme.Name = "labelTheme";
            this.labelTheme.Size = new System.Drawing.Size(50, 15);
            this.labelTheme.TabIndex = 10;
            this.labelTheme.Text = "THEME";
            // 
            // ThemeSelect
            // 
            this.ThemeSelect.BackColor = System.Drawing.SystemColors.Window;
            this.ThemeSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ThemeSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.ThemeSelect.FormattingEnabled = true;
            this.ThemeSelect.Items.AddRange(new object[] {
            "Dark",
            "Light"});
            this.ThemeSelect.Location = new System.Drawing.Point(56, 305);
            this.ThemeSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ThemeSelect.Name = "ThemeSelect";
            this.ThemeSelect.Size = new System.Drawing.Size(140, 21);
            this.ThemeSelect.TabIndex = 5;
            this.ThemeSelect.Text = "Select Theme";
            this.ThemeSelect.SelectionChangeCommitted += new System.EventHandler(this.ThemeSelect_SelectionChangeCommitted);
            // 
            // labelDriveSelect
            // 
            this.labelDriveSelect.AutoSize = true;
            this.labelDriveSelect.BackColor = System.Drawing.Color.Transparent;
            this.labelDriveSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelDriveSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.labelDriveSelect.Location = new System.Drawing.Point(42, 213);
            this.labelDriveSelect.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDriveSelect.Name = "labelDriveSelect";
            this.labelDriveSelect.Size = new System.Drawing.Size(82, 13);
            this.labelDriveSelect.TabIndex = 8;
            this.labelDriveSelect.Text = "Drive Selection:";
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BtnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.BtnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.BtnRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.BtnRefresh.Location = new System.Drawing.Point(166, 240);
            this.BtnRefresh.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(84, 25);
            this.BtnRefresh.TabIndex = 11;
            this.BtnRefresh.Text = "&Refresh";
            this.BtnRefresh.UseVisualStyleBackColor = false;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            this.BtnRefresh.MouseEnter += new System.EventHandler(this.BtnRefresh_MouseEnter);
            this.BtnRefresh.MouseLeave += new System.EventHandler(this.BtnRefresh_MouseLeave);
            // 
            // ChkAutoUpdate
            // 
            this.ChkAutoUpdate.AutoSize = true;
            this.ChkAutoUpdate.BackColor = System.Drawing.Color.Transparent;
            this.ChkAutoUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.ChkAutoUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ChkAutoUpdate.Location = new System.Drawing.Point(58, 119);
            this.ChkAutoUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkAutoUpdate.Name = "ChkAutoUpdate";
            this.ChkAutoUpdate.Size = new System.Drawing.Size(86, 17);
            this.ChkAutoUpdate.TabIndex = 12;
            this.ChkAutoUpdate.Text = "Auto Update";
            this.ChkAutoUpdate.UseVisualStyleBackColor = false;
            this.ChkAutoUpdate.CheckedChanged += new System.EventHandler(this.ChkAutoUpdate_CheckedChanged);
            // 
            // instancesChkBox
            // 
            this.instancesChkBox.AutoSize = true;
            this.instancesChkBox.BackColor = System.Drawing.Color.Transparent;
            this.instancesChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.instancesChkBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.instancesChkBox.Location = new System.Drawing.Point(58, 147);
            this.instancesChkBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.instancesChkBox.Name = "instancesChkBox";
            this.instancesChkBox.Size = new System.Drawing.Size(152, 17);
            this.instancesChkBox.TabIndex = 13;
            this.instancesChkBox.Text = "Allow multiple instances of ";
            this.instancesChkBox.UseVisualStyleBackColor = false;
            this.instancesChkBox.CheckedChanged += new System.EventHandler(this.instancesChkBox_CheckedChanged);
            // 
            // browserWarnChk
            // 
            this.browserWarnChk.AutoSize = true;
            this.browserWarnChk.BackColor = System.Drawing.Color.Transparent;
            this.browserWarnChk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.browserWarnChk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.browserWarnChk.Location = new System.Drawing.Point(58, 174);
            this.browserWarnChk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.browserWarnChk.Name = "browserWarnChk";
            this.browserWarnChk.Size = new System.Drawing.Size(136, 17);
            this.browserWarnChk.TabIndex = 14;
            this.browserWarnChk.Text = "Ignore browser warnings";
            this.browserWarnChk.UseVisualStyleBackColor = false;
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AtlasHardDriveLED.Properties.Resources.settingsbg_dark;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(642, 404);
            this.Controls.Add(this.browserWarnChk);
            this.Controls.Add(this.instancesChkBox);
            this.Controls.Add(this.ChkAutoUpdate);
            this.Controls.Add(this.BtnRefresh);
            this.Controls.Add(this.labelDriveSelect);
            this.Controls.Add(this.labelTheme);
            this.Controls.Add(this.ThemeSelect);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.labelSetting);
            this.Controls.Add(this.labelLanguage);
            this.Controls.Add(this.labelGeneral);
            this.Controls.Add(this.LangSelect);
            this.Controls.Add(this.BtnDefault);
            this.Controls.Add(this.ChkStartup);
            this.Controls.Add(this.DriveSelect);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "Setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Setting_FormClosing);
            this.Load += new System.EventHandler(this.Setting_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Setting_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox DriveSelect;
        private System.Windows.Forms.CheckBox ChkStartup;
        private System.Windows.Forms.Button BtnDefault;
        private System.Windows.Forms.ComboBox LangSelect;
        private System.Windows.Forms.Label labelGeneral;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.Label labelSetting;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.Label labelTheme;
        private System.Windows.Forms.ComboBox ThemeSelect;
        private System.Windows.Forms.Label labelDriveSelect;
        private System.Windows.Forms.Button BtnRefresh;
        private System.Windows.Forms.CheckBox ChkAutoUpdate;
        private System.Windows.Forms.CheckBox instancesChkBox;
        private System.Windows.Forms.CheckBox browserWarnChk;
    }
}
