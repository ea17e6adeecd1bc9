/*
 * Checks the program's languages. Choosing an entry in the main window's language box relabels the
 * main window and any window opened afterwards. Each satellite culture's resources must also hold
 * every key of the neutral English set. The first test touches the UI only through Ui.Run and puts
 * English back in its finally block, because other tests compare English texts.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using synoRix;
using Xunit;

namespace galnera.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Cultures for which the second test requires a satellite resource set.
        /// </summary>
        static readonly string[] Satellites = { "fr-FR", "de-DE", "es-ES", "pt-PT", "it-IT", "tr-TR", "ru-RU", "nl-NL", "sv-SE" };

        [Fact]
        public void PickingALanguageInTheBoxTurnsTheMainWindowAndLaterWindowsIntoIt()
        {
            BBMainForm main = Ui.Start();
            ComboBox box = Ui.Field<ComboBox>(main, "cb_LanguageBox");
            try
            {
                // Index 2 is German, as the expected texts show.
                Ui.Run(() => box.SelectedIndex = 2);
                Assert.Equal("Speichern", Ui.Run(() => Ui.Field<Button>(main, "btn_Save").Text));
                Assert.Equal("Getrennt", Ui.Run(() => Ui.Field<Label>(main, "lbl_ComStatus").Text));

                // Opened from the test's own thread, as the serial and timer threads reach the
                // windows: the new language must hold there too.
                Ui.Click(main, "btn_BTCom");
                Form com = Ui.Run(() => Application.OpenForms["ComWin"]);
                Assert.Equal("Kommunikation", Ui.Run(() => com.Text));
                Ui.Run(() => com.Close());

                Ui.Run(() => box.SelectedIndex = 1);
                Assert.Equal("Enregistrer", Ui.Run(() => Ui.Field<Button>(main, "btn_Save").Text));
            }
            finally
            {
                // Runs even when an assertion fails, so later tests start in English.
                Ui.Run(() => box.SelectedIndex = 0);
            }
            Assert.Equal("Save", Ui.Run(() => Ui.Field<Button>(main, "btn_Save").Text));
        }

        [Fact]
        public void EverySatelliteHoldsEveryKeyOfTheEnglishFile()
        {
            ResourceManager rm = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);
            string[] keys = rm.GetResourceSet(CultureInfo.InvariantCulture, true, false)
                .Cast<DictionaryEntry>().Select(e => (string)e.Key).ToArray();
            Assert.NotEmpty(keys);
            foreach (string culture in Satellites)
            {
                // With tryParents false, a key missing here is not filled from the English set,
                // and the set is null when the culture has no satellite.
                ResourceSet set = rm.GetResourceSet(new CultureInfo(culture), true, false);
                Assert.NotNull(set);
                // Listing culture and key for each missing entry makes one failure report all gaps
                // of that culture.
                Assert.Empty(keys.Where(k => set.GetString(k) == null).Select(k => culture + ": " + k));
            }
        }
    }
}
