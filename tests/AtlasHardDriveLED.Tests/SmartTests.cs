/*
 * Opens the S.M.A.R.T. window against the sample repository, or against an empty folder, and
 * checks the drive models, the status column, the theme colour and the error text. The Details
 * tests put a shell script, or nothing, in place of the AtlasSmartHDD.exe built beside the test
 * binaries. They click Details from a temporary working directory, and a UI timer captures and
 * closes any message box that would otherwise block the click.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AtlasHardDriveLED.Tests
{
    public class SmartTests : FormTests
    {
        [Fact]
        public void ListsTheInternalDrivesWithTheirStatus()
        {
            Properties.Settings.Default.theme = "Light";
            using (Smart form = Open<Smart>())
            {
                var models = Find<RichTextBox>(form, "rtxtDriveModels");
                // Each model is numbered from 1 and ends in ": ". Its status sits on the same line
                // of the separate rtxtIsOk box.
                Assert.Equal("1. Sample SSD 512GB: \n2. Sample HDD 2TB: \n", models.Text);
                Assert.Equal("OK\nBAD\n", form.Controls["rtxtIsOk"].Text);
                Assert.Equal(Color.FromArgb(249, 249, 249).ToArgb(), models.BackColor.ToArgb());
                Assert.Equal("Noto Mono", models.Font.FontFamily.Name);
            }
        }

        [Fact]
        public void ShowsTheErrorWhenWmiFails()
        {
            // An empty folder has no root/cimv2.ini, so the stub throws "Invalid namespace", which
            // the window shows after "Error: ".
            Environment.SetEnvironmentVariable("WMI_REPOSITORY", TemporaryFolder());
            using (Smart form = Open<Smart>())
                Assert.Equal("Error: Invalid namespace", form.Controls["rtxtDriveModels"].Text);
        }

        [Fact]
        public void DetailsRunsSmartHddBesideTheProgramAndWaitsForIt()
        {
            // The script sleeps a second, then creates "ran" in the temporary working directory.
            // Finding the file right after the click shows that the window waited for the process,
            // and a null message means no box was shown.
            Assert.Null(ClickDetails("#!/bin/sh\nsleep 1\ntouch ran\n"));
            Assert.True(File.Exists("ran"));
        }

        [Fact]
        public void DetailsWithoutSmartHddSaysItCannotBeFound()
        {
            Assert.Equal("Smart HDD cannot be found. Please contact the " + AppName + " team.", ClickDetails(null));
        }

        /// <summary>
        /// Clicks Details from another working directory, with the given script, or nothing, in
        /// place of the AtlasSmartHDD.exe built beside the program, and returns the message shown.
        /// </summary>
        private static string ClickDetails(string script)
        {
            string smartHdd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AtlasSmartHDD.exe");
            Environment.CurrentDirectory = TemporaryFolder();
            File.Move(smartHdd, "built.exe");
            string message = null;
            // This Forms timer ticks on the UI thread's message loop, which keeps running under a
            // modal message box. It finds Mono's message box form by reflection, reads its text
            // field and closes it.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Close();
            };
            try
            {
                if (script != null)
                {
                    File.WriteAllText(smartHdd, script);
                    // The script must be marked executable before it can be started as a process.
                    Process.Start("chmod", "+x \"" + smartHdd + "\"").WaitForExit();
                }
                timer.Start();
                using (Smart form = Open<Smart>())
                    Find<Button>(form, "DetailBtn").PerformClick();
            }
            finally
            {
                timer.Dispose();
                File.Delete(smartHdd);
                File.Move("built.exe", smartHdd);
            }
            return message;
        }
    }
}
