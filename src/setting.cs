/*
 * Runs a borderless settings window whose choices are kept in Properties.Settings.Default and, for
 * load-on-startup, in the current user's Run registry key. Setting_Load loads an embedded font,
 * applies the saved theme and tooltips, then calls Start. Start fills the drive list from WMI and
 * sets the controls from the saved values. Each change handler copies the new value into a working
 * field and raises save plus one mod flag. Setting_FormClosing reads those flags and writes back
 * only the values whose flag is set, then persists them with SaveSettings. The key, font handle
 * and font buffer are held for the form's lifetime and released in Dispose.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Drawing.Text;
using Microsoft.Win32;

namespace AtlasHardDriveLED
{
    public partial class Setting : System.Windows.Forms.Form
    {
        #region Font Init
        /// <summary>
        /// Registers a font image held in memory with GDI. pcFonts receives the number of fonts
        /// installed, and the returned handle must later be passed to RemoveFontMemResourceEx.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr AddFontMemResourceEx(
            IntPtr pbFont,
            uint cbFont,
            IntPtr pdv,
            [In] ref uint pcFonts
        );
        /// <summary>
        /// Undoes AddFontMemResourceEx for the handle stored in fontHandle; Dispose calls it.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool RemoveFontMemResourceEx(IntPtr h);
        #endregion
        #region Window Drag
        /// <summary>
        /// Used only by Setting_MouseDown to start a window drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// The standard Win32 non-client left-button-down message and the hit-test code for the
        /// title bar. Sending them makes Windows move the window as if its caption were dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        #endregion
        #region Font Settings
        /// <summary>
        /// Built in Setting_Load from the embedded family and disposed in Dispose. header2Font has
        /// the same 9-point size as customFont but is a separate object used for the section
        /// headings.
        /// </summary>
        private System.Drawing.Font customFont;
        private System.Drawing.Font headerFont;
        private System.Drawing.Font header2Font;
        #endregion
        // Get Registry Subkey (For startup settings)
        RegistryKey key = Registry.CurrentUser.OpenSubKey
            ("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
        // Define app Name, which is the product name.
        String appName = System.Windows.Forms.Application.ProductName;
        /// <summary>
        /// save gates all writing in Setting_FormClosing. Each mod flag then picks which working
        /// value is copied into the settings. Once a handler sets a flag, nothing sets it back to
        /// false.
        /// </summary>
        bool save = false;
        bool modDrive = false;
        bool modStartup = false;
        bool modUpdate = false;
        bool modTheme = false;
        bool modinstances = false;

        //Get Setting Values and set variables accordingly
        String driveSelection = Properties.Settings.Default.driveSelect;
        /// <summary>
        /// Working copies read once when the form is constructed. The handlers overwrite them, and
        /// Setting_FormClosing writes them back; until then the stored settings stay unchanged.
        /// </summary>
        bool startUp = Properties.Settings.Default.boolStartUp;
        bool autoUpdate = Properties.Settings.Default.boolAutoUpdate;
        bool allowInstances = Properties.Settings.Default.allowMultiple;
        String themeColor = Properties.Settings.Default.theme;

        //Set Private font
        PrivateFontCollection fonts = new PrivateFontCollection();
        // The font bytes and the GDI handle of the font, both released in Dispose.
        System.IntPtr data;
        System.IntPtr fontHandle;
        /// <summary>
        /// InitializeComponent only builds the controls with designer fonts and the dark look. The
        /// custom font, saved theme and saved values are applied later, in Setting_Load.
        /// </summary>
        public Setting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs in this order: custom font, light theme if saved, instance text, tooltips, then
        /// Start. Start runs last, so its control changes happen after all visual setup is done.
        /// </summary>
        private void Setting_Load(object sender, EventArgs e)
        {
            #region Setting Font
            // The embedded font bytes are copied to unmanaged memory so that both GDI+
            // (AddMemoryFont) and GDI (AddFontMemResourceEx) can load them. Registering with GDI
            // as well lets controls that draw through GDI text use the family. The collection reads
            // the buffer for as long as it exists, so the buffer is freed in Dispose, after it.
            byte[] fontdata = Properties.Resources.blizzard;
            // The unmanaged copy is needed because both AddMemoryFont and AddFontMemResourceEx
            // take a pointer, not a managed array.
            data = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(fontdata.Length);
            System.Runtime.InteropServices.Marshal.Copy(fontdata, 0, data, fontdata.Length);
            // Passed by reference; AddFontMemResourceEx writes the count of installed fonts into
            // it, and the value is not read afterwards.
            uint cFonts = 0;
            fonts.AddMemoryFont(data, Properties.Resources.blizzard.Length);
            fontHandle = AddFontMemResourceEx(data, (uint)Properties.Resources.blizzard.Length, IntPtr.Zero, ref cFonts);

            // Requires the resource to hold at least one font family; an empty collection would
            // make Families[0] throw here.
            customFont = new System.Drawing.Font(fonts.Families[0], 9);
            header2Font = new System.Drawing.Font(fonts.Families[0], 9);
            headerFont = new System.Drawing.Font(fonts.Families[0], 16);

            // Every control gets the custom font, replacing the Microsoft Sans Serif set by the
            // designer. Headings use the two header fonts.
            DriveSelect.Font = customFont;
            ChkStartup.Font = customFont;

            BtnDefault.Font = customFont;

            LangSelect.Font = customFont;
            labelGeneral.Font = header2Font;
            labelLanguage.Font = header2Font;
            labelSetting.Font = headerFont;
            BtnClose.Font = customFont;

            labelTheme.Font = header2Font;
            ThemeSelect.Font = customFont;


            labelDriveSelect.Font = customFont;
            BtnRefresh.Font = customFont;
            ChkAutoUpdate.Font = customFont;
            instancesChkBox.Font = customFont;
            browserWarnChk.Font = customFont;
            #endregion
            #region Apply Saved Setting
            // Only the light case needs work here, because the designer already sets the dark
            // background and colours. Both "Light" and "White" select the light look.
            if (Properties.Settings.Default.theme == "Light" || Properties.Settings.Default.theme == "White")
            {
                BackgroundImage = Properties.Resources.settingsbg_light;
                labelDriveSelect.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                labelTheme.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                labelSetting.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                labelLanguage.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                labelGeneral.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                ChkStartup.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                ChkAutoUpdate.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                instancesChkBox.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                browserWarnChk.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
            }
            // The designer text ends in "Allow multiple instances of ", so appending the product
            // name completes the sentence.
            instancesChkBox.Text += appName;
            #endregion
            // The tooltip shows the same text in both themes.
            System.Windows.Forms.ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
            ToolTip1.SetToolTip(DriveSelect, "Select the drive to read from. All drives are selected by default.");
            ToolTip1.SetToolTip(ChkStartup, "Loads the program on startup.");
            ToolTip1.SetToolTip(ChkAutoUpdate, "Check for updates on start.");
            ToolTip1.SetToolTip(BtnRefresh, "Refresh the drive selection list. Useful when plugging in USB drives.");
            ToolTip1.SetToolTip(BtnDefault, "Resets settings back to default.");
            ToolTip1.SetToolTip(LangSelect, "Select the desired language.");
            ToolTip1.SetToolTip(ThemeSelect, "Select the desired theme.");
            ToolTip1.SetToolTip(instancesChkBox, "Checking this will let you run multiple copies of "+appName+" on this computer.");
            Start();
        }

        /// <summary>
        /// Fills the drive list from WMI and sets every control from the saved settings. It then
        /// brings ChkStartup and boolStartUp in line with the Run registry key. Setting the Checked values
        /// here fires the CheckedChanged handlers. Those handlers set save and the matching mod
        /// flags, so closing the form writes the loaded values back even when the user changed
        /// nothing.
        /// </summary>
        public void Start()
        {
            // Setup query to collect all drive names used in Windows
            ManagementClass mgmt = new ManagementClass("Win32_PerfFormattedData_PerfDisk_PhysicalDisk");
            // Each instance of this performance class is one disk counter set; its Name becomes a
            // list entry. The designer default and the reset value both use the _Total instance
            // name.
            ManagementObjectCollection mobl = mgmt.GetInstances();
            // Clearing first keeps a second call from adding every drive again.
            if (DriveSelect.Items.Count < 1)
            {
            }
            else
            {
                DriveSelect.Items.Clear();
            }
            // Add each drive name to the drive selection box.
            foreach (ManagementObject o in mobl)
            {
                DriveSelect.Items.Add(o["Name"]);
            }
            // Gets Saved Setting for Drive.
            DriveSelect.SelectedItem = driveSelection;
            // Dispose of the management class.
            mgmt.Dispose();
            // Dispose of the management object.
            mobl.Dispose();
            // Items 0 and 1 are the designer's "Dark" and "Light". The match is exact, so a saved
            // "White" or "Black" finds neither index and the box shows "Select Theme", even though
            // Setting_Load has already drawn the light look for "White".
            String firstTheme = ThemeSelect.Items[0].ToString();
            String secondTheme = ThemeSelect.Items[1].ToString();
            if (firstTheme==themeColor)
                ThemeSelect.SelectedIndex = 0;
            else if(secondTheme == themeColor)
                ThemeSelect.SelectedIndex = 1;
            else
                ThemeSelect.Text = "Select Theme";

            // CheckedChanged is raised only when Checked actually changes. All three boxes start
            // unchecked, so only settings saved as true run their handler here and set save and
            // the mod flag.
            if (Properties.Settings.Default.boolStartUp == false)
                ChkStartup.Checked = false;
            else
                ChkStartup.Checked = true;

            if (Properties.Settings.Default.boolAutoUpdate == false)
                ChkAutoUpdate.Checked = false;
            else
                ChkAutoUpdate.Checked = true;

            if (Properties.Settings.Default.allowMultiple == false)
                instancesChkBox.Checked = false;
            else
                instancesChkBox.Checked = true;

            // Start the Settings up and have them match what is in the registry.
            if (key.GetValue(appName) == null)
            {
                if (startUp == false)
                {
                }
                else
                {
                    // The chained assignment sets ChkStartup first. Its handler clears startUp and
                    // raises modStartup and save, so closing takes the remove-from-startup branch.
                    Properties.Settings.Default.boolStartUp = ChkStartup.Checked = false;
                    SaveSettings();
                }
            }
            else if (key.GetValue(appName) != null)
            {
                if (startUp == true)
                {
                }
                else
                {
                    // Here the handler sets startUp to true. On close, Setting_FormClosing writes
                    // the value again with the current executable path.
                    Properties.Settings.Default.boolStartUp = ChkStartup.Checked = true;
                    SaveSettings();
                }
            }
        }

        #region Mouse Handlers
        /// <summary>
        /// The form has no border, so a left-button press on its background is turned into a
        /// title-bar drag. ReleaseCapture must run first, because the press gave the form mouse
        /// capture, which would keep Windows from taking over the move.
        /// </summary>
        private void Setting_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }
        /// <summary>
        /// All four colours are set together so the flat button shows one darker red whether it is
        /// idle, hovered or pressed. The MouseLeave handler puts back the 153,51,51 red from the
        /// designer.
        /// </summary>
        private void BtnDefault_MouseEnter(object sender, EventArgs e)
        {
            BtnDefault.BackColor = System.Drawing.Color.FromArgb(117, 39, 39);
            BtnDefault.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(117, 39, 39);
            BtnDefault.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(117, 39, 39);
            BtnDefault.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(117, 39, 39);
        }
        private void BtnDefault_MouseLeave(object sender, EventArgs e)
        {
            BtnDefault.BackColor = System.Drawing.Color.FromArgb(153, 51, 51);
            BtnDefault.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(153, 51, 51);
            BtnDefault.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(153, 51, 51);
            BtnDefault.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(153, 51, 51);
        }
        private void BtnClose_MouseLeave(object sender, EventArgs e)
        {
            BtnClose.BackColor = System.Drawing.Color.FromArgb(153, 51, 51);
            BtnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(153, 51, 51);
            BtnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(153, 51, 51);
            BtnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(153, 51, 51);
        }

        private void BtnClose_MouseEnter(object sender, EventArgs e)
        {
            BtnClose.BackColor = System.Drawing.Color.FromArgb(117, 39, 39);
            BtnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(117, 39, 39);
            BtnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(117, 39, 39);
            BtnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(117, 39, 39);
        }

        private void BtnRefresh_MouseEnter(object sender, EventArgs e)
        {
            BtnRefresh.BackColor = System.Drawing.Color.FromArgb(117, 39, 39);
            BtnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(117, 39, 39);
            BtnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(117, 39, 39);
            BtnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(117, 39, 39);
        }
        private void BtnRefresh_MouseLeave(object sender, EventArgs e)
        {
            BtnRefresh.BackColor = System.Drawing.Color.FromArgb(153, 51, 51);
            BtnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(153, 51, 51);
            BtnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(153, 51, 51);
            BtnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(153, 51, 51);
        }

        #endregion
        #region Setting Change Handlers
        /// <summary>
        /// Both branches raise modStartup, so checking and then unchecking still counts as a
        /// change. startUp always ends up equal to Checked.
        /// </summary>
        private void CheckStartup_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkStartup.Checked == true)
            {
                if (modStartup == false)
                    modStartup = true;
                startUp = true;
            }
            else
            {
                if (modStartup == false)
                    modStartup = true;
                startUp = false;
            }
            if (save == false)
            {
                save = true;
            }
        }

        /// <summary>
        /// Same pattern as the startup box: autoUpdate follows Checked, and modUpdate stays true
        /// after any toggle.
        /// </summary>
        private void ChkAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkAutoUpdate.Checked == true)
            {
                if (modUpdate == false)
                    modUpdate = true;
                autoUpdate = true;
            }
            else
            {
                if (modUpdate == false)
                    modUpdate = true;
                autoUpdate = false;
            }
            if (save == false)
            {
                save = true;
            }
        }

        /// <summary>
        /// Same pattern for allowInstances; modinstances stays true after any toggle.
        /// </summary>
        private void instancesChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (instancesChkBox.Checked == true)
            {
                if (modinstances == false)
                    modinstances = true;
                allowInstances = true;
            }
            else
            {
                if (modinstances == false)
                    modinstances = true;
                allowInstances = false;
            }
            if (save == false)
            {
                save = true;
            }
        }
        /// <summary>
        /// SelectionChangeCommitted is raised only by a user's choice, not by setting SelectedItem
        /// in code. Start's restore of the saved drive therefore does not mark the drive as
        /// modified.
        /// </summary>
        private void DriveSelect_SelectionChangeCommitted(object sender, EventArgs e)
        {
            driveSelection = DriveSelect.SelectedItem.ToString();
            modDrive = true;
            if (save == false)
            {
                save = true;
            }
        }
        /// <summary>
        /// Changes the look at once, but the theme is stored only when the form closes. The dark
        /// branch restores the designer colours, using 249 for text and 120 for headings; the light
        /// branch uses 27,27,29 throughout.
        /// </summary>
        private void ThemeSelect_SelectionChangeCommitted(object sender, EventArgs e)
        {
            themeColor = ThemeSelect.SelectedItem.ToString();
            if(themeColor == "Dark" || themeColor == "Black")
            {
                BackgroundImage = Properties.Resources.settingsbg_dark;
                labelDriveSelect.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
                labelTheme.ForeColor = System.Drawing.Color.FromArgb(120, 120, 120);
                labelSetting.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
                labelLanguage.ForeColor = System.Drawing.Color.FromArgb(120, 120, 120);
                labelGeneral.ForeColor = System.Drawing.Color.FromArgb(120, 120, 120);
                ChkStartup.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
                ChkAutoUpdate.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
                instancesChkBox.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
                browserWarnChk.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            }
            else if (themeColor == "Light" || themeColor == "White")
            {
                BackgroundImage = Properties.Resources.settingsbg_light;
                labelDriveSelect.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                labelTheme.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                labelSetting.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                labelLanguage.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                labelGeneral.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                ChkStartup.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                ChkAutoUpdate.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                instancesChkBox.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
                browserWarnChk.ForeColor = System.Drawing.Color.FromArgb(27, 27, 29);
            }
            modTheme = true;
            if (save == false)
            {
                save = true;
            }

        }

        #endregion
        #region Button Behaviour
        #region Click Handlers
        /// <summary>
        /// Removes the Run value if there is one and turns load-on-startup off. It then sets the
        /// working theme and drive to "Dark" and "_Total" and flags both for saving on close. The
        /// combo boxes, background and the other two checkboxes are left as they are.
        /// </summary>
        private void BtnDefault_Click(object sender, EventArgs e)
        {
            if (key.GetValue(appName) != null)
            {
                key.DeleteValue(appName);
                Properties.Settings.Default.boolStartUp = false;
                // Unchecking fires CheckStartup_CheckedChanged only if the box was checked. That
                // sets startUp to false, so closing will not re-add the Run value.
                ChkStartup.Checked = false;
            }
            else
            {
                Properties.Settings.Default.boolStartUp = false;
                ChkStartup.Checked= false;
            }
            themeColor = "Dark";
            driveSelection = "_Total";
            modTheme = true;
            modDrive = true;
            if (save == false)
            {
                save = true;
            }
        }
        /// <summary>
        /// Close raises FormClosing, where the pending changes are written.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Rebuilds the drive list the same way Start does. Unlike Start, it does not select the
        /// saved drive again afterwards.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Get All drives currently plugged into PC for Disk Parsing
            ManagementClass mgmt = new ManagementClass("Win32_PerfFormattedData_PerfDisk_PhysicalDisk");
            ManagementObjectCollection mobl = mgmt.GetInstances();
            if (DriveSelect.Items.Count < 1)
            {
            }
            else
            {
                DriveSelect.Items.Clear();
            }
            foreach (ManagementObject o in mobl)
            {
                DriveSelect.Items.Add(o["Name"]);
            }
            // Refresh Drive selection screen
            Refresh();
            //Cleanup
            mgmt.Dispose();
            mobl.Dispose();
        }
        #endregion
        /// <summary>
        /// Static wrapper that persists every value in Properties.Settings.Default. Start calls it
        /// while reconciling the registry, and Setting_FormClosing calls it after copying the
        /// working values.
        /// </summary>
        public static void SaveSettings()
        {
            Properties.Settings.Default.Save();
        }

        // Save settings if it hasn't been saved.
        private void Setting_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // With save false, nothing is written, even if the registry reconciliation in Start
            // changed the settings. That change was already saved by Start itself.
            if (save == true)
            {
                if (modStartup == true)
                {
                    // Turning startup on stores the current executable path under the product
                    // name. This overwrites any earlier path in that value.
                    if (startUp == true)
                    {
                        // Make program start up.
                        key.SetValue(appName, System.Windows.Forms.Application.ExecutablePath);
                        Properties.Settings.Default.boolStartUp = startUp;
                    }
                    else
                    {
                        // Remove Program From StartUp.
                        if (key.GetValue(appName) != null)
                        {
                            // The value is deleted only if it exists, so unchecking twice, or
                            // after a reset already removed it, needs no special case.
                            key.DeleteValue(appName);
                        }
                        Properties.Settings.Default.boolStartUp = startUp;
                    }
                }
                // Each remaining setting is copied only if its own mod flag is set. Example: after
                // only a theme change, just theme is written, and driveSelect keeps its stored
                // value.
                if (modUpdate == true)
                {
                    Properties.Settings.Default.boolAutoUpdate = autoUpdate;
                }
                if (modinstances == true)
                {
                    Properties.Settings.Default.allowMultiple = allowInstances;
                }
                if (modTheme == true)
                {
                    Properties.Settings.Default.theme = themeColor;
                }
                if (modDrive == true)
                {
                    Properties.Settings.Default.driveSelect = driveSelection;
                }
                // A single Save persists every value copied above, together with any other changes
                // already made to Properties.Settings.Default.
                SaveSettings();
            }
        }
        #endregion
    }
}
