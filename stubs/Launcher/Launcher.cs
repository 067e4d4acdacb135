// Stand-in for a gap of Mono, not for any device: Mono never raises SerialPort.DataReceived.
// The launcher runs the configurator's own entry point and, on a background thread, raises
// DataReceived for each open SerialPort of each open form while bytes wait to be read, through
// SerialPort's own OnDataReceived, one event at a time as .NET does. The tests start the same
// pump. Run it with the preload library: LD_PRELOAD=stubs/ptyserial.so mono Launcher.exe
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace M6Configurator
{
    public static class DataReceivedPump
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly MethodInfo OnDataReceived = typeof(SerialPort).GetMethod(
            "OnDataReceived", Members, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);

        public static void Start()
        {
            Thread pump = new Thread(Run) { IsBackground = true, Name = "DataReceived" };
            pump.Start();
        }

        static void Run()
        {
            object[] chars = { Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                Members, null, new object[] { SerialData.Chars }, null) };
            while (true)
            {
                Thread.Sleep(10);
                Form[] forms;
                try
                {
                    forms = new Form[Application.OpenForms.Count];
                    ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                }
                catch (Exception) { continue; }  // the list changed while it was copied
                foreach (Form form in forms)
                {
                    if (form == null) continue;
                    foreach (FieldInfo field in form.GetType().GetFields(Members))
                    {
                        SerialPort port = field.GetValue(form) as SerialPort;
                        try
                        {
                            if (port == null || !port.IsOpen || port.BytesToRead == 0) continue;
                        }
                        catch (Exception) { continue; }  // the port closed under the pump
                        try
                        {
                            OnDataReceived.Invoke(port, chars);
                        }
                        catch (TargetInvocationException e)
                        {
                            Console.Error.WriteLine(e.InnerException);
                        }
                    }
                }
            }
        }
    }

    static class Launcher
    {
        [STAThread]
        static void Main(string[] args)
        {
            DataReceivedPump.Start();
            typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }
    }
}
