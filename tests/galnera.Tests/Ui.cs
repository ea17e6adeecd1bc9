using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using synoRix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace galnera.Tests
{
    /// <summary>
    /// Starts the program once, as its start does, on a UI thread of its own, and runs test
    /// steps on that thread.
    /// </summary>
    public static class Ui
    {
        static readonly object gate = new object();
        static bool started;

        public static string DefaultsFile => GlobalClass.dataPath + @"\Bin\DefaultParameters.xml";

        public static BBMainForm Start()
        {
            lock (gate)
            {
                if (!started)
                {
                    // A data folder of this run's own, and the installer's part: a clear-text
                    // DefaultParameters.xml where dataPath points.
                    GlobalClass.dataPath = Path.Combine(Path.GetTempPath(), "galnera-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
                    Directory.CreateDirectory(GlobalClass.dataPath + @"\Bin");
                    // Patients.xml is kept under \bin\, the same folder on Windows: two under MONO_IOMAP.
                    symlink("Bin", GlobalClass.dataPath + "/bin");
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DefaultParameters.xml"), DefaultsFile, true);
                    StartHands();
                    Thread ui = new Thread(() => typeof(BBMainForm).Assembly.GetType("synoRix.Program")
                        .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                        .Invoke(null, new object[] { new string[0] }));
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.IsBackground = true;
                    ui.Start();
                    started = true;
                    // The form is Program.Main's own: nothing here touches Instance before it is shown.
                    WaitFor(() => Application.OpenForms.Count > 0, 30000);
                    new Thread(AnswerAccessRightsBoxes) { IsBackground = true }.Start();
                    // The end of Load registers the window for USB notifications.
                    FieldInfo handle = typeof(Coms).GetField("notificationHandle", BindingFlags.Instance | BindingFlags.NonPublic);
                    WaitFor(() => (IntPtr)handle.GetValue(Coms.Instance) != IntPtr.Zero, 30000);
                    // Mono raises Load while it creates the window's handle, before Invoke knows
                    // the UI thread: until then Run would run on the calling thread, inside Load.
                    WaitFor(() => BBMainForm.Instance.InvokeRequired, 30000);
                    Run(() => { });
                }
            }
            return BBMainForm.Instance;
        }

        /// <summary>
        /// The stand-in hands (stubs/hand.sh): an RF dongle's on COM5 and a Bluetooth dongle's on
        /// COM6 in a folder that becomes the current one, listed for the System.Management
        /// stand-in. They stop when this process ends and closes their input.
        /// </summary>
        static void StartHands()
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            string run = GlobalClass.dataPath + "-hands";
            Directory.CreateDirectory(run);
            hands = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("bash", $"\"{root}/stubs/hand.sh\" \"{run}\"")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            Assert.Equal("ready", hands.StandardOutput.ReadLine());
            Environment.SetEnvironmentVariable("GALNERA_DEVICES", run + "/devices.txt");
            Directory.SetCurrentDirectory(run);
        }

        static System.Diagnostics.Process hands;

        [System.Runtime.InteropServices.DllImport("libc")]
        static extern int symlink(string target, string link);

        public static void Run(Action action) => BBMainForm.Instance.Invoke(action);

        public static T Run<T>(Func<T> func) => (T)BBMainForm.Instance.Invoke(func);

        public static void WaitFor(Func<bool> condition, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met in " + ms + " ms");
                Thread.Sleep(20);
            }
        }

        /// <summary>The message boxes that are open, with their texts.</summary>
        public static Form[] Boxes() => Run(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray());

        public static string BoxText(Form box) => string.Join("\n", box.GetType()
            .GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));

        /// <summary>Waits for a message box whose text holds the words, and answers it.</summary>
        public static string Answer(string words, DialogResult answer, int ms = 15000)
        {
            Form box = null;
            WaitFor(() => (box = Boxes().FirstOrDefault(b => BoxText(b).Contains(words))) != null, ms);
            string text = BoxText(box);
            box.BeginInvoke(new Action(() => box.DialogResult = answer));
            return text;
        }

        /// <summary>
        /// Mono has no file access control lists: Logs.SetAllUserAccessRights shows its error box
        /// each time, and this answers it as a user would.
        /// </summary>
        static void AnswerAccessRightsBoxes()
        {
            while (true)
            {
                try { Answer("reading or writing the file", DialogResult.OK, int.MaxValue); }
                catch { }
                Thread.Sleep(100);
            }
        }

        /// <summary>A private field of the program's own, such as a control.</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        public static void Click(object owner, string button) => Run(() => Field<Button>(owner, button).PerformClick());

        static int lastInterface = Coms.WI_BT_DONGLE;

        /// <summary>
        /// Connects to the RF dongle's hand on COM5 as ComWin's Connect does: the port, then a
        /// keep-alive whose answer is the connection. The hand is not read.
        /// </summary>
        public static void ConnectRF()
        {
            Run(() =>
            {
                lastInterface = Coms.Instance.WirelessInterface;
                Coms.Instance.WirelessInterface = Coms.WI_RF_DONGLE;
                Coms.Instance.CurPortName = "COM5";
                Assert.True(Coms.Instance.vSetPortParameters("COM5"));
                Coms.Instance.bSend_RF_KeepAlive();
            });
            WaitFor(() => Coms.Instance.boConnectedToHand);
            Run(() => { });
        }

        /// <summary>
        /// Scans with the Bluetooth dongle on COM6 as ComWin's Scan does, until the stand-in hand
        /// advertises, and stops the scan; returns the advertised address. Nothing is connected.
        /// </summary>
        public static byte[] ScanBT()
        {
            byte[] advertised = null;
            Coms.HandAdvertisingEventHandler adverts = (s, e) => advertised = e.mac_addr;
            Coms.Instance.HandAdvertisingEvent += adverts;
            try
            {
                Run(() =>
                {
                    lastInterface = Coms.Instance.WirelessInterface;
                    Coms.Instance.WirelessInterface = Coms.WI_BT_DONGLE;
                    Assert.True(Coms.Instance.vSetPortParameters("COM6") && Coms.Instance.bScan());
                });
                WaitFor(() => advertised != null);
                Run(() => Assert.True(Coms.Instance.bStopScan()));
                return advertised;
            }
            finally
            {
                Coms.Instance.HandAdvertisingEvent -= adverts;
            }
        }

        /// <summary>Disconnects and closes the port as ComWin's Disconnect and Close do.</summary>
        public static void Disconnect()
        {
            Run(() =>
            {
                Coms.Instance.bDisconnect();
                Coms.Instance.boConnectedToHand = false;
                Coms.Instance.Close();
                Coms.Instance.WirelessInterface = lastInterface;
            });
            Run(() => { });
        }
    }
}
