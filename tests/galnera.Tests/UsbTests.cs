using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using synoRix;
using Xunit;

namespace galnera.Tests
{
    public class UsbTests
    {
        static readonly ResourceManager LocRM = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);

        /// <summary>
        /// Windows sends WM_DEVICECHANGE when a dongle is plugged in or pulled out; Linux does not,
        /// so the window gets the two messages here, with the System.Management stand-in's device
        /// list changed in between as Windows' would be.
        /// </summary>
        [Fact]
        public void PlugAndUnplugFollowThePortListAndTearDownTheOpenPort()
        {
            BBMainForm main = Ui.Start();
            string devices = Environment.GetEnvironmentVariable("GALNERA_DEVICES");
            string listed = File.ReadAllText(devices);
            string rf = listed.Split('\n')[0].Split('\t')[0], bt = listed.Split('\n')[1].Split('\t')[0];
            string added = rf.Replace("(COM5)", "(COM7)");
            bool closed = GlobalClass.connectionclosed, changed = GlobalClass.settingschanged;
            int wireless = Coms.Instance.WirelessInterface;
            try
            {
                Ui.ConnectRF();

                // A second RF dongle on COM7, a port that opens: a second name for the Bluetooth
                // hand's pty, which the program only opens and closes to check it.
                System.Diagnostics.Process.Start("bash", "-c 'ln -sf \"$(readlink COM6)\" COM7'").WaitForExit();
                File.AppendAllText(devices, added + "\tOK\n");
                Send(Coms.DBT_DEVICE_ARRIVAL);
                Close(Text("BBMAIN_USBAdded", added));
                Assert.Equal(new[] { rf, bt, added }, Ports());
                // The check of the new port leaves the open one as it was.
                SerialPort port = Ui.Field<SerialPort>(Coms.Instance, "DonglePort");
                Assert.Equal("COM5", port.PortName);
                Assert.True(port.IsOpen && Coms.Instance.boConnectedToHand);

                // Another port than the open one goes: the short message, the link stays.
                File.WriteAllText(devices, listed);
                Send(Coms.DBT_DEVICEREMOVECOMPLETE);
                Close(Text("BBMAIN_USBRemove_1", added));
                Assert.Equal(new[] { rf, bt }, Ports());
                Assert.True(Coms.Instance.boConnectedToHand);

                // The open port goes: the link is torn down.
                File.WriteAllText(devices, listed.Substring(listed.IndexOf('\n') + 1));
                Send(Coms.DBT_DEVICEREMOVECOMPLETE);
                Close(Text("BBMAIN_USBRemove_2", rf));
                Assert.Equal(new[] { bt }, Ports());
                Assert.False(Coms.Instance.boConnectedToHand);
                Assert.False(port.IsOpen);
                Assert.Equal(Text("BBMAIN_Disconnected", null), Ui.Run(() => Ui.Field<Label>(main, "lbl_ComStatus").Text));
            }
            finally
            {
                // Both dongles listed and registered again, as the start left them.
                File.WriteAllText(devices, listed);
                File.Delete("COM7");
                if (Coms.Instance.boConnectedToHand)
                    Ui.Disconnect();
                Ui.Run(() => { Coms.Instance.COMPORTS.Clear(); Coms.Instance.RegisterUSBDevices(); });
                GlobalClass.connectionclosed = closed;
                GlobalClass.settingschanged = changed;
                Coms.Instance.WirelessInterface = wireless;
            }
            Assert.Equal(new[] { rf, bt }, Ports());
        }

        static string[] Ports() => Ui.Run(() => Coms.Instance.COMPORTS.Select(p => p.FullName).ToArray());

        /// <summary>The message as Windows delivers it to the main window's WndProc.</summary>
        static void Send(int wParam) => Ui.Run(() =>
        {
            Message m = Message.Create(BBMainForm.Instance.Handle, Coms.WM_DEVICE_CHANGE, (IntPtr)wParam, IntPtr.Zero);
            typeof(BBMainForm).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(BBMainForm.Instance, new object[] { m });
        });

        /// <summary>The program's text in the language it shows.</summary>
        static string Text(string name, string port) => Ui.Run(() => string.Format(LocRM.GetString(name), port));

        /// <summary>Waits for the message box that shows the text and answers it with OK.</summary>
        static void Close(string text)
        {
            Ui.Answer(text, DialogResult.OK);
            Ui.WaitFor(() => !Ui.Boxes().Any(b => Ui.BoxText(b).Contains(text)));
        }
    }
}
