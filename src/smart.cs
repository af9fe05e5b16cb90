/*
 * Shows a borderless, fixed-size window that lists each non-USB disk's model beside OK or BAD,
 * built from WMI queries while the window is being constructed. The constructor copies an embedded
 * font into unmanaged memory, applies it and the theme colours, then calls LoadData. LoadData
 * reads drives from Win32_DiskDrive, attaches serials and failure-prediction status, values and
 * thresholds from the root\wmi storage classes to HDD objects and their SmartHDD records, and
 * writes two line-aligned text columns. The Details button runs a separate executable from the
 * program folder and blocks until it exits, and Dispose releases the fonts, the GDI registration
 * and the buffer in that order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Drawing.Text;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AtlasHardDriveLED
{
    /// <summary>
    /// Dialog form whose content is filled once, in the constructor, so reopening it means
    /// constructing a new instance to get fresh drive data.
    /// </summary>
    public class Smart : Form
    {
        private readonly string productName = Application.ProductName;
        private readonly string companyName = Application.CompanyName;
        /// <summary>
        /// Built from the application's base directory, so the lookup in LoadSmartHDD does not
        /// depend on the current working directory.
        /// </summary>
        private readonly string SmartHDDName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AtlasSmartHDD.exe");

        /// <summary>
        /// Holds the embedded font loaded from memory; the three Font objects below are created
        /// from its first family.
        /// </summary>
        PrivateFontCollection fonts = new PrivateFontCollection();
        // The font bytes and the GDI handle of the font, both released in Dispose.
        private IntPtr data;
        private IntPtr fontHandle;
        private Font customFont;
        private Font headerFont;
        private Font custom2Font;

        private System.ComponentModel.IContainer components = null;
        private Button CloseBtn;
        private RichTextBox rtxtDriveModels;
        private Label labelSmart;
        private Button DetailBtn;
        private RichTextBox rtxtIsOk;

        public Smart()
        {
            InitializeComponent();
            // AddMemoryFont and AddFontMemResourceEx take a pointer, so the managed resource bytes
            // are first copied into a CoTaskMem buffer of the same length.
            data = Marshal.AllocCoTaskMem(Properties.Resources.blizzard.Length);
            Marshal.Copy(Properties.Resources.blizzard, 0, data, Properties.Resources.blizzard.Length);
            // Passed by reference so GDI can report how many fonts it added from the buffer.
            uint cFonts = 0;
            fonts.AddMemoryFont(data, Properties.Resources.blizzard.Length);
            // Registering the font bytes with GDI as well as with the PrivateFontCollection lets
            // controls that draw through GDI render it. The collection reads the buffer for as long
            // as it exists, so the buffer is freed in Dispose, after the collection.
            fontHandle = AddFontMemResourceEx(data, (uint)Properties.Resources.blizzard.Length, IntPtr.Zero, ref cFonts);
            // Families[0] assumes the resource holds at least one font family. These Font objects
            // are disposed in Dispose.
            customFont = new Font(fonts.Families[0], 9);
            headerFont = new Font(fonts.Families[0], 12);
            custom2Font = new Font(fonts.Families[0], 9, FontStyle.Bold);
            // These assignments replace the Microsoft Sans Serif fonts that InitializeComponent
            // set, so the embedded font must be loaded before this point.
            labelSmart.Font = headerFont;
            DetailBtn.Font = customFont;
            CloseBtn.Font = customFont;

            rtxtDriveModels.Font = customFont;
            rtxtIsOk.Font = custom2Font;
            // Both "Light" and "White" select the light look; any other setting value keeps the
            // dark colours and background image set in InitializeComponent.
            if(Properties.Settings.Default.theme == "Light" || Properties.Settings.Default.theme == "White")
            {
                this.BackgroundImage = Properties.Resources.smartbg_light;
                labelSmart.ForeColor = Color.FromArgb(27, 27, 29);
                rtxtDriveModels.ForeColor = Color.FromArgb(27, 27, 29);
                rtxtDriveModels.BackColor = Color.FromArgb(249, 249, 249);
                rtxtIsOk.ForeColor = Color.FromArgb(27, 27, 29);
                rtxtIsOk.BackColor = Color.FromArgb(249, 249, 249);
            }
            // Runs the WMI queries synchronously, so the constructor returns only after every
            // query has finished.
            LoadData();
        }

        /// <summary>
        /// Registers font bytes from memory with GDI and returns a handle that
        /// RemoveFontMemResourceEx later takes back.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv,
            [In] ref uint pcFonts);

        [DllImport("gdi32.dll")]
        private static extern bool RemoveFontMemResourceEx(IntPtr h);

        private void DetailBtn_Click(object sender, EventArgs e)
        {
            LoadSmartHDD();
        }

        /// <summary>
        /// Builds one HDD per Win32_DiskDrive row, then enriches it from later queries. Each later
        /// row is matched to a drive by comparing strings, and rows that match no drive are
        /// ignored. Only ManagementException is caught here, and its message replaces the drive
        /// list text.
        /// </summary>
        private void LoadData()
        {
            try
            {

                // Insertion order here sets both the display order and which drive FirstOrDefault
                // picks when several match.
                var lstDrives = new List<HDD>();

                var driveQuery = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");

                foreach (ManagementObject drive in driveQuery.Get())
                {
                    var hdd = new HDD();
                    hdd.Model = drive["Model"].ToString().Trim();
                    hdd.Type = drive["InterfaceType"].ToString().Trim();
                    hdd.DeviceId = drive["DeviceID"].ToString().Trim();
                    hdd.InstanceName = drive["PNPDeviceID"].ToString().Trim();
                    lstDrives.Add(hdd);
                }
                driveQuery.Dispose();

                // Win32_PhysicalMedia rows are linked to drives by comparing Tag with DeviceID
                // case-insensitively, and a null SerialNumber becomes "None".
                var physicalMediaQuery = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                foreach (ManagementObject drive in physicalMediaQuery.Get())
                {
                    string tag = drive["Tag"].ToString().Trim();
                    var theHDD = lstDrives.FirstOrDefault(d => d.DeviceId.Equals(tag, StringComparison.InvariantCultureIgnoreCase));
                    if (theHDD != null)
                        theHDD.Serial = drive["SerialNumber"] == null ? "None" : drive["SerialNumber"].ToString().Trim();
                }
                physicalMediaQuery.Dispose();

                // The Win32_DiskDrive text is replaced before Get is called, so only the scope set
                // next and the queries assigned below run against root\wmi.
                var query = new ManagementObjectSearcher("Select * from Win32_DiskDrive");
                query.Scope = new ManagementScope("\\root\\wmi");

                query.Query = new ObjectQuery("Select * from MSStorageDriver_FailurePredictStatus");
                foreach (ManagementObject obj in query.Get())
                {
                    string instanceName = obj["InstanceName"].ToString().Trim();
                    // WMI instance names are matched by prefix against the drive's PNPDeviceID. A
                    // drive with no matching status row keeps IsOK at its default of false and is
                    // shown as BAD.
                    var theHDD = lstDrives.FirstOrDefault(d => instanceName.StartsWith(d.InstanceName, StringComparison.InvariantCultureIgnoreCase));
                    if (theHDD != null)
                        theHDD.IsOK = !(bool)obj.Properties["PredictFailure"].Value;
                }

                query.Query = new ObjectQuery("Select * from MSStorageDriver_FailurePredictData");
                foreach (ManagementObject obj in query.Get())
                {
                    string instanceName = obj["InstanceName"].ToString().Trim();
                    var theHDD = lstDrives.FirstOrDefault(d => instanceName.StartsWith(d.InstanceName, StringComparison.InvariantCultureIgnoreCase));
                    if (theHDD == null) continue;
                    // A flat byte array holding up to 30 records spaced 12 bytes apart, read
                    // starting at offset 2.
                    Byte[] bytedata = (Byte[])obj.Properties["VendorSpecific"].Value;

                    // Worked offsets: for i = 0 the id is byte 2, the flags byte 4, the current
                    // value 5, the worst value 6, and the data bytes 7 to 10. For i = 29 the data
                    // spans bytes 355 to 358, so the array needs at least 359 bytes to fill every
                    // slot.
                    for (int i = 0; i < 30; i++)
                    {
                        try
                        {
                            int id = bytedata[i * 12 + 2];
                            int statusflags = bytedata[i * 12 + 4];
                            // Only bit 0 of the flags byte is tested; a set bit marks the
                            // attribute as not OK.
                            bool failureImminent = (statusflags & 0x1) == 0x1;
                            int value = bytedata[i * 12 + 5];
                            int worst = bytedata[i * 12 + 6];
                            // Reads four bytes in machine byte order, which is little-endian on
                            // the usual Windows processors.
                            int atadata = BitConverter.ToInt32(bytedata, i * 12 + 7);

                            if (id != 0)
                            {
                                // An id with no entry in the Attributes dictionary throws
                                // KeyNotFoundException, and an array too short for slot i throws
                                // IndexOutOfRangeException. The catch below turns either into
                                // skipping that slot only.
                                var hddInfo = theHDD.Attributes[id];
                                hddInfo.Current = value;
                                hddInfo.Worst = worst;
                                hddInfo.Data = atadata;
                                hddInfo.IsOK = !failureImminent;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }

                // Uses the same record spacing as the data query, but takes the threshold from the
                // byte right after the id, at offset i * 12 + 3.
                query.Query = new ObjectQuery("Select * from MSStorageDriver_FailurePredictThresholds");
                foreach (ManagementObject obj in query.Get())
                {
                    string instanceName = obj["InstanceName"].ToString().Trim();
                    var theHDD = lstDrives.FirstOrDefault(d => instanceName.StartsWith(d.InstanceName, StringComparison.InvariantCultureIgnoreCase));
                    if (theHDD == null) continue;

                    Byte[] bytedata = (Byte[])obj.Properties["VendorSpecific"].Value;

                    for (int i = 0; i < 30; i++)
                    {
                        try
                        {
                            int id = bytedata[i * 12 + 2];
                            int thres = bytedata[i * 12 + 3];
                            if (id != 0)
                            {
                                var hddInfo = theHDD.Attributes[id];
                                hddInfo.Threshold = thres;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }


                query.Dispose();

                // Numbering advances only for drives that are shown. For drives of type SATA, USB
                // and SCSI in that order, the labels are 1 and 2.
                int index = 1;
                foreach (HDD hdd in lstDrives)
                {
                    // The comparison is exact and case-sensitive against the trimmed
                    // InterfaceType.
                    if (hdd.Type != "USB")
                    {
                        rtxtDriveModels.Text += (index.ToString() + ". " + hdd.Model + ": ");
                        // Each drive adds exactly one line to both boxes, so line n of the model
                        // column lines up with line n of the status column.
                        rtxtIsOk.Text += ((hdd.IsOK) ? "OK" : "BAD");
                        rtxtDriveModels.Text += Environment.NewLine;
                        rtxtIsOk.Text += Environment.NewLine;
                        index++;
                    }
                }
            }
            catch (ManagementException ex)
            {
                // Assignment rather than append, so any lines written before the exception are
                // replaced by the error text.
                rtxtDriveModels.Text = "Error: " + ex.Message;
            }
        }

        /// <summary>
        /// If the executable exists, it is started and waited on. Otherwise, or on any exception
        /// from starting it, a message box reports the problem. The Process is disposed on both
        /// paths.
        /// </summary>
        private void LoadSmartHDD()
        {
            Process process = new Process();
            try
            {
                // The file is looked up in the program's folder, whatever the working directory.
                if (File.Exists(SmartHDDName))
                {
                    process.StartInfo.FileName = SmartHDDName;
                    process.EnableRaisingEvents = true;
                    process.Start();
                    // WaitForExit blocks the UI thread, so this window does not repaint or respond
                    // until the external program closes.
                    process.WaitForExit();
                    process.Close();
                }
                else
                {
                    MessageBox.Show("Smart HDD cannot be found. Please contact the " + companyName + " team.", productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occurred: " + ex.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                process.Dispose();
                return;
            }
            process.Dispose();
        }

        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;

        [DllImportAttribute("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        private static extern bool ReleaseCapture();
        /// <summary>
        /// Handles presses on the form, the header label and both text boxes. A left press lets the
        /// borderless window be dragged, and every press moves focus to the Close button.
        /// </summary>
        private void Smart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Capture is released so the following message is not routed back to the control
                // under the mouse.
                ReleaseCapture();
                // Sending a non-client button-down with HTCAPTION makes Windows treat the press as
                // one on a title bar, so its own drag-move loop moves the form.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
            CloseBtn.Focus();
        }

        /// <summary>
        /// The fonts are released only after base.Dispose has disposed the controls that use them.
        /// The collection goes next, then the GDI registration, and the buffer that both read is
        /// freed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing)
            {
                customFont.Dispose();
                headerFont.Dispose();
                custom2Font.Dispose();
                fonts.Dispose();
                RemoveFontMemResourceEx(fontHandle);
                Marshal.FreeCoTaskMem(data);
                // Cleared after freeing so the pointer field no longer refers to released memory.
                data = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Lays out a 525 by 248 window with no border. The minimum and maximum sizes are both set
        /// to that size, so it cannot be resized. Enter and Esc both map to Close through
        /// AcceptButton and CancelButton. Both buttons carry DialogResult.Cancel, so when the form
        /// is shown modally, clicking either one closes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.CloseBtn = new System.Windows.Forms.Button();
            this.rtxtDriveModels = new System.Windows.Forms.RichTextBox();
            this.labelSmart = new System.Windows.Forms.Label();
            this.DetailBtn = new System.Windows.Forms.Button();
            this.rtxtIsOk = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // CloseBtn
            // 
            this.CloseBtn.BackColor = System.Drawing.Color.FromArgb(153, 51, 51);
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(153, 51, 51);
            this.CloseBtn.FlatAppearance.BorderSize = 0;
            this.CloseBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(117, 39, 39);
            this.CloseBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(117, 39, 39);
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.CloseBtn.ForeColor = System.Drawing.Color.White;
            this.CloseBtn.Location = new System.Drawing.Point(424, 208);
            this.CloseBtn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(88, 27);
            this.CloseBtn.TabIndex = 1;
            this.CloseBtn.Text = "&Close";
            this.CloseBtn.UseVisualStyleBackColor = false;
            // 
            // rtxtDriveModels
            // 
            this.rtxtDriveModels.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.rtxtDriveModels.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtDriveModels.Cursor = System.Windows.Forms.Cursors.Default;
            this.rtxtDriveModels.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.rtxtDriveModels.ForeColor = System.Drawing.Color.White;
            this.rtxtDriveModels.Location = new System.Drawing.Point(14, 54);
            this.rtxtDriveModels.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rtxtDriveModels.Name = "rtxtDriveModels";
            this.rtxtDriveModels.ReadOnly = true;
            this.rtxtDriveModels.Size = new System.Drawing.Size(357, 141);
            this.rtxtDriveModels.TabIndex = 2;
            this.rtxtDriveModels.TabStop = false;
            this.rtxtDriveModels.Text = "";
            this.rtxtDriveModels.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Smart_MouseDown);
            // 
            // labelSmart
            // 
            this.labelSmart.AutoSize = true;
            this.labelSmart.BackColor = System.Drawing.Color.Transparent;
            this.labelSmart.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.labelSmart.ForeColor = System.Drawing.Color.White;
            this.labelSmart.Location = new System.Drawing.Point(9, 13);
            this.labelSmart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSmart.Name = "labelSmart";
            this.labelSmart.Size = new System.Drawing.Size(173, 24);
            this.labelSmart.TabIndex = 2;
            this.labelSmart.Text = "S.M.A.R.T. Status";
            this.labelSmart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Smart_MouseDown);
            // 
            // DetailBtn
            // 
            this.DetailBtn.BackColor = System.Drawing.Color.FromArgb(153, 51, 51);
            this.DetailBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DetailBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(153, 51, 51);
            this.DetailBtn.FlatAppearance.BorderSize = 0;
            this.DetailBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(117, 39, 39);
            this.DetailBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(117, 39, 39);
            this.DetailBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DetailBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.DetailBtn.ForeColor = System.Drawing.Color.White;
            this.DetailBtn.Location = new System.Drawing.Point(329, 208);
            this.DetailBtn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.DetailBtn.Name = "DetailBtn";
            this.DetailBtn.Size = new System.Drawing.Size(88, 27);
            this.DetailBtn.TabIndex = 0;
            this.DetailBtn.Text = "&Details";
            this.DetailBtn.UseVisualStyleBackColor = false;
            this.DetailBtn.Click += new System.EventHandler(this.DetailBtn_Click);
            // 
            // rtxtIsOk
            // 
            this.rtxtIsOk.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.rtxtIsOk.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtIsOk.Cursor = System.Windows.Forms.Cursors.Default;
            this.rtxtIsOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.rtxtIsOk.ForeColor = System.Drawing.Color.White;
            this.rtxtIsOk.Location = new System.Drawing.Point(378, 54);
            this.rtxtIsOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rtxtIsOk.Name = "rtxtIsOk";
            this.rtxtIsOk.ReadOnly = true;
            this.rtxtIsOk.Size = new System.Drawing.Size(133, 141);
            this.rtxtIsOk.TabIndex = 3;
            this.rtxtIsOk.TabStop = false;
            this.rtxtIsOk.Text = "";
            this.rtxtIsOk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Smart_MouseDown);
            // 
            // Smart
            // 
            this.AcceptButton = this.CloseBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.BackgroundImage = Properties.Resources.smartbg_dark;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.CloseBtn;
            this.ClientSize = new System.Drawing.Size(525, 248);
            this.Controls.Add(this.rtxtIsOk);
            this.Controls.Add(this.DetailBtn);
            this.Controls.Add(this.labelSmart);
            this.Controls.Add(this.rtxtDriveModels);
            this.Controls.Add(this.CloseBtn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(525, 248);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(525, 248);
            this.Name = "Smart";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Smart_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// One physical disk as read from WMI. Each instance gets its own Attributes dictionary and its
    /// own SmartHDD objects, because the property initializer runs once per construction.
    /// </summary>
    public class HDD
    {
        public int Index { get; set; }
        public string DeviceId { get; set; }
        public string InstanceName { get; set; }
        public bool IsOK { get; set; }
        public string Model { get; set; }
        public string Type { get; set; }
        public string Serial { get; set; }

        /// <summary>
        /// Keys are the attribute ids read from the data and threshold arrays. LoadData only writes
        /// into entries that already exist and never adds keys, so ids missing from this table are
        /// skipped.
        /// </summary>
        public Dictionary<int, SmartHDD> Attributes { get; set; } = new Dictionary<int, SmartHDD>() {
            {0, new SmartHDD("Invalid")},
            {1, new SmartHDD("Read Error Rate")},
            {2, new SmartHDD("Throughput Performance")},
            {3, new SmartHDD("Spin-Up Time")},
            {4, new SmartHDD("Start/Stop Count")},
            {5, new SmartHDD("Reallocated Sectors Count")},
            {6, new SmartHDD("Read Channel Margin")},
            {7, new SmartHDD("Seek error rate")},
            {8, new SmartHDD("Seek time performance")},
            {9, new SmartHDD("Power-on hours count")},
            {10, new SmartHDD("Spinup retry count")},
            {11, new SmartHDD("Calibration retry count")},
            {12, new SmartHDD("Power cycle count")},
            {13, new SmartHDD("Soft read error rate")},
            {22, new SmartHDD("Current Helium Level (HGST He8 only!)")},
            {170, new SmartHDD("Available Reserved Space (Intel SSD)")},
            {171, new SmartHDD("Program Fail Count (Kingston SSD)")},
            {172, new SmartHDD("Erase Fail Count (Kingston SSD)")},
            {173, new SmartHDD("Wear Leveling Count (SSD)")},
            {174, new SmartHDD("Unexpected power loss count (SSD)")},
            {175, new SmartHDD("Power Loss Protection Failure")},
            {176, new SmartHDD("Erase Fail Count (chip)")},
            {177, new SmartHDD("Wear Range Delta (SSD)")},
            {179, new SmartHDD("Used Reserved Block Count (Samsung)")},
            {180, new SmartHDD("Unused Reserved Block Count (HP)")},
            {181, new SmartHDD("Program Fail Count Total / Non-4K Aligned Access Count")},
            {182, new SmartHDD("Erase Fail Count (Samsung)")},
            {183, new SmartHDD("SATA Downshift Error Count / Runtime Bad Block (Western Digital, Samsung or Seagate)")},
            {184, new SmartHDD("End-to-End error / IOEDC (HP)")},
            {185, new SmartHDD("Head Stability (Western Digital)")},
            {186, new SmartHDD("Induced Op-Vibration Detection (Western Digital)")},
            {187, new SmartHDD("Reported Uncorrectable Errors (Hardware ECC)")},
            {188, new SmartHDD("Command Timeout")},
            {189, new SmartHDD("High Fly Writes (Seagate, Western Digital)")},
            {190, new SmartHDD("Airflow Temperature (WDC) / Airflow Temperature Celsius (HP) / Temperature diff. from 100")},
            {191, new SmartHDD("G-sense error rate")},
            {192, new SmartHDD("Power-off retract count / Emergency Retract Cycle Count (Fujitsu) / Unsafe Shutdown Count")},
            {193, new SmartHDD("Load Cycle Count / Load/Unload cycle count (Fujitsu)")},
            {194, new SmartHDD("HDD temperature")},
            {195, new SmartHDD("Hardware ECC recovered")},
            {196, new SmartHDD("Reallocation count")},
            {197, new SmartHDD("Current pending sector count")},
            {198, new SmartHDD("Offline scan uncorrectable count")},
            {199, new SmartHDD("UDMA CRC error rate")},
            {200, new SmartHDD("Multi-Zone Error Rate / Write error rate (Fujitsu)")},
            {201, new SmartHDD("Soft read error rate / TA Counter Detected")},
            {202, new SmartHDD("Data Address Mark errors / TA Counter Increased")},
            {203, new SmartHDD("Run out cancel")},
            {204, new SmartHDD("Soft ECC correction")},
            {205, new SmartHDD("Thermal asperity rate (TAR)")},
            {206, new SmartHDD("Flying height")},
            {207, new SmartHDD("Spin high current")},
            {208, new SmartHDD("Spin buzz")},
            {209, new SmartHDD("Offline seek performance")},
            {210, new SmartHDD("Vibration During Write (Maxtor)")},
            {211, new SmartHDD("Vibration During Write")},
            {212, new SmartHDD("Shock During Write")},
            {220, new SmartHDD("Disk shift")},
            {221, new SmartHDD("G-sense error rate")},
            {222, new SmartHDD("Loaded hours")},
            {223, new SmartHDD("Load/unload retry count")},
            {224, new SmartHDD("Load friction")},
            {225, new SmartHDD("Load/Unload cycle count")},
            {226, new SmartHDD("Load-in time")},
            {227, new SmartHDD("Torque amplification count")},
            {228, new SmartHDD("Power-off retract cycle")},
            {230, new SmartHDD("GMR head amplitude / Drive Life Protection Status")},
            {231, new SmartHDD("Temperature (HDD) / Life Left (SSD)")},
            {232, new SmartHDD("Endurance Remaining (HDD) / Available Reserved Space (Intel SSD)")},
            {233, new SmartHDD("Power-On Hours (HDD) / Media Wearout Indicator (Intel SSD)")},
            {234, new SmartHDD("Average erase count AND Maximum Erase Count")},
            {235, new SmartHDD("Good Block Count AND System (Free) Block Count")},
            {240, new SmartHDD("Head Flying Hours / Transfer Error Rate (Fujitsu)")},
            {241, new SmartHDD("Total LBAs Written")},
            {242, new SmartHDD("Total LBAs Read")},
            {243, new SmartHDD("Total LBAs Written Expanded")},
            {244, new SmartHDD("Total LBAs Read Expanded")},
            {249, new SmartHDD("NAND Writes (1GiB)")},
            {250, new SmartHDD("Read Error Retry Rate")},
            {251, new SmartHDD("Minimum Spares Remaining")},
            {252, new SmartHDD("Newly Added Bad Flash Block")},
            {254, new SmartHDD("Free Fall Protection")}
        };
    }

    /// <summary>
    /// Values for one attribute id of one drive: a display name plus the numbers copied in by
    /// LoadData.
    /// </summary>
    public class SmartHDD
    {
        /// <summary>
        /// Reports false only when current, worst, threshold and data are all zero. The name and
        /// IsOK are not considered.
        /// </summary>
        public bool HasData
        {
            get
            {
                if (this.Current == 0 && this.Worst == 0 && this.Threshold == 0 && this.Data == 0)
                {
                    return false;
                }
                return true;
            }
        }

        public string Attribute { get; set; }

        public int Current { get; set; }

        public int Worst { get; set; }

        public int Threshold { get; set; }

        public int Data { get; set; }

        /// <summary>
        /// Starts false and becomes true only when a data record for this id arrives with flag bit
        /// 0 clear.
        /// </summary>
        public bool IsOK { get; set; }

        public SmartHDD()
        {

        }

        public SmartHDD(string attributeName)
        {
            this.Attribute = attributeName;
        }
    }
}
