/*
 * Drives the Setting window as a user would: each test opens it with Open, ticks check boxes,
 * picks combo box items with Choose and clicks its buttons, then checks the controls, the stored
 * settings and the Run value under the current user's Run key. After a window closes, the tests
 * call Reload so that they see the values the window saved, not values only set in memory. The
 * drive lists come from the WMI stub's repository, and one test swaps that repository while the
 * window is open. Each test relies on FormTests to restore the default settings, the Run value and
 * the sample repository around it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AtlasHardDriveLED.Tests
{
    public class SettingTests : FormTests
    {
        /// <summary>
        /// The White and Light themes show LightText as the window background and DarkText as text.
        /// The Dark theme uses LightText for text, as the AssertTheme calls below expect.
        /// </summary>
        private static readonly Color DarkText = Color.FromArgb(27, 27, 29);
        private static readonly Color LightText = Color.FromArgb(249, 249, 249);

        /// <summary>
        /// Setting SelectedItem in code does not raise SelectionChangeCommitted, which WinForms
        /// raises only on a user's pick. So the protected OnSelectionChangeCommitted is invoked to
        /// run the window's handler.
        /// </summary>
        private static void Choose(Form form, string comboBox, string item)
        {
            var box = Find<ComboBox>(form, comboBox);
            box.SelectedItem = item;
            Raise(box, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        /// <summary>
        /// The background is taken from the top-left pixel of BackgroundImage, so the theme must be
        /// painted into a Bitmap; the cast fails otherwise.
        /// </summary>
        private static void AssertTheme(Form form, Color background, Color text)
        {
            Assert.Equal(background.ToArgb(), ((Bitmap)form.BackgroundImage).GetPixel(0, 0).ToArgb());
            foreach (string name in new[] { "labelSetting", "ChkStartup", "browserWarnChk" })
                Assert.Equal(text.ToArgb(), form.Controls[name].ForeColor.ToArgb());
        }

        /// <summary>
        /// No Run value exists, so ChkStartup is expected unchecked even though the other saved
        /// settings show.
        /// </summary>
        [Fact]
        public void OpenShowsTheSavedSettings()
        {
            Properties.Settings.Default.theme = "White";
            Properties.Settings.Default.boolAutoUpdate = true;
            Properties.Settings.Default.allowMultiple = true;
            Properties.Settings.Default.driveSelect = "1 D:";
            using (Setting form = Open<Setting>())
            {
                AssertTheme(form, LightText, DarkText);
                Assert.False(Find<CheckBox>(form, "ChkStartup").Checked);
                Assert.True(Find<CheckBox>(form, "ChkAutoUpdate").Checked);
                Assert.True(Find<CheckBox>(form, "instancesChkBox").Checked);
                Assert.Equal("Allow multiple instances of " + AppName, form.Controls["instancesChkBox"].Text);
                var drives = Find<ComboBox>(form, "DriveSelect");
                // The list is expected in the order the sample repository gives the disk
                // instances' Name values.
                Assert.Equal(new object[] { "0 C:", "1 D:", "_Total" }, drives.Items.Cast<object>());
                Assert.Equal("1 D:", drives.SelectedItem);
                Assert.Equal("Noto Mono", drives.Font.FontFamily.Name);
            }
        }

        /// <summary>
        /// Whatever boolStartUp holds, the window's check box and the saved setting follow the Run
        /// value. Both are saved on opening, without Done.
        /// </summary>
        [Fact]
        public void OpenBringsLoadOnStartupInLineWithTheRunValue()
        {
            Properties.Settings.Default.boolStartUp = true;
            using (Setting form = Open<Setting>())
                Assert.False(Find<CheckBox>(form, "ChkStartup").Checked);
            // Reload drops the in-memory value, so the assertion proves the window saved false
            // rather than only set it.
            Properties.Settings.Default.Reload();
            Assert.False(Properties.Settings.Default.boolStartUp);

            SetRunValue(Application.ExecutablePath);
            using (Setting form = Open<Setting>())
                Assert.True(Find<CheckBox>(form, "ChkStartup").Checked);
            Properties.Settings.Default.Reload();
            Assert.True(Properties.Settings.Default.boolStartUp);
        }

        [Fact]
        public void DoneSavesTheChangesAndOpenShowsThemAgain()
        {
            using (Setting form = Open<Setting>())
            {
                Find<CheckBox>(form, "ChkStartup").Checked = true;
                Find<CheckBox>(form, "ChkAutoUpdate").Checked = true;
                Find<CheckBox>(form, "instancesChkBox").Checked = true;
                Choose(form, "ThemeSelect", "Light");
                Choose(form, "DriveSelect", "0 C:");
                // BtnClose is the Done button: it writes the Run value and saves every setting.
                Find<Button>(form, "BtnClose").PerformClick();
            }
            Assert.Equal(Application.ExecutablePath, RunValue);
            Properties.Settings.Default.Reload();
            Assert.True(Properties.Settings.Default.boolStartUp);
            Assert.True(Properties.Settings.Default.boolAutoUpdate);
            Assert.True(Properties.Settings.Default.allowMultiple);
            Assert.Equal("Light", Properties.Settings.Default.theme);
            Assert.Equal("0 C:", Properties.Settings.Default.driveSelect);

            using (Setting form = Open<Setting>())
            {
                AssertTheme(form, LightText, DarkText);
                Assert.True(Find<CheckBox>(form, "ChkAutoUpdate").Checked);
                Assert.True(Find<CheckBox>(form, "instancesChkBox").Checked);
                Assert.Equal("Light", Find<ComboBox>(form, "ThemeSelect").SelectedItem);
                Assert.Equal("0 C:", Find<ComboBox>(form, "DriveSelect").SelectedItem);
                Find<CheckBox>(form, "ChkStartup").Checked = false;
                Find<Button>(form, "BtnClose").PerformClick();
            }
            // Unticking load on startup and pressing Done deletes the Run value rather than
            // emptying it.
            Assert.Null(RunValue);
            Assert.False(Properties.Settings.Default.boolStartUp);
        }

        [Fact]
        public void ChoosingAThemeRestylesTheWindowAtOnce()
        {
            using (Setting form = Open<Setting>())
            {
                Choose(form, "ThemeSelect", "Light");
                AssertTheme(form, LightText, DarkText);
                // labelTheme is checked apart because its colour differs from the other labels
                // under Dark: grey 120,120,120 instead of LightText.
                Assert.Equal(DarkText.ToArgb(), form.Controls["labelTheme"].ForeColor.ToArgb());
                Choose(form, "ThemeSelect", "Dark");
                AssertTheme(form, Color.FromArgb(11, 11, 11), LightText);
                Assert.Equal(Color.FromArgb(120, 120, 120).ToArgb(), form.Controls["labelTheme"].ForeColor.ToArgb());
            }
        }

        /// <summary>
        /// Reset to default deletes the Run value and saves boolStartUp false at once. The theme
        /// still reads Light in memory until Done, after which the stored defaults are Dark and
        /// _Total.
        /// </summary>
        [Fact]
        public void ResetToDefaultRemovesTheRunValueAtOnceAndSavesThemeAndDriveOnDone()
        {
            Properties.Settings.Default.boolStartUp = true;
            Properties.Settings.Default.theme = "Light";
            Properties.Settings.Default.driveSelect = "1 D:";
            SetRunValue(Application.ExecutablePath);
            using (Setting form = Open<Setting>())
            {
                Find<Button>(form, "BtnDefault").PerformClick();
                Assert.Null(RunValue);
                Assert.False(Properties.Settings.Default.boolStartUp);
                Assert.False(Find<CheckBox>(form, "ChkStartup").Checked);
                Assert.Equal("Light", Properties.Settings.Default.theme);
                Find<Button>(form, "BtnClose").PerformClick();
            }
            Properties.Settings.Default.Reload();
            Assert.False(Properties.Settings.Default.boolStartUp);
            Assert.Equal("Dark", Properties.Settings.Default.theme);
            Assert.Equal("_Total", Properties.Settings.Default.driveSelect);
        }

        /// <summary>
        /// The repository is switched only after the window has listed the sample drives. The stub
        /// reads WMI_REPOSITORY on every query, so Refresh sees the new file. The new list has 0 C:
        /// once, and 1 D: and _Total are gone, so the list is replaced, not appended.
        /// </summary>
        [Fact]
        public void RefreshListsTheDrivesAgainWithoutDuplicates()
        {
            using (Setting form = Open<Setting>())
            {
                string repository = TemporaryFolder();
                Directory.CreateDirectory(Path.Combine(repository, "root"));
                File.WriteAllText(Path.Combine(repository, "root", "cimv2.ini"),
                    "[Win32_PerfFormattedData_PerfDisk_PhysicalDisk]\nName=0 C:\n[Win32_PerfFormattedData_PerfDisk_PhysicalDisk]\nName=2 E:\n");
                Environment.SetEnvironmentVariable("WMI_REPOSITORY", repository);
                Find<Button>(form, "BtnRefresh").PerformClick();
                Assert.Equal(new object[] { "0 C:", "2 E:" }, Find<ComboBox>(form, "DriveSelect").Items.Cast<object>());
            }
        }

        /// <summary>
        /// The test has no assertions: it passes only if neither window's left-press handler
        /// throws.
        /// </summary>
        [Fact]
        public void ALeftPressOnEitherWindowStartsADrag()
        {
            var press = new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0);
            using (Setting form = Open<Setting>())
                Raise(form, "OnMouseDown", press);
            using (Smart form = Open<Smart>())
                Raise(form, "OnMouseDown", press);
        }
    }
}
