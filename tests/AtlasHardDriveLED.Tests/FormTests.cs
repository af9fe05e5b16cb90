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
        /// <summary>
        /// Mono shares one cache of a key's values among the handles opened on it only while one of
        /// them stays open, so the tests keep theirs open, as the windows do.
        /// </summary>
        private static readonly RegistryKey Run = Registry.CurrentUser.CreateSubKey(RunKey);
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

        protected static object RunValue
        {
            get { return Run.GetValue(AppName); }
        }

        protected static void SetRunValue(string path)
        {
            if (path == null)
                Run.DeleteValue(AppName, false);
            else
                Run.SetValue(AppName, path);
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
