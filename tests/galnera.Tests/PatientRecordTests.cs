/*
 * Drives the patient record dialog through the main window as a user would, each test starting
 * from a deleted Patients.xml via Fresh. The dialog and its message boxes are modal, so Press
 * starts a click with BeginInvoke and returns, and the test thread then waits on the UI state.
 * Open waits until the tree lists as many records as the loaded document holds, Ui.Answer until a
 * box with the given text appears, and Closed until the dialog is gone and the opening click has
 * returned. Dispose restores the default settings that a loaded record may have changed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using synoRix;
using Xunit;

namespace galnera.Tests
{
    /// <summary>
    /// The main window's Save and History buttons and the PatientDatabase dialog they open, over a
    /// Patients.xml that each test starts without.
    /// </summary>
    public class PatientRecordTests : IDisposable
    {
        /// <summary>
        /// The Bin folder that Ui.Start creates in this run's data folder.
        /// </summary>
        static string PatientsFile => GlobalClass.dataPath + @"\Bin\Patients.xml";

        /// <summary>Other tests find the main window with its default settings.</summary>
        public void Dispose() => Ui.Click(BBMainForm.Instance, "btn_RestoreDfts");

        [Fact]
        public void SecondOfTwoSavedRecordsLoadsBackIntoTheSettings()
        {
            BBMainForm main = Fresh();
            // The first record then saves the default settings, dual site and tripod, whatever
            // earlier tests left.
            Ui.Click(main, "btn_RestoreDfts");
            Save("Alice Smith", "Dual site tripod");
            Ui.Run(() => Ui.Field<RadioButton>(main, "rb_SingleSite").PerformClick());
            Ui.Run(() => Ui.Field<RadioButton>(main, "rb_OppPriDft_Power").PerformClick());
            Save("Bob Jones", "Single site power");
            // The saved name is not stored as clear text in the file.
            Assert.DoesNotContain("Bob Jones", File.ReadAllText(PatientsFile));

            Ui.Click(main, "btn_RestoreDfts");
            PatientDatabase db = Open("btn_History");
            Assert.Equal(new[] { "Alice Smith", "Bob Jones" }, Names(db));
            // Nodes[0] is the root, and its children are the records in the order Names returns,
            // so index 1 is the second record.
            Ui.Run(() => Tree(db).SelectedNode = Tree(db).Nodes[0].Nodes[1]);
            Press(db, "btn_LoadSave");
            // Answering OK loads the record and closes the dialog.
            Ui.Answer("Load the settings from this record?", DialogResult.OK);
            Closed();

            Assert.True(Ui.Run(() => Ui.Field<RadioButton>(main, "rb_SingleSite").Checked));
            Assert.True(Ui.Run(() => Ui.Field<RadioButton>(main, "rb_OppPriDft_Power").Checked));
            Assert.False(Ui.Run(() => Ui.Field<RadioButton>(main, "rb_OppPriDft_Tripod").Checked));
            Assert.True(Ui.Run(() => Ui.Field<GroupBox>(main, "gb_RecordInfo").Visible));
            // The record id shows as the record's number over the number of records.
            Assert.Equal(new[] { "Bob Jones", "Single site power", "2 / 2" }, Ui.Run(() => new[] {
                Ui.Field<Label>(main, "lbl_RecNameData").Text, Ui.Field<Label>(main, "lbl_RecDescrData").Text,
                Ui.Field<Label>(main, "lbl_RecIdData").Text }));
        }

        [Fact]
        public void DeletedRecordIsGoneFromTheFile()
        {
            Fresh();
            Save("Alice Smith", "First");
            Save("Bob Jones", "Second");

            PatientDatabase db = Open("btn_History");
            // Index 0 is Alice Smith, the first record saved.
            Ui.Run(() => Tree(db).SelectedNode = Tree(db).Nodes[0].Nodes[0]);
            Press(db, "btn_DeleteRec");
            Ui.Answer("Are you sure you want to delete this record?", DialogResult.OK);
            // The answer is given through BeginInvoke, so the delete and the tree's refresh happen
            // later on the UI thread, and the test waits for them.
            Ui.WaitFor(() => Names(db).Length == 1);
            Ui.Click(db, "btn_Close");
            Closed();

            db = Open("btn_History");
            Assert.Equal(new[] { "Bob Jones" }, Names(db));
            Ui.Click(db, "btn_Close");
            Closed();
        }

        [Fact]
        public void SearchFiltersByNameAndResetListsAll()
        {
            Fresh();
            Save("Alice Smith", "First");
            Save("Bob Jones", "Second");
            Save("Bobby Brown", "Third");

            PatientDatabase db = Open("btn_History");
            // Setting the text filters the list without pressing any button.
            Ui.Run(() => Ui.Field<TextBox>(db, "tb_Search").Text = "Bob");
            Assert.Equal(new[] { "Bob Jones", "Bobby Brown" }, Names(db));
            Assert.Equal("Found 2 records", Ui.Run(() => Ui.Field<ToolStripLabel>(db, "ts_SearchResults").Text));
            Ui.Click(db, "btn_Clear");
            Assert.Equal(new[] { "Alice Smith", "Bob Jones", "Bobby Brown" }, Names(db));

            // A record found and deleted is deleted (the list's refresh once threw instead).
            Ui.Run(() => Ui.Field<TextBox>(db, "tb_Search").Text = "Bobby");
            // Under the filter the only child is Bobby Brown, although it is the third record in
            // the file.
            Ui.Run(() => Tree(db).SelectedNode = Tree(db).Nodes[0].Nodes[0]);
            Press(db, "btn_DeleteRec");
            Ui.Answer("Are you sure you want to delete this record?", DialogResult.OK);
            Ui.WaitFor(() => !Names(db).Contains("Bobby Brown"));
            Ui.Click(db, "btn_Close");
            Closed();

            db = Open("btn_History");
            Assert.Equal(new[] { "Alice Smith", "Bob Jones" }, Names(db));
            Ui.Click(db, "btn_Close");
            Closed();
        }

        [Fact]
        public void EmptyNameOrDescriptionSavesNothing()
        {
            Fresh();
            // The Save button opens the dialog with an empty name field.
            PatientDatabase db = Open("btn_Save");
            Press(db, "btn_LoadSave");
            Ui.Answer("Please enter a name.", DialogResult.OK);
            Ui.Run(() => Ui.Field<TextBox>(db, "tb_Name").Text = "Alice Smith");
            Press(db, "btn_LoadSave");
            Ui.Answer("Please enter a description.", DialogResult.OK);
            // A refused save leaves the dialog open.
            Assert.True(Ui.Run(() => db.Visible));
            Ui.Click(db, "btn_Close");
            Closed();

            db = Open("btn_History");
            Assert.Empty(Names(db));
            Ui.Click(db, "btn_Close");
            Closed();
        }

        [Fact]
        public void ASaveThatCannotBeWrittenKeepsTheDialogOpenAndTheCount()
        {
            Fresh();
            Save("Alice Smith", "First");
            PatientDatabase db = Open("btn_Save");
            Ui.Run(() => { Ui.Field<TextBox>(db, "tb_Name").Text = "Bob Jones"; Ui.Field<TextBox>(db, "tb_Descrip").Text = "Second"; });
            // A folder stands where the file is written.
            File.Delete(PatientsFile);
            // Writing to a path that is a folder fails, which sends the save down its error path.
            Directory.CreateDirectory(PatientsFile);
            try
            {
                Press(db, "btn_LoadSave");
                Ui.Answer("Save record", DialogResult.OK);
                Ui.Answer("An error occurred while saving the record.", DialogResult.OK);
                // Both boxes must be gone before the dialog's state is checked.
                Ui.WaitFor(() => !Ui.Boxes().Any());
                Assert.True(Ui.Run(() => db.Visible));
                // The record count stays at the one record saved before.
                Assert.Equal(1, RecordDatabase.iMaxRecordNum);
                Ui.Click(db, "btn_Close");
                Closed();
            }
            finally
            {
                // Fresh in later tests deletes a file at this path and cannot do so while a folder
                // stands there.
                Directory.Delete(PatientsFile);
            }
        }

        /// <summary>Starts with no Patients.xml: the dialog's first open creates it.</summary>
        static BBMainForm Fresh()
        {
            BBMainForm main = Ui.Start();
            File.Delete(PatientsFile);
            return main;
        }

        static void Save(string name, string description)
        {
            PatientDatabase db = Open("btn_Save");
            Ui.Run(() => { Ui.Field<TextBox>(db, "tb_Name").Text = name; Ui.Field<TextBox>(db, "tb_Descrip").Text = description; });
            Press(db, "btn_LoadSave");
            Ui.Answer("Save record", DialogResult.OK);
            Closed();
        }

        /// <summary>
        /// Clicks a main window button that opens the dialog modally, and waits until the dialog
        /// has read the file and listed its records.
        /// </summary>
        static PatientDatabase Open(string button)
        {
            Press(BBMainForm.Instance, button);
            PatientDatabase db = null;
            Ui.WaitFor(() => Ui.Run(() =>
            {
                db = Application.OpenForms.OfType<PatientDatabase>().FirstOrDefault();
                // XDoc is read on the UI thread, inside Ui.Run, like the tree.
                XmlDocument doc = db == null ? null : Ui.Field<XmlDocument>(db, "XDoc");
                // A loaded document with as many Patient elements as the root has children means
                // the dialog has both read the file and filled the tree; with a fresh file both
                // counts are zero.
                return doc?.DocumentElement != null && Tree(db).Nodes[0].Nodes.Count == doc.GetElementsByTagName("Patient").Count;
            }));
            return db;
        }

        /// <summary>A click that opens something modal: started, not waited for.</summary>
        static void Press(Form owner, string button) =>
            owner.BeginInvoke(new Action(() => Ui.Field<Button>(owner, button).PerformClick()));

        /// <summary>Waits until the dialog has closed and the click that opened it has returned.</summary>
        static void Closed()
        {
            Ui.WaitFor(() => !Ui.Run(() => Application.OpenForms.OfType<PatientDatabase>().Any()));
            // An empty Invoke runs only once the UI thread is back in its message loop, after the
            // click handler that showed the dialog has returned.
            Ui.Run(() => { });
        }

        static TreeView Tree(PatientDatabase db) => Ui.Field<TreeView>(db, "tv_RecordList");

        /// <summary>
        /// Names are taken from the root node's children only, and an empty list gives an empty
        /// array.
        /// </summary>
        static string[] Names(PatientDatabase db) =>
            Ui.Run(() => Tree(db).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
    }
}
