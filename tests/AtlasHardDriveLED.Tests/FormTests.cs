using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AtlasHardDriveLED.Tests
{
    /// <summary>
    /// Each test starts from the default settings, no Run value and the sample WMI repository of
    /// stubs/wmi, and leaves them so.
    /// </summary>
    public abstract class FormTests : IDisposable
    {
        private const string RunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        /// <summary>
        /// The product and company name that the windows show: the assembly's name.
        /// </summary>
        protected const string AppName = "AtlasHardDriveLED";
        private static readonly string SampleRepository = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wmi");
        private readonly string workingDirectory = Environment.CurrentDirectory;

        protected FormTests()
        {
            Reset();
        }

        public void Dispose()
        {
            Reset();
            Environment.CurrentDirectory = workingDirectory;
        }

        private static void Reset()
        {
            Properties.Settings.Default.Reset();
            SetRunValue(null);
            Environment.SetEnvironmentVariable("WMI_REPOSITORY", SampleRepository);
        }

        /// <summary>
        /// Read through a read-only handle: Mono takes every writable handle on a key for the same
        /// one, so closing the tests' writable handle would close the open window's, and the other
        /// way round. Set only while no window is open.
        /// </summary>
        protected static object RunValue
        {
            get
            {
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey))
                    return run.GetValue(AppName);
            }
        }

        protected static void SetRunValue(string path)
        {
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                if (path == null)
                    run.DeleteValue(AppName, false);
                else
                    run.SetValue(AppName, path);
            }
        }

        protected static string TemporaryFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Opens a window as the program does, which runs its Load handler.
        /// </summary>
        protected static T Open<T>() where T : Form, new()
        {
            var form = new T();
            form.Show();
            return form;
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls[name];
        }

        /// <summary>
        /// Raises a protected event method of a control, as the user's action does.
        /// </summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }
    }
}
