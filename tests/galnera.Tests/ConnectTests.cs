using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using synoRix;
using Xunit;

namespace galnera.Tests
{
    /// <summary>
    /// Connecting to the stand-in hands as a user does: Communications, the interface, the port
    /// (and over Bluetooth a scan and the listed hand), Connect; the window closes and the main
    /// window reads the hand. Each test disconnects and closes the window again.
    /// </summary>
    public class ConnectTests : IDisposable
    {
        readonly int wirelessInterface = Coms.Instance.WirelessInterface;

        [Fact]
        public void RfConnectsReadsTheHandAndDisconnects()
        {
            BBMainForm main = Ui.Start();
            ComWin win = OpenComWin(main);
            UseInterface(win, "rb_RF_Dongle");
            Assert.Equal(Coms.WI_RF_DONGLE, Coms.Instance.WirelessInterface);
            Assert.Contains("(COM5)", Ui.Run(() => Ui.Field<ComboBox>(win, "cb_ComList").SelectedItem.ToString()));

            ConnectAndRead(main, win);

            // The window's status counts the RF port it lists, not every dongle.
            Disconnect(main, "Status: Disconnected [1 ports available]");
        }

        [Fact]
        public void BluetoothScansConnectsReadsTheHandAndDisconnects()
        {
            BBMainForm main = Ui.Start();
            ComWin win = OpenComWin(main);
            UseInterface(win, "rb_BT_Dongle");
            Assert.Equal(Coms.WI_BT_DONGLE, Coms.Instance.WirelessInterface);
            Assert.Contains("(COM6)", Ui.Run(() => Ui.Field<ComboBox>(win, "cb_ComList").SelectedItem.ToString()));

            // The scan lists the stand-in hand, a Medium one (advert type 2); choosing it enables Connect.
            Ui.Click(win, "btn_DevScan");
            ListBox list = Ui.Field<ListBox>(win, "lb_DevList");
            Ui.WaitFor(() => Ui.Run(() => list.Items.Cast<object>().Any(i => i.ToString().Contains("02:00:00:12:34:56"))));
            Ui.Run(() => list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("02:00:00:12:34:56")));
            Assert.Contains("Bebionic Medium", Ui.Run(() => list.SelectedItem.ToString()));
            Ui.WaitFor(() => Ui.Run(() => Ui.Field<Button>(win, "btn_Connect").Enabled));

            ConnectAndRead(main, win);
            Assert.Contains("02:00:00:12:34:56", Ui.Run(() => main.Text));

            // Device Information shows what was read: the model with its hand size, and the address.
            main.BeginInvoke(new Action(() => Ui.Field<Button>(main, "btn_DevInfo").PerformClick()));
            Form info = null;
            Ui.WaitFor(() => (info = Ui.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is BuildStd))) != null);
            Assert.Equal("RP609-01 (medium hand)", Ui.Run(() => Ui.Field<Label>(info, "Model_No").Text));
            Assert.Equal("02:00:00:12:34:56", Ui.Run(() => Ui.Field<Label>(info, "Lbl_BT_MAC").Text));
            Ui.Click(info, "btn_Close");
            Ui.WaitFor(() => Ui.Run(() => !Application.OpenForms.Cast<Form>().Any(f => f is BuildStd)));

            Disconnect(main, "Status: Disconnected");
        }

        [Fact]
        public void BluetoothConnectToAnotherAddressIsRefused()
        {
            Ui.Start();
            int connects = 0;
            Coms.HandConnectedEventHandler connected = (s, e) => connects++;
            Coms.Instance.HandConnectedEvent += connected;
            try
            {
                byte[] advertised = Ui.ScanBT();

                // The dongle answers a connect to an address that no hand advertises with status
                // 05 (error): no connection.
                byte[] other = (byte[])advertised.Clone();
                other[5] ^= 0xFF;
                Assert.True(Coms.Instance.bConnect(other));
                System.Threading.Thread.Sleep(1500);
                Assert.False(Coms.Instance.boConnectedToHand);
                Assert.Equal(0, connects);
            }
            finally
            {
                Coms.Instance.HandConnectedEvent -= connected;
            }
        }

        /// <summary>
        /// A second hand's adverts, written to the Bluetooth dongle's end of the port, list it after
        /// the stand-in hand: the hand the user picks keeps its index and its signal display.
        /// </summary>
        [Fact]
        public void BluetoothScanKeepsThePickedHandWhenAnotherHandIsListedAfterIt()
        {
            BBMainForm main = Ui.Start();
            ComWin win = OpenComWin(main);
            UseInterface(win, "rb_BT_Dongle");
            Ui.Click(win, "btn_DevScan");
            ListBox list = Ui.Field<ListBox>(win, "lb_DevList");
            Ui.WaitFor(() => Ui.Run(() => list.Items.Cast<object>().Any(i => i.ToString().Contains("02:00:00:12:34:56"))));

            byte[] advert = { 0x25, 0x09, 0x52, 0x02, 0x00, 0x00, 0xAB, 0xCD, 0xEF, 1, 80, 0 };
            advert[11] = (byte)advert.Skip(1).Take(10).Sum(b => b);
            bool advertising = true;
            Thread other = new Thread(() =>
            {
                using (FileStream port = new FileStream("COM6.hand", FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                    while (advertising)
                    {
                        port.Write(advert, 0, advert.Length);
                        port.Flush();
                        Thread.Sleep(100);
                    }
            });
            other.Start();
            try
            {
                Ui.WaitFor(() => Ui.Run(() => list.Items.Count == 2));
                Ui.Run(() => list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("02:00:00:12:34:56")));
                // Some advert ticks, each listing the second hand after the picked one.
                Thread.Sleep(2000);
                Assert.Equal(Ui.Run(() => Coms.Instance.HandConnections.FindIndex(h => h.sAddress == "02:00:00:12:34:56")), Coms.Instance.DevID);
                Assert.Equal("[02:00:00:12:34:56]", Ui.Run(() => Ui.Field<Label>(win, "lbl_DevAddr").Text));
            }
            finally
            {
                advertising = false;
                other.Join();
            }
        }

        /// <summary>
        /// A listed dongle pulled out before Connect, so that its port does not open: Connect says
        /// so, and closing the window afterwards starts no read of a hand.
        /// </summary>
        [Fact]
        public void RfPortThatDoesNotOpenStartsNoReadWhenTheWindowCloses()
        {
            BBMainForm main = Ui.Start();
            string devices = Environment.GetEnvironmentVariable("GALNERA_DEVICES");
            string listed = File.ReadAllText(devices);
            string missing = listed.Split('\n')[0].Split('\t')[0].Replace("(COM5)", "(COM9)");
            try
            {
                // Listed while it opens: a second name for the Bluetooth hand's pty, as in UsbTests.
                System.Diagnostics.Process.Start("bash", "-c 'ln -sf \"$(readlink COM6)\" COM9'").WaitForExit();
                File.AppendAllText(devices, missing + "\tOK\n");
                Ui.Run(() => { Coms.Instance.COMPORTS.Clear(); Coms.Instance.RegisterUSBDevices(); });
                ComWin win = OpenComWin(main);
                UseInterface(win, "rb_RF_Dongle");
                Ui.Run(() => Ui.Field<ComboBox>(win, "cb_ComList").SelectedItem = missing);
                File.Delete("COM9");
                win.BeginInvoke(new Action(() => Ui.Field<Button>(win, "btn_Connect").PerformClick()));
                Ui.Answer("Cannot open Port 'COM9'", DialogResult.OK);
                Ui.WaitFor(() => !Ui.Boxes().Any());
                Ui.Click(win, "btn_Exit");
                Ui.WaitFor(() => Ui.Run(() => Application.OpenForms["ComWin"] == null));
                Assert.False(main.readinghand);
            }
            finally
            {
                File.Delete("COM9");
                File.WriteAllText(devices, listed);
                Ui.Run(() => { Coms.Instance.COMPORTS.Clear(); Coms.Instance.RegisterUSBDevices(); });
            }
        }

        /// <summary>
        /// Also after a failed step: the windows a test opened close, the link goes and the
        /// interface is the one before.
        /// </summary>
        public void Dispose()
        {
            Ui.Run(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is ComWin || f is BuildStd).ToArray())
                    f.Close();
            });
            Coms.Instance.Close();
            Coms.Instance.WirelessInterface = wirelessInterface;
        }

        /// <summary>The Communications button opens the window; Shown has read the Coms state.</summary>
        static ComWin OpenComWin(BBMainForm main)
        {
            Ui.Click(main, "btn_BTCom");
            ComWin win = null;
            Ui.WaitFor(() => (win = Ui.Run(() => (ComWin)Application.OpenForms["ComWin"])) != null);
            Ui.WaitFor(() => Ui.Run(() => win.BT_STATE != ComWin.BTSM_IDLE));
            return win;
        }

        /// <summary>Picks the dongle's interface and confirms it, which lists its ports.</summary>
        static void UseInterface(ComWin win, string radio)
        {
            // The other one first: tests that set Coms' interface directly (Ui.ConnectRF,
            // Dispose) leave the window's saved one apart from it, and clicking a radio that is
            // already checked tells Coms nothing.
            Ui.Run(() => Ui.Field<RadioButton>(win, radio == "rb_BT_Dongle" ? "rb_RF_Dongle" : "rb_BT_Dongle").PerformClick());
            Ui.Run(() => Ui.Field<RadioButton>(win, radio).PerformClick());
            Ui.Click(win, "btn_DevSelect");
            Assert.True(Ui.Run(() => Ui.Field<ComboBox>(win, "cb_ComList").Items.Count) > 0);
        }

        /// <summary>
        /// Connect closes the window once the hand is linked, and the main window reads the hand
        /// with the progress form.
        /// </summary>
        static void ConnectAndRead(BBMainForm main, ComWin win)
        {
            GlobalClass.GlobalOpenSpeed = 0;
            Ui.Click(win, "btn_Connect");
            Ui.WaitFor(() => Ui.Run(() => Application.OpenForms["ComWin"] == null));
            Assert.True(Coms.Instance.boConnectedToHand);
            // Closing after the connection started the read, which shows the progress form.
            Assert.NotNull(Ui.Run(() => Application.OpenForms["ProgressForm"]));
            Ui.WaitFor(() => GlobalClass.bHandRead && !GlobalClass.bProgressFormOpen && !main.readinghand);

            Assert.Equal("GH00012345", GlobalClass.GlobalSerialNo);
            Assert.Equal("RP609-01", GlobalClass.GlobalModelNo);
            Assert.Equal(GlobalClass.bBlock1[3 + 7], GlobalClass.GlobalOpenSpeed);
            Label status = Ui.Field<Label>(main, "lbl_ComStatus");
            Assert.Equal("Connected", Ui.Run(() => status.Text));
            Assert.Equal(Color.LimeGreen, Ui.Run(() => status.BackColor));
            Assert.True(Ui.Run(() => Ui.Field<Button>(main, "btn_ReadHand").Enabled));
        }

        /// <summary>Communications again: its Connect button now disconnects; then Close.</summary>
        static void Disconnect(BBMainForm main, string windowStatus)
        {
            ComWin win = OpenComWin(main);
            Assert.Equal(ComWin.BTSM_CONNECTED, Ui.Run(() => win.BT_STATE));
            Assert.Equal("Disconnect", Ui.Run(() => Ui.Field<Button>(win, "btn_Connect").Text));
            Ui.Click(win, "btn_Connect");
            Ui.WaitFor(() => !Coms.Instance.boConnectedToHand);
            Label status = Ui.Field<Label>(main, "lbl_ComStatus");
            Ui.WaitFor(() => Ui.Run(() => status.BackColor == Color.Red));
            Assert.Equal("Disconnected", Ui.Run(() => status.Text));
            Assert.Equal(windowStatus, Ui.Run(() => Ui.Field<ToolStripStatusLabel>(win, "tsl_Status").Text));
            Ui.Click(win, "btn_Exit");
            Ui.WaitFor(() => Ui.Run(() => Application.OpenForms["ComWin"] == null));
            Assert.False(Coms.Instance.bIsComportOpen());
        }
    }
}
