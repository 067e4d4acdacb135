using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace M6Configurator.Tests
{
    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<Device> { }

    /// <summary>
    /// The configurator's Form1 on a UI thread of its own, with DataReceived raised the launcher's
    /// way, and the device stand-in behind socat: Port holds a card, EmptyPort has none.
    /// Test bodies run on the UI thread through Run and use the helpers below.
    /// </summary>
    public sealed class Device : IDisposable
    {
        public const string Version = "2.7", Serial = "12345", CpuId = "A1B2C3D4";
        public const string Uid = "04A1B2C3D4E5F6", Atq = "0044", Sak = "08";
        public readonly string Port, EmptyPort;
        public Form1 Form;
        readonly Process[] devices;
        readonly BlockingCollection<Action> jobs = new BlockingCollection<Action>();

        public Device()
        {
            string dir = Path.Combine(Path.GetTempPath(), "m6-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Port = Path.Combine(dir, "ttyM6");
            EmptyPort = Path.Combine(dir, "ttyM6empty");
            string identity = "--version " + Version + " --sn " + Serial + " --cpuid " + CpuId;
            devices = new[] {
                StartDevice(Port, identity + " --uid " + Uid + " --atq " + Atq + " --sak " + Sak),
                StartDevice(EmptyPort, identity) };
            DataReceivedPump.Start();
            Thread ui = new Thread(Loop) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Run(() => { Form = new Form1(new string[0]); Form.Show(); });
        }

        static Process StartDevice(string link, string options)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "M6Device.exe");
            ProcessStartInfo start = new ProcessStartInfo("socat",
                "PTY,link=" + link + ",raw,echo=0 \"EXEC:mono " + exe + " " + options + "\"") { UseShellExecute = false };
            start.EnvironmentVariables.Remove("LD_PRELOAD");
            Process socat = Process.Start(start);
            for (int i = 0; i < 500 && !File.Exists(link); i++) Thread.Sleep(10);
            return socat;
        }

        void Loop()
        {
            Application.EnableVisualStyles();
            while (true)
            {
                if (jobs.TryTake(out Action job, 10)) job();
                Application.DoEvents();
            }
        }

        public void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            jobs.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            if (!done.Wait(120000)) throw new TimeoutException("the UI thread did not finish the test body");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public T Get<T>(string name) => Form.Get<T>(name);

        public string Text(string name) => Get<Control>(name).Text;

        /// <summary>Shows the button's tab page, as a user would, and clicks it.</summary>
        public void Click(string name)
        {
            Button button = Get<Button>(name);
            Control page = button.Parent;
            while (!(page is TabPage)) page = page.Parent;
            Get<TabControl>("tabControl1").SelectedTab = (TabPage)page;
            button.PerformClick();
        }

        public void Select(string name, int index) => Get<ComboBox>(name).SelectedIndex = index;

        /// <summary>Pumps the UI thread until actual shows expected, or five seconds pass.</summary>
        public static void WaitFor(string expected, Func<string> actual)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (actual() != expected && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Equal(expected, actual());
        }

        /// <summary>Pumps the UI thread long enough for any reply to have come back.</summary>
        public static void Settle()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 700) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public void Open(string port)
        {
            if (Get<System.IO.Ports.SerialPort>("serialPort1").IsOpen) Click("btnCOM");
            Get<ComboBox>("cbxCOM").Text = port;
            Click("btnCOM");
            Assert.Equal("ЗАКРЫТЬ", Text("btnCOM"));
        }

        /// <summary>Opens the port in that mode and shows the device's pages, as update does.</summary>
        public void Connect(int mode = -1, string port = null)
        {
            if (mode >= 0) Select("cbxM6Config", mode);
            Open(port ?? Port);
            Click("btnCOMUpdate");
            WaitFor("ВЕРСИЯ ПРОШИВКИ: " + Version, () => Text("lbM6Info"));
        }

        /// <summary>
        /// Runs act while a timer answers the first dialog that it opens (a message box, or a file
        /// dialog) with answer; returns that dialog's message, or null when none opened.
        /// </summary>
        public string Dialog(Action act, Action<Form> answer = null)
        {
            string message = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is Form1 || !open.Visible) continue;
                    timer.Stop();
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    message = text == null ? open.Text : (string)text.GetValue(open);
                    if (answer != null) answer(open); else open.Close();
                    return;
                }
            };
            timer.Start();
            try { act(); } finally { timer.Stop(); timer.Dispose(); }
            return message;
        }

        /// <summary>Answers a file dialog as a user would: types the path, presses Save or Open.</summary>
        public static Action<Form> FileName(string path) => dialog =>
        {
            foreach (Control c in All(dialog))
                if (c is ComboBox box && box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = path;
            foreach (Control c in All(dialog))
                if (c is Button b && (b.Text == "Save" || b.Text == "Open")) { b.PerformClick(); return; }
        };

        static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c)) yield return inner;
            }
        }

        public void Dispose()
        {
            foreach (Process p in devices)
                if (!p.HasExited) p.Kill();
        }
    }
}
