/*
 * Checks two effects of starting the program. The default parameters file is loaded into the main
 * window's controls and GlobalClass, then stored back encrypted. Separately, bCollectTxData builds
 * the first parameter packet with the serial number and a checksum.
 */
using System.IO;
using System.Windows.Forms;
using synoRix;
using Xunit;

namespace galnera.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartLoadsDefaultParametersAndEncryptsThem()
        {
            BBMainForm main = Ui.Start();

            Assert.True(Ui.Run(() => Ui.Field<RadioButton>(main, "rb_DualSite").Checked));
            Assert.Equal(BBMainForm.Mode_4, GlobalClass.GlobalMode);
            Assert.True(Ui.Run(() => Ui.Field<RadioButton>(main, "rb_OppPriDft_Tripod").Checked));
            Assert.Equal(BBMainForm.cElecEaON_DFT, GlobalClass.GlobalThreshOn1);
            Assert.Equal(BBMainForm.cOpenSpeed_DFT, GlobalClass.GlobalOpenSpeed);
            Assert.DoesNotContain("galnera", File.ReadAllText(Ui.DefaultsFile));

            // A second load decrypts the file that the first one encrypted.
            GlobalClass.GlobalThreshOn1 = 0;
            // With the threshold zeroed first, only a successful reload of the encrypted file
            // brings the default back.
            Ui.Click(main, "btn_RestoreDfts");
            Assert.Equal(BBMainForm.cElecEaON_DFT, GlobalClass.GlobalThreshOn1);
        }

        [Fact]
        public void Parameter1PacketCarriesSerialAndChecksum()
        {
            BBMainForm main = Ui.Start();
            GlobalClass.GlobalSerialNo = "GH1234";

            Assert.True(Ui.Run(() => main.bCollectTxData()));

            byte[] p = GlobalClass.bParam1Pkt;
            Assert.Equal(new byte[] { 0x2A, 0x0C, 0x57, 0x01 }, new[] { p[0], p[1], p[2], p[3] });
            Assert.Equal("GH1234    ", System.Text.Encoding.ASCII.GetString(p, 4, 10));
            int sum = 0;
            // The checksum is the low byte of the sum of bytes 1 to 13, with the header byte
            // excluded: a sum of 0x1F3 gives 0xF3.
            for (int i = 1; i < 14; i++) sum += p[i];
            Assert.Equal((byte)sum, p[14]);
        }
    }
}
