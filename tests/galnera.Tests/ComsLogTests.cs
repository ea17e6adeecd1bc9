/*
 * Checks that a read of the hand over RF, with serial coms logging on, leaves the day's coms log
 * with its header, then the connect, each command and answer of the read, and the disconnect, in
 * that order. The test switches logging on and creates the log, connects, clicks Read Hand, and
 * waits for the read to finish and the progress form to close. The finally block puts back every
 * global the read and the connection changed. Only then is the log file read and matched line by
 * line with regular expressions built by the helpers below.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using synoRix;
using Xunit;

namespace galnera.Tests
{
    public class ComsLogTests
    {
        /// <summary>
        /// Logging on and the log opened as Load does it with "-log", then a connect and a read
        /// over RF with the stand-in hand: the day's log holds its header, the connection lines
        /// and each packet of the read.
        /// </summary>
        [Fact]
        public void ReadWritesItsPacketsToTheDaysLog()
        {
            BBMainForm main = Ui.Start();
            int wireless = Coms.Instance.WirelessInterface;
            // Saved here and restored in the finally block, so later tests in the same process
            // start from the same state even when an assertion fails.
            bool closed = GlobalClass.connectionclosed, changed = GlobalClass.settingschanged, read = GlobalClass.bHandRead;
            string[] identity = { GlobalClass.GlobalSerialNo, GlobalClass.GlobalModelNo, GlobalClass.GlobalFirmwareRev, GlobalClass.GlobalHardwareRev };
            string serial = null;
            try
            {
                GlobalClass.bEnableSerialComsLogging = true;
                Assert.True(Ui.Run(() => Logs.bCreateComsLog()));
                Assert.Equal(GlobalClass.dataPath + @"\bin\logs+\ComsLog\ComsLog_" + DateTime.Now.ToString("yyyy_MM_dd") + ".txt", Logs.sComsLogPath);

                Ui.ConnectRF();
                Ui.WaitFor(() => Ui.Run(() => Ui.Field<Button>(main, "btn_ReadHand").Enabled));
                Ui.Click(main, "btn_ReadHand");
                Ui.WaitFor(() => GlobalClass.bHandRead && Ui.Run(() => Application.OpenForms["ProgressForm"] == null), 30000);
                // Taken before the finally block puts the saved serial number back. The log shows
                // the serial number as ASCII bytes in hex, so "GH" becomes "4748".
                serial = Hex(Encoding.ASCII.GetBytes(GlobalClass.GlobalSerialNo));
                Ui.Disconnect();
            }
            finally
            {
                // Logging is switched off first, so that a disconnect made here after a failure
                // does not add lines to the log.
                GlobalClass.bEnableSerialComsLogging = false;
                if (Coms.Instance.boConnectedToHand)
                    Ui.Disconnect();
                // The read took the hand's settings: the defaults again, as the start left them.
                Ui.Click(main, "btn_RestoreDfts");
                GlobalClass.connectionclosed = closed;
                GlobalClass.settingschanged = changed;
                GlobalClass.bHandRead = read;
                GlobalClass.GlobalSerialNo = identity[0];
                GlobalClass.GlobalModelNo = identity[1];
                GlobalClass.GlobalFirmwareRev = identity[2];
                GlobalClass.GlobalHardwareRev = identity[3];
                Coms.Instance.WirelessInterface = wireless;
            }

            string log = File.ReadAllText(Logs.sComsLogPath), nl = Environment.NewLine;
            Assert.Contains("galnera+ " + GlobalClass.sSWVersion + " - Serial Coms Log", log);
            Assert.Contains("Operating System Info" + nl + "\t" + OSVersionInfo.Name + nl, log);
            Assert.Contains("Computer Info" + nl + "\t" + Environment.MachineName + nl + "\t" + GlobalClass.sProcInfo + nl, log);

            // In the order they happened, each packet line as "[HH:MM:SS:mmm] TX: <bytes> <text>".
            string[] expected =
            {
                " RF DEVICE CONNECTED \\[",
                " READ HAND - PARAMETERS/DATABLOCKS",
                Tx("2A02520155", "Read Serial#"), Rx("2A0C5201" + serial + "..", 12),
                Tx("2A02520256", "Read Model#"), Rx("2A0A5202.{16}..", 13),
                Tx("2A02520357", "Read Firmware Rev#"), Rx("2A0C5203.{20}..", 14),
                Tx("2A02520458", "Read Hardware Rev#"), Rx("2A065204.{8}..", 15),
                Tx("2A011112", "Read Data Block #1"), Rx(Block(GlobalClass.bBlock1), 9),
                Tx("2A012122", "Read Data Block #2"), Rx(Block(GlobalClass.bBlock2), 10),
                Tx("2A013132", "Read Data Block #3"), Rx(Block(GlobalClass.bBlock3), 11),
                " RF DEVICE DISCONNECTED \\[",
            };
            int at = 0;
            foreach (string line in expected)
            {
                // Multiline lets ^ match at the start of any line. Because the search starts at
                // the end of the previous match, each expected line must come after the one before
                // it.
                Match m = new Regex("^" + line, RegexOptions.Multiline).Match(log, at);
                Assert.True(m.Success, "not in the log after the previous line: " + line + "\n" + log);
                at = m.Index + m.Length;
            }
        }

        static string Tx(string bytes, string command) =>
            @"\[\d\d:\d\d:\d\d:\d\d\d\] TX: " + bytes + " +" + Regex.Escape("// Command '" + command + "' transmitted to hand");

        /// <summary>
        /// The answer's text comes from Logs.LOG_STRINGS at the given index. "\r?$" ends the match
        /// at the line's end, whether or not the line ends with a carriage return.
        /// </summary>
        static string Rx(string bytes, int text) =>
            @"\[\d\d:\d\d:\d\d:\d\d\d\] RX: " + bytes + " +" + Regex.Escape(Logs.LOG_STRINGS[text]) + "\r?$";

        /// <summary>
        /// packet[1] is the payload length, so adding 3 takes in the start byte, the length byte
        /// and the checksum, and leaves out anything stored after them.
        /// </summary>
        static string Block(byte[] packet) => Hex(packet.Take(packet[1] + 3).ToArray());

        static string Hex(byte[] bytes) => string.Concat(bytes.Select(b => b.ToString("X2")));
    }
}
