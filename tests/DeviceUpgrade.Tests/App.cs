using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZENNEVAN.CS.Tools.DeviceUpgrade;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Windows;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeviceUpgrade.Tests
{
    /// <summary>
    /// Starts the program once for the whole run, as Program.Main does it (with Language 1033 in
    /// the installer's registry key and the SDK stand-in on a devices file of the tests), and
    /// drives its windows on their UI thread.
    /// </summary>
    public static class App
    {
        const string LanguageKey = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\DeviceUpgradeTool";
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static readonly MainWindow Main;
        public static readonly FrmLoad Splash;
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "DeviceUpgradeTests");

        static App()
        {
            Directory.CreateDirectory(Dir);
            // ip mac sn type softver activated password dtsport httpport
            File.WriteAllLines(Path.Combine(Dir, "devices.txt"), new[] {
                "127.0.0.9 00:00:00:00:00:09 SN09 AL-IPC V1 1 admin12345 27778 80",
                "127.0.0.10 00:00:00:00:00:10 SN10 AL-IPC V1 1 admin12345 27778 80",
                "127.0.0.21 00:00:00:00:00:21 SN21 AL-IPC V1 1 admin12345 27778 80",
                "127.0.0.30 00:00:00:00:00:30 SN30 AL-IPC V1 1 admin12345 27778 80",
                "127.0.0.40 00:00:00:00:00:40 SN40 AL-NVR V1 0 - 27778 80",
                "127.0.0.41 00:00:00:00:00:41 SN41 AL-NVR V1 1 admin12345 27778 80",
                "127.0.0.42 00:00:00:00:00:42 SN42 AL-NVR V1 1 admin12345 27778 80" });
            Environment.SetEnvironmentVariable("NETMANAGER_DEVICES", Path.Combine(Dir, "devices.txt"));
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(LanguageKey))
                key.SetValue("Language", "1033");

            Thread ui = new Thread(() => typeof(WindowFactory).Assembly.GetType("ZENNEVAN.CS.Tools.DeviceUpgrade.Program")
                .GetMethod("Main", Any).Invoke(null, new object[] { new string[0] }));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            WaitFor(() => typeof(WindowFactory).GetField("_mainWindow", Any).GetValue(null) is MainWindow m && m.IsHandleCreated);
            Main = (MainWindow)typeof(WindowFactory).GetField("_mainWindow", Any).GetValue(null);
            // The splash opens while the main window loads and closes by itself, unless the
            // domain asks to keep it for a test of its own.
            Splash = Form<FrmLoad>();
            if (AppDomain.CurrentDomain.GetData("KeepSplash") == null)
                WaitFor(() => !Ui(() => Application.OpenForms.OfType<FrmLoad>().Any()));
            Registry.LocalMachine.DeleteSubKeyTree(LanguageKey);
        }

        /// <summary>
        /// Runs a test in a new application domain, where App starts a program of its own. A
        /// failure there comes back as its text, since xunit's exceptions cannot cross domains.
        /// </summary>
        public static void InNewProgram(Action test, bool keepSplash = false)
        {
            AppDomain domain = AppDomain.CreateDomain("program", null, AppDomain.CurrentDomain.SetupInformation);
            domain.SetData("Test", test.Method);
            if (keepSplash) domain.SetData("KeepSplash", true);
            try
            {
                domain.DoCallBack(RunTest);
                string failure = (string)domain.GetData("Failure");
                Assert.True(failure == null, failure);
            }
            finally { AppDomain.Unload(domain); }
        }

        static void RunTest()
        {
            try { ((MethodInfo)AppDomain.CurrentDomain.GetData("Test")).Invoke(null, null); }
            catch (TargetInvocationException e) { AppDomain.CurrentDomain.SetData("Failure", e.InnerException.ToString()); }
        }

        /// <summary>Collects the exceptions that no code catches, on the UI thread or any other.</summary>
        public static List<Exception> Errors()
        {
            List<Exception> errors = new List<Exception>();
            AppDomain.CurrentDomain.UnhandledException += (s, e) => errors.Add((Exception)e.ExceptionObject);
            Ui(() => Application.ThreadException += (s, e) => errors.Add(e.Exception));
            return errors;
        }

        // Invoke would carry the test thread's culture along; the UI thread's own is used instead.
        public static void Ui(Action action) { Ui(() => { action(); return 0; }); }
        public static T Ui<T>(Func<T> func)
        {
            if (!Main.InvokeRequired) return func();
            using (ExecutionContext.SuppressFlow()) return (T)Main.Invoke(func);
        }
        /// <summary>Runs a call that opens a modal dialog, without waiting for it.</summary>
        public static void Post(Action action) { using (ExecutionContext.SuppressFlow()) Main.BeginInvoke(action); }

        public static void WaitFor(Func<bool> condition, int ms = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                Thread.Sleep(50);
            }
        }

        public static object Get(object obj, string name)
        {
            return obj.GetType().GetField(name, Any)?.GetValue(obj) ?? obj.GetType().BaseType.GetField(name, Any).GetValue(obj);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, Any | BindingFlags.DeclaredOnly, null, args.Select(a => a.GetType()).ToArray(), null)
                    ?? t.GetMethods(Any | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(obj, args);
            }
            throw new MissingMethodException(name);
        }

        public static void Click(object obj, string control) { Call(Get(obj, control), "OnClick", EventArgs.Empty); }

        /// <summary>Waits for an open form of type T and returns it.</summary>
        public static T Form<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault())) != null);
            return form;
        }

        /// <summary>The texts of the message boxes now open; they are closed.</summary>
        public static string[] TakeMessages()
        {
            return Ui(() =>
            {
                FrmMessage[] boxes = Application.OpenForms.OfType<FrmMessage>().ToArray();
                string[] texts = boxes.Select(b => ((Label)Get(b, "label_info")).Text).ToArray();
                foreach (FrmMessage b in boxes) b.Close();
                return texts;
            });
        }

        /// <summary>The content of the selected document tab.</summary>
        public static object ActiveContent()
        {
            object panel = Get(Main, "window_container");
            return Ui(() => panel.GetType().GetProperty("ActiveContent").GetValue(panel));
        }

        public static ALWindow Native { get { return (ALWindow)Main._NativeWindow; } }

        public static ListView List(ALWindow wnd) { return (ListView)Get(wnd, "listView_devices"); }

        public static ListViewItem Row(ALWindow wnd, string ipv4)
        {
            return Ui(() => List(wnd).Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[2].Text == ipv4));
        }

        public static string Cell(ALWindow wnd, string ipv4, int column)
        {
            return Ui(() => Row(wnd, ipv4)?.SubItems[column].Text);
        }

        /// <summary>Empties the page, then adds the devices at these addresses through FrmAddDevice.</summary>
        public static void AddDevices(ALWindow wnd, params string[] ips)
        {
            Ui(() => wnd.ClearDevice());
            foreach (string ip in ips)
            {
                Post(() => Click(wnd, "button_add"));
                FrmAddDevice frm = Form<FrmAddDevice>();
                Ui(() =>
                {
                    ((ZENNEVAN.CS.Window.Controls.IPCtrl)Get(frm, "ip_single")).IPv4 = ip;
                    ((Button)Get(frm, "button_single_add")).PerformClick();
                });
                WaitFor(() => Row(wnd, ip) != null, 5000);
            }
        }

        /// <summary>Fills the page's common settings.</summary>
        public static void Settings(ALWindow wnd, string file, string password)
        {
            Ui(() =>
            {
                ((TextBox)Get(wnd, "textBox_file")).Text = file;
                ((TextBox)Get(wnd, "textBox_user")).Text = "admin";
                ((TextBox)Get(wnd, "textBox_pswd")).Text = password;
                ((TextBox)Get(wnd, "textBox_port")).Text = "27778";
            });
        }

        public static string Firmware(string name, int size)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllBytes(path, new byte[size]);
            return path;
        }
    }
}
