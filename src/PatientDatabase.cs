/*
 * Runs a modal patient-record window in one of two modes, load or save, chosen by the constructor
 * flag and fixed for the form's life. On Shown it reads Patients.xml under GlobalClass.dataPath
 * into XDoc, converting a clear-text file on disk first or passing stored text through
 * TelroTec.DecryptMessage, then drops leading default-program entries and rebuilds the shared
 * RecordDatabase.cPatientRec dictionary and the tree view from the remaining Patient elements.
 * Record IDs are 0-based XML positions, and tree node Tags hold ID + 1, so 0 means "no record"
 * throughout. Load copies a record's data blocks into GlobalClass buffers, and save appends the
 * current GlobalClass parameters as a new Patient element. Both then set GlobalClass.UpdateGUI and
 * close; every change to XDoc is written back whole through TelroTec.EncryptMessage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using MELTAZA.Vienna.TellaVik.Common;

namespace synoRix
{
    public class PatientDatabase : System.Windows.Forms.Form
    {
        // Resource Manager for Localized Resources
        private ResourceManager LocRM = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);

        /// <summary>
        /// Most recently built record; vLoadRecords and vSave reassign it before adding it to the
        /// shared dictionary.
        /// </summary>
        private RecordDatabase.PatientRecords pr_Record;
        private XmlDocument XDoc = new XmlDocument();
        /// <summary>
        /// Captured once when the form is constructed, so a later change to GlobalClass.dataPath
        /// does not move this form's file.
        /// </summary>
        private string sXmlPath = GlobalClass.dataPath;
        /// <summary>
        /// Appended directly to sXmlPath, so sXmlPath is expected to have no trailing separator.
        /// </summary>
        private const string XMLDocFileName = "\\bin\\Patients.xml";
        /// <summary>
        /// Scratch list of Patient elements, refreshed by each method that reads it before use.
        /// </summary>
        private XmlNodeList xnXMLNode;
        /// <summary>
        /// False in load mode and true in save mode, matching PD_LOAD and PD_SAVE; Load,
        /// AfterSelect, vLoadRecords and the Load/Save button all branch on it.
        /// </summary>
        public bool bLoadSaveConfig;
        /// <summary>
        /// 1-based number of the selected record, taken from the selected tree node's Tag; 0 means
        /// the root or nothing is selected, and record lookups use iRecordNum - 1 as the dictionary
        /// key.
        /// </summary>
        public int iRecordNum;
        /// <summary>
        /// Because PD_LOAD is false and PD_SAVE is true, the constructor argument and
        /// bLoadSaveConfig are the same bool.
        /// </summary>
        public const bool PD_LOAD = false;
        public const bool PD_SAVE = true;
        /// <summary>
        /// Arguments for vSearch: false lists every record, true lists only names containing the
        /// search text.
        /// </summary>
        public const bool AddAllRecords = false;
        public const bool AddOnlySearchResults = true;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_LoadSave;
        private System.Windows.Forms.GroupBox gb_LoadSave;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.TextBox tb_Descrip;
        private System.Windows.Forms.Label lbl_Descrip;
        private System.Windows.Forms.TextBox tb_Name;
        private System.Windows.Forms.ToolStripLabel ts_RecordNo;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TreeView tv_RecordList;
        private System.Windows.Forms.Button btn_DeleteRec;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.TextBox tb_Search;
        private System.Windows.Forms.Label lbl_Search;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel ts_SearchResults;

        /// <summary>
        /// Only stores the mode here; captions, read-only state and the file are handled later in
        /// the Load and Shown events.
        /// </summary>
        public PatientDatabase(bool bStatus)
        {
            InitializeComponent();

            // Any value other than PD_LOAD, meaning true, selects save mode.
            if (bStatus == PD_LOAD)
            {
                bLoadSaveConfig = PD_LOAD;
            }
            else
            {
                bLoadSaveConfig = PD_SAVE;
            }
        }

        /// <summary>
        /// Sets localized captions and prepares the mode: in load mode the name and description
        /// boxes only display the selected record, while in save mode they take user input and the
        /// Save button starts enabled.
        /// </summary>
        private void PatientDatabase_Load
            (
            object sender, 
            System.EventArgs e
            )
        {
            this.Text = LocRM.GetString("PATDB_FormTitle"); 
            btn_DeleteRec.Text = LocRM.GetString("PATDB_BtnDelete"); 
            btn_Clear.Text = LocRM.GetString("PATDB_Reset"); 
            btn_Close.Text = LocRM.GetString("COMMON_Close");
            lbl_Name.Text = LocRM.GetString("PATDB_LblName") + ":"; 
            lbl_Descrip.Text = LocRM.GetString("PATDB_Description") + ":"; 
            lbl_Search.Text = LocRM.GetString("PATDB_LblSearch") + ":"; 

            // The Load button is not enabled here; tv_RecordList_AfterSelect enables it once a
            // real record is selected.
            if (bLoadSaveConfig == PD_LOAD)
            {
                btn_LoadSave.Text = LocRM.GetString("PATDB_Load"); 
                // Enable textboxes for readonly
                tb_Descrip.ReadOnly = true;
                tb_Name.ReadOnly = true;
                // Set focus to record search
                tb_Search.Focus();
            }
            else
            {
                btn_LoadSave.Text = LocRM.GetString("PATDB_Save");
                btn_LoadSave.Enabled = true;
            }

        }

        /// <summary>
        /// Runs after the form is visible so that a failed open can show its message and close the
        /// form. Defaults are removed before loading so that record IDs, which are XML positions,
        /// count only the remaining Patient elements.
        /// </summary>
        private void PatientDatabase_Shown(object sender, System.EventArgs e)
        {
            // Load XML File
            if (XMLOpenDatabase() == false)
            {
                // Close Form
                Close();
                return;
            }

            // Remove all default program records from the treeview
            DeleteAllDefaultPrograms();

            // Load Records to Treeview
            vLoadRecords();
        }

        /// <summary>
        /// Each pass re-reads the list and looks only at the first Patient element, removing it
        /// when its first child reads "Mode i Default Settings". Defaults are therefore removed
        /// only as a leading run in order Mode 0 to Mode 5, since a non-matching first element
        /// stops all later matches. The removal is made in XDoc only; the file on disk changes when
        /// a later save or delete writes XDoc out.
        /// </summary>
        private void DeleteAllDefaultPrograms()
        {
            // Check in the first 6 records, otherwise it would create issues with
            // similar program names
            for (int i = 0; i < 6; i++)
            {
                // Must be re-queried each pass because a removal in the previous pass changes
                // which element is first.
                xnXMLNode = XDoc.GetElementsByTagName("Patient");
                if (xnXMLNode.Count > 0)
                {
                    XmlNode genericNode = xnXMLNode[0];
                    // Assumes the element has a first child; an element with none would throw
                    // here, and nothing in this method catches it.
                    if (genericNode.FirstChild.InnerText == "Mode " + i + " Default Settings")
                    {
                        // Detaches the element from its parent, the document root, so it no longer
                        // appears in later GetElementsByTagName results.
                        genericNode.ParentNode.RemoveChild(genericNode);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the shared dictionary and the tree from XDoc. Each Patient element at position
        /// i becomes record ID i, so after a delete the remaining records are renumbered 0..n-1.
        /// Any exception stops the rebuild silently, which can leave the tree and dictionary
        /// holding only the records read so far.
        /// </summary>
        public void vLoadRecords()
        {
            try
            {
                // Destroy all records in list
                RecordDatabase.vDestroyRecords();

                // Only the children of the root node from the designer are cleared; the root
                // itself stays as Nodes[0].
                tv_RecordList.Nodes[0].Nodes.Clear();

                // Get number of records stored in the XML document
		        //
		        xnXMLNode = XDoc.GetElementsByTagName("Patient"); // Get RootNode
                // The child element order is fixed by vSave's AppendChild order: 0 Name, 1
                // Description, 2 Date, 3 to 6 Parameter1 to Parameter4, 7 to 9 DataBlock1 to
                // DataBlock3. Reading is by position, not by tag name.
                RecordDatabase.iMaxRecordNum = xnXMLNode.Count;  // Get number of program nodes

                // Shows the selection before the rebuild over the new total, for example "Records:
                // 0 / 5" after a delete has reset iRecordNum to 0.
                ts_RecordNo.Text = LocRM.GetString("PATDB_Records") + ": " + iRecordNum.ToString() + " / " + RecordDatabase.iMaxRecordNum.ToString();;

                // 
                // Loop thru all XML records
                //
                for (int i = 0; i <= RecordDatabase.iMaxRecordNum - 1; i++)
                {
                    // Read Name of Program
                    string sName = xnXMLNode[i].ChildNodes.Item(0).InnerText.Trim();

                    // Read Description of Program
                    string sDescrip = xnXMLNode[i].ChildNodes.Item(1).InnerText.Trim();

                    // Read Date of Program
                    string sDate = xnXMLNode[i].ChildNodes.Item(2).InnerText.Trim();

                    // Read Parameters
                    string sParam1Vals = xnXMLNode[i].ChildNodes.Item(3).InnerText.Trim();
                    string sParam2Vals = xnXMLNode[i].ChildNodes.Item(4).InnerText.Trim();
                    string sParam3Vals = xnXMLNode[i].ChildNodes.Item(5).InnerText.Trim();
                    string sParam4Vals = xnXMLNode[i].ChildNodes.Item(6).InnerText.Trim();
                    string sDataVals1 = xnXMLNode[i].ChildNodes.Item(7).InnerText.Trim();
                    string sDataVals2 = xnXMLNode[i].ChildNodes.Item(8).InnerText.Trim();
                    string sDataVals3 = xnXMLNode[i].ChildNodes.Item(9).InnerText.Trim();

                    // Convert Parameters
                    byte[] bPar1 = GlobalClass.bConvertToByteArray(sParam1Vals);
                    byte[] bPar2 = GlobalClass.bConvertToByteArray(sParam2Vals);
                    byte[] bPar3 = GlobalClass.bConvertToByteArray(sParam3Vals);
                    byte[] bPar4 = GlobalClass.bConvertToByteArray(sParam4Vals);

                    // The data block strings are converted by
                    // GlobalClass.bConvertStringToByteArray, while the parameters use
                    // bConvertToByteArray; the resulting lengths are checked only later, in vLoad.
                    byte[] bDB1 = new byte[GlobalClass.ciDB1_LEN];
                    byte[] bDB2 = new byte[GlobalClass.ciDB2_LEN];
                    byte[] bDB3 = new byte[GlobalClass.ciDB3_LEN];

                    // Convert Data Blocks
                    bDB1 = GlobalClass.bConvertStringToByteArray(sDataVals1);
                    bDB2 = GlobalClass.bConvertStringToByteArray(sDataVals2);
                    bDB3 = GlobalClass.bConvertStringToByteArray(sDataVals3);

                    // Create Record and add to Database
                    pr_Record = new RecordDatabase.PatientRecords(i, sName, sDescrip, sDate, bPar1, bPar2, bPar3, bPar4, 
                        bDB1, bDB2, bDB3);
                    // Keyed by ID, which equals i, so keys are contiguous from 0; vSearch and
                    // vSave index the dictionary by position and rely on this.
                    RecordDatabase.cPatientRec.Add(pr_Record.ID, pr_Record);

                    // Add ProgramRecords to TreeView
                    vAddTreeViewNode(i, i);

                }

                // Expand Root Node
                tv_RecordList.Nodes[0].Expand();

                // In save mode the search box is disabled because vSave adds tree nodes by
                // position, which assumes the tree shows every record unfiltered.
                if (bLoadSaveConfig == PD_LOAD)
                {
                    // Set focus to Search Textbox
                    tb_Search.Focus();
                }
                else
                {
                    tb_Search.Enabled = false;
                    tb_Name.Focus();
                }

            }
            catch
            {
                // Ignore
            }

        }

        /// <summary>
        /// Emptying the text raises TextChanged, which relists all records and disables this button
        /// again.
        /// </summary>
        private void btn_Clear_Click
            (
            object sender, 
            System.EventArgs e
            )
        {
            tb_Search.Text = "";
        }

        private void btn_Exit_Click
            ( object sender, 
              System.EventArgs e )
        {
            Close();        
        }

        private void btn_DeleteRec_Click
            (
            object sender, 
            System.EventArgs e
            )
        {
            try
            {
                // Zero means the root node or no selection, so there is nothing to delete.
                if (iRecordNum <= 0)
                {
                    // ERROR
                    MessageBox.Show
                    (
                        LocRM.GetString("PATDB_ERR_CannotDelRec"), 
                        GlobalClass.sErrMsgTitle, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Hand
                    );
                    return;
                }

                
                // The dictionary key is iRecordNum - 1, the record's ID; a missing key throws and
                // falls to the error message in the catch below.
                if (MessageBox.Show(LocRM.GetString("PATDB_ERR_AreYouSure") + "\n\n" + RecordDatabase.cPatientRec[iRecordNum-1].Name,
                                    GlobalClass.sErrMsgTitle, MessageBoxButtons.OKCancel, 
                                    MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }


                // Disable Delete Button
                btn_LoadSave.Enabled = false;
                btn_DeleteRec.Enabled = false;

                // Remove node from xml document
                XmlNode Node = XDoc.GetElementsByTagName("Patient")[iRecordNum - 1];
                // The XML position matches the ID because vLoadRecords numbers records by
                // position, so element iRecordNum - 1 is the selected record.
                Node.ParentNode.RemoveChild(Node);

                // The whole document is written back, replacing the file, so the on-disk copy
                // always reflects XDoc after the removal.
                TelroTec en = new TelroTec();
                string sEncryptedXml = en.EncryptMessage(XDoc.InnerXml);

                // Write Data
                using (StreamWriter outfile = new StreamWriter(sXmlPath + XMLDocFileName))
                {
                    outfile.Write(sEncryptedXml);
                }


                // Handle Last Element Being Deleted
                if (RecordDatabase.iLastRecNum == iRecordNum)
                {
                    // Flags that the record tracked as RecordDatabase.iLastRecNum no longer
                    // exists.
                    RecordDatabase.bCurRecDel = true;
                }

                // Remove node from treeview: the selected one, as a filtered list does not hold the
                // record at position iRecordNum - 1
                tv_RecordList.SelectedNode.Remove();

                // Remove node from dictionary
                RecordDatabase.cPatientRec.Remove(iRecordNum - 1);

                // Update Number of Record Counter
                RecordDatabase.iMaxRecordNum = RecordDatabase.iMaxRecordNum - 1;

                // Update Text Label
                iRecordNum = 0;
                // The selection is cleared, so the counter shows 0 over the reduced total until
                // vLoadRecords rebuilds the tree and renumbers the remaining records.
                ts_RecordNo.Text = LocRM.GetString("PATDB_Records") + ": 0 / " + RecordDatabase.iMaxRecordNum.ToString();

                // Disable Load Button
                btn_LoadSave.Enabled = false;

                // Blank Out Textboxes
                tb_Name.Text = "";
                tb_Descrip.Text = "";

                // Reload Records
                vLoadRecords();

            }
            catch
            {
                MessageBox.Show(LocRM.GetString("PATDB_ERR_DeleteRecord"), GlobalClass.sErrMsgTitle, 
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Maps the clicked node back to a record and fills the name and description boxes. The
        /// description and date child nodes carry the same Tag as their parent, so clicking any of
        /// them selects the same record.
        /// </summary>
        private void tv_RecordList_AfterSelect
            (
            object sender, 
            System.Windows.Forms.TreeViewEventArgs e
            )
        {

            // No selection handling in save mode
            if (bLoadSaveConfig == PD_SAVE)
            {
                // Save mode uses the text boxes for new input, so a selection must not overwrite
                // them.
                return;
            }

            try
            {
                // Convert.ToInt32 on a null Tag gives 0, which is how the root node maps to "no
                // record"; a Tag that cannot be converted also ends as 0 through the catch.
                iRecordNum = Convert.ToInt32(tv_RecordList.SelectedNode.Tag);
            }
            catch
            {
                iRecordNum = 0;
            }

            try
           {
               // Root or unreadable selection: clear the fields, disable Delete and Load, and show
               // 0 over the total.
               if (iRecordNum == 0)
               {
                    tb_Name.Text = "";
                    tb_Descrip.Text = "";
                    btn_DeleteRec.Enabled = false;
                    if (bLoadSaveConfig == PD_LOAD)
                    {
                        btn_LoadSave.Enabled = false;
                    }
                    ts_RecordNo.Text = LocRM.GetString("PATDB_Records") + ": 0 / " + RecordDatabase.iMaxRecordNum.ToString();
                    return;
               }

                
                // Get Record Name and Description
                tb_Name.Text = RecordDatabase.cPatientRec[iRecordNum - 1].Name;
                // A Tag whose ID is no longer in the dictionary throws here, and the catch reports
                // it as not a valid record.
                tb_Descrip.Text = RecordDatabase.cPatientRec[iRecordNum - 1].Description;

                // Enable Load Button
                btn_LoadSave.Enabled = true;

                // Check First Node
                if (iRecordNum > 0)
                {
                    btn_DeleteRec.Enabled = true;
                }
                else
                {
                    btn_DeleteRec.Enabled = false;
                }

            }
            catch
            {
                iRecordNum = 0;
                tb_Name.Text = "";
                tb_Descrip.Text = "";
                if (bLoadSaveConfig == PD_LOAD)
                {
                    btn_LoadSave.Enabled = false;
                }
           
                MessageBox.Show(LocRM.GetString("PATDB_ERR_NotValidRec"), GlobalClass.sErrMsgTitle,                                
                                MessageBoxButtons.OK, MessageBoxIcon.Question);
            }

            // For example, selecting the third record's node in a list of five shows "Records: 3 /
            // 5".
            ts_RecordNo.Text = LocRM.GetString("PATDB_Records") + ": " + iRecordNum.ToString() + " / " + RecordDatabase.iMaxRecordNum.ToString();
        }

        /// <summary>
        /// Single button whose action depends on the mode fixed at construction.
        /// </summary>
        private void btn_LoadSave_Click
            (
            object sender, 
            System.EventArgs e
            )
        {
            if (bLoadSaveConfig == PD_LOAD)
            {
                vLoad();
            }
            else
            {
                vSave();
            }
        }

        /// <summary>
        /// Copies the selected record's three data blocks into GlobalClass.bBlock1 to bBlock3 and
        /// hands its number to RecordDatabase before closing. Each block must have exactly the
        /// length in GlobalClass.ciDB1_LEN to ciDB3_LEN; a mismatch stops the load, but blocks
        /// checked earlier have already been copied into the global buffers by then.
        /// </summary>
        private void vLoad()
        {
            try
            {
                // Verify With User
                 if (MessageBox.Show(LocRM.GetString("PATDB_UserLoadRecord") + "\n\n" + RecordDatabase.cPatientRec[iRecordNum - 1].Name,
                                     GlobalClass.sErrMsgTitle, MessageBoxButtons.OKCancel, 
                                     MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    // Cancel - No Load
                    btn_LoadSave.Enabled = false;
                    return;
                }

                // Check Data Length of Each Data Block
                int iBlock1Len = RecordDatabase.cPatientRec[iRecordNum-1].DataBlock1.Length;
                // The lengths come from the byte arrays built from the XML text in vLoadRecords,
                // so a shortened or padded DataBlock element shows up here as a wrong length.
                int iBlock2Len = RecordDatabase.cPatientRec[iRecordNum-1].DataBlock2.Length;
                int iBlock3Len = RecordDatabase.cPatientRec[iRecordNum-1].DataBlock3.Length;
                
                // Copy Data to Buffers
                if (iBlock1Len == GlobalClass.ciDB1_LEN)
                {
                    // Copies into the existing global array rather than replacing it, so other
                    // holders of GlobalClass.bBlock1 see the new bytes.
                    System.Array.Copy(RecordDatabase.cPatientRec[iRecordNum-1].DataBlock1, GlobalClass.bBlock1, GlobalClass.ciDB1_LEN);
                }
                else
                {
                    // Block 1 had the wrong length, so no blocks are copied and the form stays
                    // open.
                    MessageBox.Show(LocRM.GetString("PATDB_ERR_RecCorrupted"), GlobalClass.sErrMsgTitle, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (iBlock2Len == GlobalClass.ciDB2_LEN)
                {
                    System.Array.Copy(RecordDatabase.cPatientRec[iRecordNum-1].DataBlock2, GlobalClass.bBlock2, GlobalClass.ciDB2_LEN);
                }
                else
                {
                    MessageBox.Show(LocRM.GetString("PATDB_ERR_RecCorrupted"), GlobalClass.sErrMsgTitle, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (iBlock3Len == GlobalClass.ciDB3_LEN)
                {
                    System.Array.Copy(RecordDatabase.cPatientRec[iRecordNum-1].DataBlock3, GlobalClass.bBlock3, GlobalClass.ciDB3_LEN);
                }
                else
                {
                    MessageBox.Show(LocRM.GetString("PATDB_ERR_RecCorrupted"), GlobalClass.sErrMsgTitle, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Induce GUI Update
                GlobalClass.UpdateGUI = true;
                // The global record number is 1-based, like iRecordNum, and is set only after all
                // three blocks have been copied.
                RecordDatabase.iRecordNum = iRecordNum;
                Close();
            }
            catch
            {
                MessageBox.Show(LocRM.GetString("PATDB_ERR_OpenRecord"), GlobalClass.sErrMsgTitle, 
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Appends the current global parameter and data buffers as a new record with the next free
        /// ID, which equals the current record count. It updates the dictionary, the tree and XDoc,
        /// writes the whole file, and then closes. If anything throws, it shows an error and
        /// returns before the static counters are updated.
        /// </summary>
        private void vSave()
        {
            // For example, with three records stored (IDs 0 to 2), the new record gets ID 3 and
            // becomes record number 4 after the increment below.
            int i = RecordDatabase.iMaxRecordNum;
            try
            {
                // Ensure There has Been Some Input
                if (tb_Name.Text == "")
                {
                    // Both a name and a description are required; whitespace-only text passes
                    // these checks.
                    MessageBox.Show(LocRM.GetString("PATDB_ProvideName"), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, 
                        MessageBoxIcon.Information);
                    return;
                }

                // Ensure There has Been Some Input
                if (tb_Descrip.Text == "")
                {
                    MessageBox.Show(LocRM.GetString("PATDB_ProvideDescrip"), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, 
                        MessageBoxIcon.Information);
                    return;
                }

                // Verify With User
                if (MessageBox.Show(LocRM.GetString("PATDB_UserSaveInfo") + "\n\n" + tb_Name.Text + "\n" + tb_Descrip.Text,
                                    GlobalClass.sErrMsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    // Exit if Cancel
                    return;
                }

                // Get Current Time
                DateTime now = DateTime.Now;
                // Builds the stored date as hour:minute followed by day/month/year, with two-digit
                // fields except the four-digit year.
                String sDate = now.Hour.ToString("D2") + ":" + now.Minute.ToString("D2") + " ";
                sDate = sDate + now.Day.ToString("D2") + "/" + now.Month.ToString("D2") + "/" + now.Year.ToString();

                // Create Record
                pr_Record = new RecordDatabase.PatientRecords(i, tb_Name.Text,
                    tb_Descrip.Text, sDate, GlobalClass.bParam1, GlobalClass.bParam2, GlobalClass.bParam3,
                    GlobalClass.bParam4, GlobalClass.bBlock1, GlobalClass.bBlock2, GlobalClass.bBlock3);

                // Add Record to Database
                RecordDatabase.cPatientRec.Add(i, pr_Record);

                // From here on i is the 1-based number of the new record, so its dictionary key is
                // i - 1.
                i++;

                // Add Record to TreeView
                tv_RecordList.Nodes[0].Nodes.Add(RecordDatabase.cPatientRec[i - 1].Name);
                // Nodes[i - 1] is the node just added, which holds only while the tree lists every
                // record in order; save mode disables search for that reason. The tag-less nodes
                // added here are not used again because the form closes after a successful save.
                tv_RecordList.Nodes[0].Nodes[i - 1].Nodes.Add(LocRM.GetString("PATDB_Description") + ":    " + RecordDatabase.cPatientRec[i - 1].Description);
                tv_RecordList.Nodes[0].Nodes[i - 1].Nodes.Add(LocRM.GetString("PATDB_Created") + ":        " + RecordDatabase.cPatientRec[i - 1].Date);
                tv_RecordList.Nodes[0].Expand();

                // Update Label
                ts_RecordNo.Text = LocRM.GetString("PATDB_Records") + ": 0 / " + i.ToString();
                //
                // Save Record to XML File
                //
                XmlElement XmlPatient = XDoc.CreateElement("Patient");
                // The elements are appended below in the fixed order that vLoadRecords reads by
                // position.
                XmlElement XmlName = XDoc.CreateElement("Name");
                XmlName.InnerText = tb_Name.Text;
                XmlElement XmlDescription = XDoc.CreateElement("Description");
                XmlDescription.InnerText = tb_Descrip.Text;
                XmlElement XmlDate = XDoc.CreateElement("Date");
                XmlDate.InnerText = sDate;

                XmlElement XmlParam1 = XDoc.CreateElement("Parameter1");
                // Parameters go through GlobalClass.sConvertToString, which vLoadRecords reverses
                // with bConvertToByteArray.
                XmlParam1.InnerText = GlobalClass.sConvertToString(GlobalClass.bParam1);
                XmlElement XmlParam2 = XDoc.CreateElement("Parameter2");
                XmlParam2.InnerText = GlobalClass.sConvertToString(GlobalClass.bParam2);
                XmlElement XmlParam3 = XDoc.CreateElement("Parameter3");
                XmlParam3.InnerText = GlobalClass.sConvertToString(GlobalClass.bParam3);
                XmlElement XmlParam4 = XDoc.CreateElement("Parameter4");
                XmlParam4.InnerText = GlobalClass.sConvertToString(GlobalClass.bParam4);
                XmlElement DataBlock1 = XDoc.CreateElement("DataBlock1");

                string myString1 = null;

                // Each byte becomes two uppercase hex digits, so byte 10 gives "0A" and a 3-byte
                // block gives a 6-character string; += on the initial null string starts from
                // empty text.
                for (int k = 0; k < GlobalClass.bDataBlock1.Length; k++)
                {
                    myString1 += GlobalClass.bDataBlock1[k].ToString("X2");
                }

                // The hex text is built from GlobalClass.bDataBlock1 to bDataBlock3, while the
                // record object above holds GlobalClass.bBlock1 to bBlock3.
                DataBlock1.InnerText = myString1;

                XmlElement DataBlock2 = XDoc.CreateElement("DataBlock2");
                string myString2 = null;

                for (int k = 0; k < GlobalClass.bDataBlock2.Length; k++)
                {
                    myString2 += GlobalClass.bDataBlock2[k].ToString("X2");
                }

                DataBlock2.InnerText = myString2;

                XmlElement DataBlock3 = XDoc.CreateElement("DataBlock3");
                string myString3 = null;

                for (int k = 0; k < GlobalClass.bDataBlock3.Length; k++)
                {
                    myString3 += GlobalClass.bDataBlock3[k].ToString("X2");
                }

                DataBlock3.InnerText = myString3;

                XmlPatient.AppendChild(XmlName);
                XmlPatient.AppendChild(XmlDescription);
                XmlPatient.AppendChild(XmlDate);
                XmlPatient.AppendChild(XmlParam1);
                XmlPatient.AppendChild(XmlParam2);
                XmlPatient.AppendChild(XmlParam3);
                XmlPatient.AppendChild(XmlParam4);
                XmlPatient.AppendChild(DataBlock1);
                XmlPatient.AppendChild(DataBlock2);
                XmlPatient.AppendChild(DataBlock3);

                // The new Patient element goes last under the root, so its XML position equals the
                // ID i - 1 given above.
                XDoc.DocumentElement.AppendChild(XmlPatient);

                // Save File
                string sXml = XDoc.InnerXml;
                // The full document replaces the file contents each time a record is saved.
                TelroTec en = new TelroTec();
                sXml = en.EncryptMessage(sXml);

                // Write Data
                using (StreamWriter outfile = new StreamWriter(sXmlPath + XMLDocFileName))
                {
                    outfile.Write(sXml);
                }

                // Clear Textboxes
                tb_Name.Text = "";
                tb_Descrip.Text = "";
            
            }
            catch
            {
                MessageBox.Show(LocRM.GetString("PATDB_ERR_SaveRecord"), GlobalClass.sErrMsgTitle, 
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Update Static Storage
            RecordDatabase.iMaxRecordNum = i;
            // Both counters are updated only after the file write has succeeded; vLoad sets the
            // same global record number when a record is loaded.
            RecordDatabase.iRecordNum = i;

            // Induce GUI Update
            GlobalClass.UpdateGUI = true;

            Close();

        }
 
        /// <summary>
        /// Every keystroke rebuilds the tree, which also clears the selection and the name and
        /// description fields.
        /// </summary>
        private void tb_Search_TextChanged
            (object sender, 
             System.EventArgs e)
        {

            // Empty the Textbox
            if (tb_Search.Text == "")
            {
                // An empty box relists every record and disables Clear, since there is nothing to
                // clear.
                vSearch(AddAllRecords);
                btn_Clear.Enabled = false;
                return;
            }
            else
            {
                vSearch(AddOnlySearchResults);
                btn_Clear.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the tree from the shared dictionary. It walks keys 0 to Count - 1, so it relies
        /// on the contiguous IDs that vLoadRecords creates. In filter mode, j counts matches and j
        /// - 1 is the position of the node just added, while the node Tag still carries the
        /// record's real ID + 1.
        /// </summary>
        public void vSearch(bool bState)
        {
            // Reset Textboxes
            tb_Name.Text = "";
            tb_Descrip.Text = "";
            btn_LoadSave.Enabled = false;
            btn_DeleteRec.Enabled = false;

            // Clear TreeView
            tv_RecordList.Nodes[0].Nodes.Clear();

            // Add Items to Treeview
            int j = 0;
            // For example, names "Ann", "Bob" and "Anna" with search text "An" add two nodes at
            // positions 0 and 1, tagged 1 and 3. The String.Contains match is case-sensitive, so
            // "an" finds neither.
            for (int i = 0; i < RecordDatabase.cPatientRec.Count; i++)
            {
                // Search Window State
                if (bState == AddOnlySearchResults)
                {
                    // Only Add Search Results
                    if (RecordDatabase.cPatientRec[i].Name.Contains(tb_Search.Text))
                    {
                        // Incremented before the call so that j - 1 indexes the node
                        // vAddTreeViewNode is about to append.
                        j++;
                        vAddTreeViewNode(i, j - 1);
                    }
                }
                else
                {
                    // Add all records
                    vAddTreeViewNode(i, i);
                }
            }
            
            // j stays 0 when every record is listed, so the "Found" label appears only for a
            // filtered list with at least one match.
            if ((j > 0) && (j <= RecordDatabase.cPatientRec.Count))
            {
                toolStripSeparator1.Visible = true;
                ts_SearchResults.Visible = true;
                ts_SearchResults.Text = LocRM.GetString("PATDB_LblFound") + " " + j.ToString() + " " + LocRM.GetString("PATDB_LblRecords");
            }
            else
            {
                toolStripSeparator1.Visible = false ;
                ts_SearchResults.Visible = false;
            }
        }

        /// <summary>
        /// Enter in the name box moves focus on to the description box.
        /// </summary>
        private void tb_Name_KeyDown
            (
            object sender, 
            KeyEventArgs e
            )
        {
            if (e.KeyCode == Keys.Enter)
            {
                tb_Descrip.Focus();
            }
        }

        /// <summary>
        /// Enter in the search box moves focus to the Load/Save button so the selected record can
        /// be acted on by keyboard.
        /// </summary>
        private void tb_Search_KeyDown
            (
            object sender, 
            KeyEventArgs e
            )
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Set Focus to LoadSave
                btn_LoadSave.Focus();
            }
        }

        /// <summary>
        /// Not connected to any event in InitializeComponent.
        /// </summary>
        private void tb_Search_Click
            (
            object sender,
            MouseEventArgs e
            )
        {
        }

        /// <summary>
        /// Not connected to any event in InitializeComponent.
        /// </summary>
        private void tb_Search_Leave
            (
            object sender,
            EventArgs e
            )
        {
        }

        /// <summary>
        /// Appends one top-level node for the record with key iRecNo, plus description and
        /// creation-date children. iNodeNo must be the index the new top node gets under the root,
        /// meaning the current child count before this call. All three nodes carry ID + 1 as their
        /// Tag. Errors such as a missing key are swallowed, which can leave a top node without its
        /// children.
        /// </summary>
        public void vAddTreeViewNode
            (
            int iRecNo, 
            int iNodeNo
            )
        {
            try
            {
                TreeNode tNode = new TreeNode();
                tNode.Name = RecordDatabase.cPatientRec[iRecNo].Name;
                tNode.Text = RecordDatabase.cPatientRec[iRecNo].Name;
                // Tag is ID + 1 so that a real record is never 0, the value AfterSelect reads as
                // "no record".
                tNode.Tag = RecordDatabase.cPatientRec[iRecNo].ID + 1;        // Add ID to Node Tag
                tv_RecordList.Nodes[0].Nodes.Add(tNode);

                TreeNode tNode1 = new TreeNode();
                tNode1.Name = LocRM.GetString("PATDB_Description") + ": " + RecordDatabase.cPatientRec[iRecNo].Description;
                tNode1.Text = LocRM.GetString("PATDB_Description") + ": " + RecordDatabase.cPatientRec[iRecNo].Description;
                tNode1.Tag = RecordDatabase.cPatientRec[iRecNo].ID + 1;        // Add ID to Node Tag
                // Reaches the parent by position rather than through tNode; a wrong iNodeNo
                // attaches these children to another record's node or throws.
                tv_RecordList.Nodes[0].Nodes[iNodeNo].Nodes.Add(tNode1);

                TreeNode tNode2 = new TreeNode();
                tNode2.Name = LocRM.GetString("PATDB_Created") + ":     " + RecordDatabase.cPatientRec[iRecNo].Date;
                tNode2.Text = LocRM.GetString("PATDB_Created")+ ":     " + RecordDatabase.cPatientRec[iRecNo].Date;
                tNode2.Tag = RecordDatabase.cPatientRec[iRecNo].ID + 1;        // Add ID to Node Tag
                tv_RecordList.Nodes[0].Nodes[iNodeNo].Nodes.Add(tNode2);
            }
            catch
            {
                // Ignore Error
            }

        }

        /// <summary>
        /// Makes sure the file exists, reads it and loads XDoc, returning true only when XDoc holds
        /// the parsed document. If the file on disk is clear text, the text already read is parsed
        /// as is and the file is rewritten in place by TelroTec.EncryptFile; otherwise the text is
        /// passed through DecryptMessage first. Any failure shows an error, closes the form and
        /// returns false.
        /// </summary>
        public bool XMLOpenDatabase()
        {
            string sXml = "";

            try
            {
                // First Create the Installation File if it Doesn't Exist
                if ((System.IO.File.Exists(sXmlPath + XMLDocFileName) == false) &&
                     bCreateDefaultXMLDocument() == false)
                {
                    // ERROR
                    return false;
                }

                // Read all Data
                using (StreamReader infile = new StreamReader(sXmlPath + XMLDocFileName))
                {
                    // The whole file is read before the clear-text check, so sXml already holds
                    // the text parsed below if no decryption is needed.
                    sXml = infile.ReadToEnd();
                }

                // The clear-text check looks at the file on disk, not at the sXml string already
                // read.
                TelroTec en = new TelroTec();

                // Look for ClearText XML
                if (GlobalClass.IsClearText(sXmlPath + XMLDocFileName))
                {
                    // Let all users have access rights before encryption
                    Logs.SetAllUserAccessRights(sXmlPath + XMLDocFileName);

                    // Save Encrypted
                    if (en.EncryptFile(sXmlPath + XMLDocFileName, sXmlPath + XMLDocFileName) == false)
                    {
                        // ERROR
                        MessageBox.Show(LocRM.GetString("PATDB_ERR_CannotLoadFiles_P1"), GlobalClass.sErrMsgTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Close();
                        return false;
                    }

                    // Let all users have access rights after encryption
                    Logs.SetAllUserAccessRights(sXmlPath + XMLDocFileName);
                }
                else
                {
                    // Applies only to a file that is not clear text; a result that is not
                    // well-formed XML makes LoadXml throw, which is reported by the catch.
                    sXml = en.DecryptMessage(sXml);                    
                }


                // Replaces any earlier content of XDoc, so nodes removed in a previous session in
                // memory are not kept.
                XDoc.LoadXml(sXml);

                return true;
            }
            catch
            {
                // Reached for read, conversion, access-rights or parse failures alike; all report
                // the same message.
                MessageBox.Show(LocRM.GetString("PATDB_ERR_CannotLoadFiles_P1"), GlobalClass.sErrMsgTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }

            return false;
        }

        /// <summary>
        /// Writes a new file holding only a declaration, a comment, a stylesheet instruction and an
        /// empty velrono root, so vLoadRecords finds zero Patient elements and vSave appends under
        /// that root. Returns false after showing an error if building or writing fails.
        /// </summary>
        public bool bCreateDefaultXMLDocument()
        {
            try
            {
                // Create Basic XML Document
                XDocument doc = new XDocument(
                    new XDeclaration("1.0", "utf-8", "yes"),
                    new XComment(GlobalClass.sErrMsgTitle + " Patient Database"), 
                    new XProcessingInstruction("xml-stylesheet", "href='MyStyles.css' title='Compact' type='text/css'"),
                    new XElement("velrono"));

                //Create a StringBuilder to hold the XML text.
                StringBuilder builder = new StringBuilder();

                //Create a string writer with the ability to encode.
                using (TextWriter writer = new StringWriter(builder))
                {
                    //Save the LINQ to XML output to the string writer.
                    doc.Save(writer);
                }

                // The XML text is built in memory so it can be passed through EncryptMessage
                // before anything reaches disk, the same as for saves and deletes.
                string sXml = builder.ToString();
                TelroTec en = new TelroTec();
                sXml = en.EncryptMessage(sXml);

                // Write Data
                using (StreamWriter outfile = new StreamWriter(sXmlPath + XMLDocFileName))
                {
                    outfile.Write(sXml);
                }

                // Access rights are widened after the file is written, the same call
                // XMLOpenDatabase makes around an in-place rewrite.
                Logs.SetAllUserAccessRights(sXmlPath + XMLDocFileName);

            }
            catch
            {
                MessageBox.Show(LocRM.GetString("PATDB_ERR_CannotCreateFile"), GlobalClass.sErrMsgTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches the form and closes it even
        /// when a child control has focus.
        /// </summary>
        private void PatientDatabase_KeyDown
            (
            object sender, 
            KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Disposes designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their localized layout from the form's resources and wires
        /// the event handlers. The tree's single root node also comes from the resources; all other
        /// code treats it as tv_RecordList.Nodes[0] and adds records only as its children.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientDatabase));
            this.btn_LoadSave = new System.Windows.Forms.Button();
            this.gb_LoadSave = new System.Windows.Forms.GroupBox();
            this.tb_Search = new System.Windows.Forms.TextBox();
            this.lbl_Search = new System.Windows.Forms.Label();
            this.tb_Descrip = new System.Windows.Forms.TextBox();
            this.lbl_Descrip = new System.Windows.Forms.Label();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.tb_Name = new System.Windows.Forms.TextBox();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.ts_RecordNo = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ts_SearchResults = new System.Windows.Forms.ToolStripLabel();
            this.tv_RecordList = new System.Windows.Forms.TreeView();
            this.btn_DeleteRec = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.gb_LoadSave.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_LoadSave
            // 
            resources.ApplyResources(this.btn_LoadSave, "btn_LoadSave");
            this.btn_LoadSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_LoadSave.Name = "btn_LoadSave";
            this.btn_LoadSave.UseVisualStyleBackColor = true;
            this.btn_LoadSave.Click += new System.EventHandler(this.btn_LoadSave_Click);
            // 
            // gb_LoadSave
            // 
            this.gb_LoadSave.Controls.Add(this.tb_Search);
            this.gb_LoadSave.Controls.Add(this.lbl_Search);
            this.gb_LoadSave.Controls.Add(this.tb_Descrip);
            this.gb_LoadSave.Controls.Add(this.lbl_Descrip);
            this.gb_LoadSave.Controls.Add(this.btn_Clear);
            this.gb_LoadSave.Controls.Add(this.tb_Name);
            this.gb_LoadSave.Controls.Add(this.lbl_Name);
            resources.ApplyResources(this.gb_LoadSave, "gb_LoadSave");
            this.gb_LoadSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_LoadSave.Name = "gb_LoadSave";
            this.gb_LoadSave.TabStop = false;
            // 
            // tb_Search
            // 
            resources.ApplyResources(this.tb_Search, "tb_Search");
            this.tb_Search.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tb_Search.Name = "tb_Search";
            this.tb_Search.TextChanged += new System.EventHandler(this.tb_Search_TextChanged);
            this.tb_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Search_KeyDown);
            // 
            // lbl_Search
            // 
            resources.ApplyResources(this.lbl_Search, "lbl_Search");
            this.lbl_Search.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Search.Name = "lbl_Search";
            // 
            // tb_Descrip
            // 
            resources.ApplyResources(this.tb_Descrip, "tb_Descrip");
            this.tb_Descrip.Name = "tb_Descrip";
            // 
            // lbl_Descrip
            // 
            resources.ApplyResources(this.lbl_Descrip, "lbl_Descrip");
            this.lbl_Descrip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Descrip.Name = "lbl_Descrip";
            // 
            // btn_Clear
            // 
            resources.ApplyResources(this.btn_Clear, "btn_Clear");
            this.btn_Clear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // tb_Name
            // 
            resources.ApplyResources(this.tb_Name, "tb_Name");
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Name_KeyDown);
            // 
            // lbl_Name
            // 
            resources.ApplyResources(this.lbl_Name, "lbl_Name");
            this.lbl_Name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Name.Name = "lbl_Name";
            // 
            // ts_RecordNo
            // 
            this.ts_RecordNo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_RecordNo.Name = "ts_RecordNo";
            resources.ApplyResources(this.ts_RecordNo, "ts_RecordNo");
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_RecordNo,
            this.toolStripSeparator1,
            this.ts_SearchResults});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Stretch = true;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ts_SearchResults
            // 
            this.ts_SearchResults.Name = "ts_SearchResults";
            resources.ApplyResources(this.ts_SearchResults, "ts_SearchResults");
            // 
            // tv_RecordList
            // 
            resources.ApplyResources(this.tv_RecordList, "tv_RecordList");
            this.tv_RecordList.Name = "tv_RecordList";
            this.tv_RecordList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tv_RecordList.Nodes")))});
            this.tv_RecordList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_RecordList_AfterSelect);
            // 
            // btn_DeleteRec
            // 
            resources.ApplyResources(this.btn_DeleteRec, "btn_DeleteRec");
            this.btn_DeleteRec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DeleteRec.Name = "btn_DeleteRec";
            this.btn_DeleteRec.UseVisualStyleBackColor = true;
            this.btn_DeleteRec.Click += new System.EventHandler(this.btn_DeleteRec_Click);
            // 
            // btn_Close
            // 
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // PatientDatabase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_DeleteRec);
            this.Controls.Add(this.btn_LoadSave);
            this.Controls.Add(this.tv_RecordList);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.gb_LoadSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PatientDatabase";
            this.Load += new System.EventHandler(this.PatientDatabase_Load);
            this.Shown += new System.EventHandler(this.PatientDatabase_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PatientDatabase_KeyDown);
            this.gb_LoadSave.ResumeLayout(false);
            this.gb_LoadSave.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
