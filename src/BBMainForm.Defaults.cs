/*
 * Loads the default device parameters and keeps the main form's mode, grip and control-option
 * controls in step with the shared settings in GlobalClass. bLoadDefaultParameters reads an XML
 * file that may be stored encrypted, encrypting it in place if it is still plain text, and copies
 * each value into GlobalClass and Coms. vUpdateGUILanguages fills every caption from LocRM and
 * rebuilds the mode combo box to match GlobalClass.GlobalMode. The vSet* methods apply per-mode
 * default selections, and the radio-button handlers switch between single-site and dual-site modes
 * or pick a transducer. Most methods both change controls and write GlobalClass.GlobalMode, so the
 * order in which they are called decides the final state.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Xml;
using System.IO;
using MELTAZA.Vienna.TellaVik.Common;
using synoRix;
using System.Xml.Serialization;

namespace synoRix
{
    public partial class BBMainForm : Form
    {
        /// <summary>
        /// Re-applies every localized caption from LocRM, refreshes the connection indicator from
        /// Coms, and rebuilds cb_Modes for the current GlobalClass.GlobalMode. It only reads
        /// GlobalMode and Transducer; it does not change them.
        /// </summary>
        private void vUpdateGUILanguages()
        {
            // If Active
            if (Coms.Instance.boConnectedToHand == true)
                vConnectionStatusIndicator(true);
            else
                vConnectionStatusIndicator(false);

            // Set all GUI language elements
            lbl_OppPriTitle.Text = LocRM.GetString("BBMAIN_OppPriTitle");
            // The same resource keys, such as BBMAIN_Default and BBMAIN_TripodGrip, are reused
            // across the four grip groups, so a translation change to one key shows up in all four
            // groups.
            lbl_OppPri_Default.Text = LocRM.GetString("BBMAIN_Default");
            lbl_OppPri_Alternate.Text = LocRM.GetString("BBMAIN_Alternate");
            lbl_OppPri_Tripod.Text = LocRM.GetString("BBMAIN_TripodGrip");
            lbl_OppPri_Power.Text = LocRM.GetString("BBMAIN_PowerGrip");
            lbl_OppPri_Trigger.Text = LocRM.GetString("BBMAIN_TriggerGrip");
            lbl_OppPri_PrecOpen.Text = LocRM.GetString("BBMAIN_PrecOpenGrip");
            lbl_OppPri_PrecClose.Text = LocRM.GetString("BBMAIN_PrecCloseGrip");

            lbl_NonOppPriTitle.Text = LocRM.GetString("BBMAIN_NonOppPriTitle");
            lbl_NonOppPri_Default.Text = LocRM.GetString("BBMAIN_Default");
            lbl_NonOppPri_Alternate.Text = LocRM.GetString("BBMAIN_Alternate");
            lbl_NonOppPri_Key.Text = LocRM.GetString("BBMAIN_KeyGrip");
            lbl_NonOppPri_Finger.Text = LocRM.GetString("BBMAIN_FingerPointGrip");
            lbl_NonOppPri_Mouse.Text = LocRM.GetString("BBMAIN_MouseGrip");
            lbl_NonOppPri_Column.Text = LocRM.GetString("BBMAIN_ColumnGrip");
            lbl_NonOppPri_Relaxed.Text = LocRM.GetString("BBMAIN_RelaxedGrip");

            lbl_OppSecTitle.Text = LocRM.GetString("BBMAIN_OppSecTitle");
            lbl_OppSec_Default.Text = LocRM.GetString("BBMAIN_Default");
            lbl_OppSec_Alternate.Text = LocRM.GetString("BBMAIN_Alternate");
            lbl_OppSec_Tripod.Text = LocRM.GetString("BBMAIN_TripodGrip");
            lbl_OppSec_Power.Text = LocRM.GetString("BBMAIN_PowerGrip");
            lbl_OppSec_Trigger.Text = LocRM.GetString("BBMAIN_TriggerGrip");
            lbl_OppSec_PrecOpen.Text = LocRM.GetString("BBMAIN_PrecOpenGrip");
            lbl_OppSec_PrecClose.Text = LocRM.GetString("BBMAIN_PrecCloseGrip");

            lbl_NonOppSecTitle.Text = LocRM.GetString("BBMAIN_NonOppSecTitle");
            lbl_NonOppSec_Default.Text = LocRM.GetString("BBMAIN_Default");
            lbl_NonOppSec_Alternate.Text = LocRM.GetString("BBMAIN_Alternate");
            lbl_NonOppSec_Key.Text = LocRM.GetString("BBMAIN_KeyGrip");
            lbl_NonOppSec_Finger.Text = LocRM.GetString("BBMAIN_FingerPointGrip");
            lbl_NonOppSec_Mouse.Text = LocRM.GetString("BBMAIN_MouseGrip");
            lbl_NonOppSec_Column.Text = LocRM.GetString("BBMAIN_ColumnGrip");
            lbl_NonOppSec_Relaxed.Text = LocRM.GetString("BBMAIN_RelaxedGrip");

            lbl_OppPri_Default.Text = LocRM.GetString("BBMAIN_Default");
            lbl_OppPri_Alternate.Text = LocRM.GetString("BBMAIN_Alternate");
            lbl_NonOppPri_Default.Text = LocRM.GetString("BBMAIN_Default");
            lbl_NonOppPri_Alternate.Text = LocRM.GetString("BBMAIN_Alternate");
            lbl_OppSec_Default.Text = LocRM.GetString("BBMAIN_Default");
            lbl_OppSec_Alternate.Text = LocRM.GetString("BBMAIN_Alternate");
            lbl_NonOppSec_Default.Text = LocRM.GetString("BBMAIN_Default");
            lbl_NonOppSec_Alternate.Text = LocRM.GetString("BBMAIN_Alternate");

            // If Transducer matches none of the three constants, lbl_Transducer keeps whatever
            // text it already had, possibly in the previous language.
            switch (GlobalClass.Transducer)
            {
                case GlobalClass.TD_ELECTRODES:
                    lbl_Transducer.Text = "- " + LocRM.GetString("BBMAIN_Electrodes");
                    break;
                case GlobalClass.TD_LINEAR:
                    lbl_Transducer.Text = "- " + LocRM.GetString("BBMAIN_LinearTrans");
                    break;
                case GlobalClass.TD_FSR:
                    lbl_Transducer.Text = "- " + LocRM.GetString("BBMAIN_FSR");
                    break;
            }

            gb_ControlResponse.Text = LocRM.GetString("BBMAIN_ControlResponse");
            gb_ControlStrategy.Text = LocRM.GetString("BBMAIN_ControlStrategy");
            gb_ControlOptions.Text = LocRM.GetString("BBMAIN_ControlOptions");
            gb_OpenCloseStrat.Text = LocRM.GetString("BBMAIN_OpenCloseStrat");
            gb_Modes.Text = LocRM.GetString("BBMAIN_Modes");
            gb_RecordInfo.Text = LocRM.GetString("BBMAIN_RecordInfo");
            gb_ChangeInd.Text = LocRM.GetString("BBMAIN_Change_Indication");

            rb_DualSite.Text = LocRM.GetString("BBMAIN_DualSite");
            rb_SingleSite.Text = LocRM.GetString("BBMAIN_SingleSite");
            rb_Proportional.Text = LocRM.GetString("BBMAIN_PropElec");
            rb_Threshold.Text = LocRM.GetString("BBMAIN_ThreshElec");
            if (GlobalClass.GlobalMode < Mode_4)
            {
                // Below Mode_4 the electrode captions come from the single-letter keys, and from
                // Mode_4 up they come from the paired keys. vSetOpenCloseStrategy chooses between
                // the same two sets, so both places must agree.
                rb_Electrode_A.Text = LocRM.GetString("BBMAIN_Elec_B");
                rb_Electrode_B.Text = LocRM.GetString("BBMAIN_Elec_A");
            }
            else
            {
                rb_Electrode_A.Text = LocRM.GetString("BBMAIN_Elec_A_B");
                rb_Electrode_B.Text = LocRM.GetString("BBMAIN_Elec_B_A");
            }

            cb_Beep.Text = LocRM.GetString("BBMAIN_Beep");
            cb_Vibrate.Text = LocRM.GetString("BBMAIN_Vibrate");

            btn_Save.Text = LocRM.GetString("BBMAIN_Save");
            btn_ReadHand.Text = LocRM.GetString("BBMAIN_ReadHand");
            btn_SendHand.Text = LocRM.GetString("BBMAIN_SendHand");
            btn_History.Text = LocRM.GetString("BBMAIN_History");
            btn_RestoreDfts.Text = LocRM.GetString("BBMAIN_RestoreDfts");
            btn_ElecScreen.Text = LocRM.GetString("BBMAIN_ElecScreen");
            btn_CoconScreen.Text = LocRM.GetString("BBMAIN_CoconScreen");
            btn_AdvOptions.Text = LocRM.GetString("BBMAIN_AdvOptions");
            btn_BTCom.Text = LocRM.GetString("COMWIN_FormTitle");
            btn_DevInfo.Text = LocRM.GetString("BBMAIN_DeviceInfo");
            btn_SendhandActive.Text = LocRM.GetString("BBMAIN_SendHand");

            lbl_RecName.Text = LocRM.GetString("BBMAIN_RecName");
            lbl_RecDescr.Text = LocRM.GetString("BBMAIN_RecDescrip");
            lbl_RecDate.Text = LocRM.GetString("BBMAIN_RecDate");
            lbl_RecSerial.Text = LocRM.GetString("BBMAIN_RecSerialNum");
            lbl_RecId.Text = LocRM.GetString("BBMAIN_RecRecords");

            base.Text = LocRM.GetString("MAIN_ToolStripMain");

            this.lbl_Mode.Text = LocRM.GetString("BBMAIN_ModeAvailMode");
            this.lbl_GripChange.Text = LocRM.GetString("BBMAIN_ModeGripInfo");
            // cb_LanguageBox's handler is not detached here, so any SelectedIndexChanged handler
            // on it runs if this assignment changes the index.
            this.cb_LanguageBox.SelectedIndex = Languages.Instance.LanguageIndex;

            this.lbl_Myonik.Text = LocRM.GetString("BBMAIN_Myonik");
            this.lbl_Changes.Text = LocRM.GetString("BBMAIN_Changes");

            this.btn_ChangeElectrodes.Text = LocRM.GetString("BBMAIN_SetControlOption");


            // The mode handler is detached while the list is cleared and re-selected, so filling
            // the combo box does not count as a user mode change. It is attached again at the end
            // of this method and must stay paired with that call.
            cb_Modes.SelectedIndexChanged -= new System.EventHandler(this.cbMode_SelectedIndexChanged);

            // Set mode combobox data
            if (GlobalClass.GlobalMode < Mode_4)
            {
                // Clearing resets SelectedIndex to -1. If GlobalMode matches no case in the switch
                // below, the box stays with nothing selected.
                cb_Modes.Items.Clear();
                cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_0"));
                cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_1"));
                cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_2"));
                cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_3"));
            }
            else
            {
                cb_Modes.Items.Clear();
                cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_4"));
                cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_5"));
            }

            // Set mode combobox value GUI language
            switch (GlobalClass.GlobalMode)
            {
                // Each mode maps to its position in the list that was just loaded. For example,
                // Mode5 is index 1 of the two dual-site entries, and Mode3 is index 3 of the four
                // single-site entries.
                case (byte)GlobalClass.SingleSiteMode.Mode0:
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode0GripInfo");
                    cb_Modes.SelectedIndex = 0;
                    break;
                case (byte)GlobalClass.SingleSiteMode.Mode1:
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode1GripInfo");
                    cb_Modes.SelectedIndex = 1;
                    break;
                case (byte)GlobalClass.SingleSiteMode.Mode2:
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode2GripInfo");
                    cb_Modes.SelectedIndex = 2;
                    break;
                case (byte)GlobalClass.SingleSiteMode.Mode3:
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode3GripInfo");
                    cb_Modes.SelectedIndex = 3;
                    break;
                case (byte)GlobalClass.DualSiteMode.Mode45:
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode4GripInfo");
                    cb_Modes.SelectedIndex = 0;
                    break;
                case (byte)GlobalClass.DualSiteMode.Mode5:
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode5GripInfo");
                    cb_Modes.SelectedIndex = 1;
                    break;
            }

            // Re-attached only after SelectedIndex has been set, so the assignments above never
            // reach cbMode_SelectedIndexChanged.
            cb_Modes.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
        }

        /// <summary>
        /// Builds the path of the defaults file from GlobalClass.dataPath and loads it. The
        /// relative part begins with a backslash, so dataPath is joined by plain concatenation
        /// rather than Path.Combine.
        /// </summary>
        private void ReadDefaultParameters()
        {
            string sBaseFolder = GlobalClass.dataPath;
            string sFileLocation = @"\Bin\DefaultParameters.xml";

            string sXDocFileName = string.Format(@"{0}{1}", sBaseFolder, sFileLocation);
            // The && runs the load first, and the File.Exists check happens only when the load has
            // returned false. A missing file therefore shows the generic load error from
            // bLoadDefaultParameters and then this not-found message.
            if (bLoadDefaultParameters(sXDocFileName) == false && !File.Exists(sXDocFileName))
                MessageBox.Show(@"The default parameters file cannot be found." + "\n" +
                                    "Please contact Example Prosthetics Ltd. for support.",
                                    GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// Returns true only when every expected element was found and converted. Any exception,
        /// including a missing file, a bad decrypt, a missing tag or a non-numeric value, ends in
        /// the catch, which shows a message and returns false.
        /// </summary>
        private bool bLoadDefaultParameters(string sXDocFileName)
        {
            try
            {
                // A missing file is turned into an exception so that it takes the same catch path
                // and message as every other failure.
                if (System.IO.File.Exists(sXDocFileName) == false)
                {
                    throw new FileLoadException();
                }

                // The raw file text is read before any encryption, so a plain-text file is still
                // parsed from this unencrypted copy after it has been encrypted on disk.
                string sEncryptedFileContent = "";
                using (StreamReader sr = new StreamReader(sXDocFileName))
                {
                    sEncryptedFileContent = sr.ReadToEnd();
                }

                TelroTec oEncryptor = new TelroTec();

                // A plain-text file is encrypted in place (input and output are the same path) and
                // then given access rights for all users. An encrypted file is instead decrypted
                // in memory, and the file on disk is left as it is.
                if (GlobalClass.IsClearText(sXDocFileName) == true)
                {
                    if (false == oEncryptor.EncryptFile(sXDocFileName, sXDocFileName))
                    {
                        MessageBox.Show(string.Format("An error has occured while encrypting Default Parameters.\r" +
                            "Please contact Example Prosthetics Ltd. group for support."),
                            GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A failed encryption returns false without parsing, so none of the
                        // GlobalClass values are updated in that case.
                        return false;
                    }
                    else
                    {
                        Logs.SetAllUserAccessRights(sXDocFileName);
                    }
                }
                else
                {
                    // Only this branch replaces the buffer, so from here on sEncryptedFileContent
                    // holds plain XML in both branches.
                    sEncryptedFileContent = oEncryptor.DecryptMessage(sEncryptedFileContent);
                }

                /* Load XDoc */
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities that the file
                // refers to.
                xDoc.XmlResolver = null;
                xDoc.LoadXml(sEncryptedFileContent);

                /*Thresholds  */
                XmlNodeList threshMax1 = xDoc.GetElementsByTagName("threshmax1");

                XmlNodeList threshOn1 = xDoc.GetElementsByTagName("threshon");

                XmlNodeList threshMax2 = xDoc.GetElementsByTagName("threshmax2");

                XmlNodeList threshOn2 = xDoc.GetElementsByTagName("threshon2");

                XmlNodeList coconSpace = xDoc.GetElementsByTagName("coconspace");

                XmlNodeList coconThres1 = xDoc.GetElementsByTagName("coconthreshold1");

                XmlNodeList coconThres2 = xDoc.GetElementsByTagName("coconthreshold2");

                /* Current  */

                XmlNodeList currentHigh = xDoc.GetElementsByTagName("currenthigh");

                /*  Change timers  */

                XmlNodeList changeTimBox = xDoc.GetElementsByTagName("changetimer");

                XmlNodeList changeTimDis = xDoc.GetElementsByTagName("changedirtimer");

                XmlNodeList changeTimDirChange = xDoc.GetElementsByTagName("dirchange");

                /*Dwell mode  */

                XmlNodeList mode2DwellThresh = xDoc.GetElementsByTagName("openmin");

                XmlNodeList mode2DwellTime = xDoc.GetElementsByTagName("openmax");

                XmlNodeList openHoldTime = xDoc.GetElementsByTagName("openlow");

                XmlNodeList closeHoldTime = xDoc.GetElementsByTagName("openupp");
                /*Speed  */
                XmlNodeList openSpeed = xDoc.GetElementsByTagName("speedopen");

                XmlNodeList closeSpeed = xDoc.GetElementsByTagName("speedclose");
                /* Mode Settings  */

                XmlNodeList mode0InvSig = xDoc.GetElementsByTagName("mode0invsig");

                XmlNodeList mode45SigThresh = xDoc.GetElementsByTagName("threshold");

                /* Changed done without any user influence or feedback beying displayed  */
                XmlNodeList deferredReset = xDoc.GetElementsByTagName("defreset");

                // The three device names are read as raw text, with no conversion, so an empty
                // element gives an empty name rather than an error.
                XmlNodeList bt_dongle_name = xDoc.GetElementsByTagName("bt_dongle_name");
                XmlNodeList red_rf_dongle_name = xDoc.GetElementsByTagName("red_rf_dongle_name");
                XmlNodeList black_rf_dongle_name = xDoc.GetElementsByTagName("black_rf_dongle_name");

                /* Coms Settings*/
                XmlNodeList wmi_query = xDoc.GetElementsByTagName("wmi_query");


                // An absent tag makes the list empty, [0] returns null, and InnerText then throws
                // into the catch. Values assigned before that point stay in GlobalClass, so a
                // failed load can leave some globals updated and others unchanged.
                GlobalClass.GlobalThreshOn1 = Convert.ToInt32(threshOn1[0].InnerText);
                GlobalClass.GlobalThreshOn2 = Convert.ToInt32(threshOn2[0].InnerText);

                GlobalClass.GlobalThreshMax1 = Convert.ToInt32(threshMax1[0].InnerText);
                GlobalClass.GlobalThreshMax2 = Convert.ToInt32(threshMax2[0].InnerText);


                GlobalClass.GlobalCoconThreshold1 = Convert.ToInt32(coconThres1[0].InnerText);
                GlobalClass.GlobalCoconThreshold2 = Convert.ToInt32(coconThres2[0].InnerText);
                GlobalClass.GlobalCoconSpace = Convert.ToInt32(coconSpace[0].InnerText);

                GlobalClass.GlobalOpenSpeed = Convert.ToInt32(openSpeed[0].InnerText);
                GlobalClass.GlobalCloseSpeed = Convert.ToInt32(closeSpeed[0].InnerText);

                GlobalClass.GlobalGripCurrent = Convert.ToInt32(currentHigh[0].InnerText);

                GlobalClass.GlobalMode15SwBackTime = Convert.ToInt32(changeTimDis[0].InnerText);
                GlobalClass.GlobalMode14SwTimeLim = Convert.ToInt32(changeTimBox[0].InnerText);

                // Any positive integer turns inversion on. Zero or a negative value turns it off,
                // so "2" gives true and "-1" gives false.
                if (Convert.ToInt32(mode0InvSig[0].InnerText) > 0)
                    GlobalClass.GlobalMode0InvertSignal = true;
                else
                    GlobalClass.GlobalMode0InvertSignal = false;

                // Convert.ToBoolean on a string accepts only "True" or "False" in any letter case.
                // A value such as "1" throws FormatException and fails the whole load.
                GlobalClass.bDeferredReset = Convert.ToBoolean(deferredReset[0].InnerText);

                GlobalClass.GlobalMode1OpenDwellTime = Convert.ToInt32(openHoldTime[0].InnerText);
                GlobalClass.GlobalMode1CloseDwellTime = Convert.ToInt32(closeHoldTime[0].InnerText);
                GlobalClass.GlobalMode2DwellThresh = Convert.ToInt32(mode2DwellThresh[0].InnerText);
                GlobalClass.GlobalMode2DwellTime = Convert.ToInt32(mode2DwellTime[0].InnerText);
                GlobalClass.GlobalMode3DirChangeTime = Convert.ToInt32(changeTimDirChange[0].InnerText);

                GlobalClass.GlobalMode45FirstSigThresh = Convert.ToInt32(mode45SigThresh[0].InnerText);
                GlobalClass.sBluetooth_Name = bt_dongle_name[0].InnerText;
                GlobalClass.sRF_Name_RED = red_rf_dongle_name[0].InnerText;
                GlobalClass.sRF_Name_BLK = black_rf_dongle_name[0].InnerText;

                // The last value read. Coms only receives its query when every earlier element
                // parsed successfully.
                Coms.Instance.WMIQuery = wmi_query[0].InnerText;
            }
            catch
            {
                // The same message is shown for every failure type, so the exception detail is not
                // shown to the user.
                MessageBox.Show(string.Format("An error has occured while loading Default Parameters.\r" +
                   "Please contact Example Prosthetics Ltd. group for support."),
                   GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Enables the Default and Alternate radio buttons and their row labels in all four grip
        /// groups. It can be used to undo vDisableGripPatterns before a mode that allows every
        /// grip.
        /// </summary>
        private void vEnableGripPatterns()
        {
            this.rb_OppPriDft_Tripod.Enabled = true;
            this.rb_OppPriDft_Power.Enabled = true;
            this.rb_OppPriDft_Trigger.Enabled = true;
            this.rb_OppPriDft_PrecOpen.Enabled = true;
            this.rb_OppPriDft_PrecClose.Enabled = true;
            this.rb_OppPriAlt_Tripod.Enabled = true;
            this.rb_OppPriAlt_Power.Enabled = true;
            this.rb_OppPriAlt_Trigger.Enabled = true;
            this.rb_OppPriAlt_PrecOpen.Enabled = true;
            this.rb_OppPriAlt_PrecClose.Enabled = true;
            this.lbl_OppPri_Tripod.Enabled = true;
            this.lbl_OppPri_Power.Enabled = true;
            this.lbl_OppPri_Trigger.Enabled = true;
            this.lbl_OppPri_PrecOpen.Enabled = true;
            this.lbl_OppPri_PrecClose.Enabled = true;

            this.rb_NonOppPriDft_Key.Enabled = true;
            this.rb_NonOppPriDft_Finger.Enabled = true;
            this.rb_NonOppPriDft_Mouse.Enabled = true;
            this.rb_NonOppPriDft_Column.Enabled = true;
            this.rb_NonOppPriDft_Relaxed.Enabled = true;
            this.rb_NonOppPriAlt_Key.Enabled = true;
            this.rb_NonOppPriAlt_Finger.Enabled = true;
            this.rb_NonOppPriAlt_Mouse.Enabled = true;
            this.rb_NonOppPriAlt_Column.Enabled = true;
            this.rb_NonOppPriAlt_Relaxed.Enabled = true;
            this.lbl_NonOppPri_Key.Enabled = true;
            this.lbl_NonOppPri_Finger.Enabled = true;
            this.lbl_NonOppPri_Mouse.Enabled = true;
            this.lbl_NonOppPri_Column.Enabled = true;
            this.lbl_NonOppPri_Relaxed.Enabled = true;

            this.rb_OppSecDft_Tripod.Enabled = true;
            this.rb_OppSecDft_Power.Enabled = true;
            this.rb_OppSecDft_Trigger.Enabled = true;
            this.rb_OppSecDft_PrecOpen.Enabled = true;
            this.rb_OppSecDft_PrecClose.Enabled = true;
            this.rb_OppSecAlt_Tripod.Enabled = true;
            this.rb_OppSecAlt_Power.Enabled = true;
            this.rb_OppSecAlt_Trigger.Enabled = true;
            this.rb_OppSecAlt_PrecOpen.Enabled = true;
            this.rb_OppSecAlt_PrecClose.Enabled = true;
            this.lbl_OppSec_Tripod.Enabled = true;
            this.lbl_OppSec_Power.Enabled = true;
            this.lbl_OppSec_Trigger.Enabled = true;
            this.lbl_OppSec_PrecOpen.Enabled = true;
            this.lbl_OppSec_PrecClose.Enabled = true;

            this.rb_NonOppSecDft_Key.Enabled = true;
            this.rb_NonOppSecDft_Finger.Enabled = true;
            this.rb_NonOppSecDft_Mouse.Enabled = true;
            this.rb_NonOppSecDft_Column.Enabled = true;
            this.rb_NonOppSecDft_Relaxed.Enabled = true;
            this.rb_NonOppSecAlt_Key.Enabled = true;
            this.rb_NonOppSecAlt_Finger.Enabled = true;
            this.rb_NonOppSecAlt_Mouse.Enabled = true;
            this.rb_NonOppSecAlt_Column.Enabled = true;
            this.rb_NonOppSecAlt_Relaxed.Enabled = true;
            this.lbl_NonOppSec_Key.Enabled = true;
            this.lbl_NonOppSec_Key.Enabled = true;
            this.lbl_NonOppSec_Mouse.Enabled = true;
            this.lbl_NonOppSec_Column.Enabled = true;
            this.lbl_NonOppSec_Relaxed.Enabled = true;
        }

        /// <summary>
        /// Disables a fixed subset and leaves the rest alone, so the outcome depends on the state
        /// before the call. In the primary and secondary opposed groups, Default Tripod and Power
        /// stay enabled. In the primary non-opposed group only Default Key stays enabled. In the
        /// secondary non-opposed group, Default Finger stays enabled while Key is disabled. Every
        /// Alternate button is disabled.
        /// </summary>
        private void vDisableGripPatterns()
        {
            this.rb_OppPriDft_Trigger.Enabled = false;
            this.rb_OppPriDft_PrecOpen.Enabled = false;
            this.rb_OppPriDft_PrecClose.Enabled = false;
            this.rb_OppPriAlt_Tripod.Enabled = false;
            this.rb_OppPriAlt_Power.Enabled = false;
            this.rb_OppPriAlt_Trigger.Enabled = false;
            this.rb_OppPriAlt_PrecOpen.Enabled = false;
            this.rb_OppPriAlt_PrecClose.Enabled = false;
            this.lbl_OppPri_Trigger.Enabled = false;
            this.lbl_OppPri_PrecOpen.Enabled = false;
            this.lbl_OppPri_PrecClose.Enabled = false;

            this.rb_NonOppPriDft_Finger.Enabled = false;
            this.rb_NonOppPriDft_Mouse.Enabled = false;
            this.rb_NonOppPriDft_Column.Enabled = false;
            this.rb_NonOppPriDft_Relaxed.Enabled = false;
            this.rb_NonOppPriAlt_Key.Enabled = false;
            this.rb_NonOppPriAlt_Finger.Enabled = false;
            this.rb_NonOppPriAlt_Mouse.Enabled = false;
            this.rb_NonOppPriAlt_Column.Enabled = false;
            this.rb_NonOppPriAlt_Relaxed.Enabled = false;
            this.lbl_NonOppPri_Finger.Enabled = false;
            this.lbl_NonOppPri_Mouse.Enabled = false;
            this.lbl_NonOppPri_Column.Enabled = false;
            this.lbl_NonOppPri_Relaxed.Enabled = false;

            this.rb_OppSecDft_Trigger.Enabled = false;
            this.rb_OppSecDft_PrecOpen.Enabled = false;
            this.rb_OppSecDft_PrecClose.Enabled = false;
            this.rb_OppSecAlt_Tripod.Enabled = false;
            this.rb_OppSecAlt_Power.Enabled = false;
            this.rb_OppSecAlt_Trigger.Enabled = false;
            this.rb_OppSecAlt_PrecOpen.Enabled = false;
            this.rb_OppSecAlt_PrecClose.Enabled = false;

            this.lbl_OppSec_Trigger.Enabled = false;
            this.lbl_OppSec_PrecOpen.Enabled = false;
            this.lbl_OppSec_PrecClose.Enabled = false;

            this.rb_NonOppSecDft_Key.Enabled = false;
            this.rb_NonOppSecDft_Mouse.Enabled = false;
            this.rb_NonOppSecDft_Column.Enabled = false;
            this.rb_NonOppSecDft_Relaxed.Enabled = false;
            this.rb_NonOppSecAlt_Key.Enabled = false;
            this.rb_NonOppSecAlt_Finger.Enabled = false;
            this.rb_NonOppSecAlt_Mouse.Enabled = false;
            this.rb_NonOppSecAlt_Column.Enabled = false;
            this.rb_NonOppSecAlt_Relaxed.Enabled = false;
            this.lbl_NonOppSec_Key.Enabled = false;
            this.lbl_NonOppSec_Mouse.Enabled = false;
            this.lbl_NonOppSec_Column.Enabled = false;
            this.lbl_NonOppSec_Relaxed.Enabled = false;
        }
        
        /// <summary>
        /// Resets the form to the factory configuration: dual site, Mode45, proportional control,
        /// electrode A, beep and vibrate on, electrode transducer, and auto-grip off.
        /// </summary>
        private void vSetDefault()
        {
            this.rb_DualSite.Checked = true;
            // Called directly because setting rb_DualSite.Checked only raises CheckedChanged when
            // the value actually changes, so the electrode captions would otherwise not be
            // refreshed when dual site is already selected.
            this.vSetOpenCloseStrategy((int)GlobalClass.DualSiteMode.Mode45);

            this.rb_OppPriDft_Tripod.Checked = true;
            this.rb_OppPriAlt_Power.Checked = true;
            this.rb_NonOppPriDft_Key.Checked = true;
            this.rb_NonOppPriAlt_Finger.Checked = true;
            this.rb_OppSecDft_Trigger.Checked = true;
            this.rb_OppSecAlt_Tripod.Checked = true;
            this.rb_NonOppSecDft_Column.Checked = true;
            this.rb_NonOppSecAlt_Mouse.Checked = true;

            this.rb_Proportional.Enabled = true;
            this.rb_Threshold.Enabled = true;
            this.rb_Proportional.Checked = true;
            this.rb_Electrode_A.Checked = true;
            this.cb_Beep.Checked = true;
            this.cb_Vibrate.Checked = true;

            GlobalClass.Transducer = GlobalClass.TD_ELECTRODES;
            
            GlobalClass.GlobalAutoGrip = 0;

            // cbMode_SelectedIndexChanged is not detached here, so if the index changes it may run
            // while GlobalMode still holds the previous mode, since GlobalMode is only assigned
            // two lines below.
            cb_Modes.SelectedIndex = 0;
            this.btn_CoconScreen.Enabled = false;
            GlobalClass.GlobalMode = (byte)GlobalClass.DualSiteMode.Mode45;
            this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode4GripInfo");
        }

        /// <summary>
        /// Mode0 allows threshold control only, so Proportional is unchecked and disabled. Only one
        /// pattern per primary group and the Default of each secondary group are set; the other
        /// Alternate selections keep their previous values.
        /// </summary>
        private void vSetMode0Defaults()
        {
            this.vSetOpenCloseStrategy((int)GlobalClass.SingleSiteMode.Mode0);
            this.rb_OppPriDft_Tripod.Checked = true;
            this.rb_OppPriAlt_Power.Checked = true;
            this.rb_NonOppPriDft_Key.Checked = true;
            this.rb_OppSecDft_Power.Checked = true;
            this.rb_NonOppSecDft_Finger.Checked = true;
            // Proportional is unchecked before it is disabled and before Threshold is checked, so
            // the pair never ends with both unchecked while Threshold is enabled.
            this.rb_Proportional.Checked = false;
            this.rb_Proportional.Enabled = false;
            this.rb_Threshold.Enabled = true;
            this.rb_Threshold.Checked = true;
            GlobalClass.GlobalMode = (byte)GlobalClass.SingleSiteMode.Mode0;
            this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode0GripInfo");
        }

        /// <summary>
        /// Applies the shared grip defaults for any iMode, then the mode-specific control options.
        /// Mode1 and Mode2 lock control to proportional, and Mode3 allows both with proportional
        /// selected.
        /// </summary>
        private void vSetMode123Defaults(int iMode)
        {
            this.vSetOpenCloseStrategy(iMode);

            this.rb_OppPriDft_Tripod.Checked = true;
            this.rb_OppPriAlt_Power.Checked = true;
            this.rb_NonOppPriDft_Key.Checked = true;
            this.rb_NonOppPriAlt_Finger.Checked = true;
            this.rb_OppSecDft_Trigger.Checked = true;
            this.rb_OppSecAlt_Tripod.Checked = true;
            this.rb_NonOppSecDft_Column.Checked = true;
            this.rb_NonOppSecAlt_Mouse.Checked = true;

            // An iMode outside Mode1 to Mode3, including Mode0, only gets the grip defaults and
            // captions. GlobalMode and the control radios are then left unchanged.
            switch (iMode)
            {
                case (int)GlobalClass.SingleSiteMode.Mode1:
                    this.rb_Proportional.Checked = true;
                    this.rb_Proportional.Enabled = true;
                    this.rb_Threshold.Enabled = false;
                    this.rb_Threshold.Checked = false;
                    GlobalClass.GlobalMode = (byte)GlobalClass.SingleSiteMode.Mode1;
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode1GripInfo");
                    break;
                case (int)GlobalClass.SingleSiteMode.Mode2:
                    this.rb_Proportional.Enabled = true;
                    this.rb_Proportional.Checked = true;
                    this.rb_Threshold.Enabled = false;
                    this.rb_Threshold.Checked = false;
                    GlobalClass.GlobalMode = (byte)GlobalClass.SingleSiteMode.Mode2;
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode2GripInfo");
                    break;
                case (int)GlobalClass.SingleSiteMode.Mode3:
                    this.rb_Proportional.Enabled = true;
                    this.rb_Proportional.Checked = true;
                    this.rb_Threshold.Enabled = true;
                    this.rb_Threshold.Checked = false;
                    GlobalClass.GlobalMode = (byte)GlobalClass.SingleSiteMode.Mode3;
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode3GripInfo");
                    break;
            }
        }

        /// <summary>
        /// Applies the same grip defaults as the single-site modes and enables both control types
        /// with proportional selected. Mode5 selects combo index 1 and enables the cocontraction
        /// screen. Any other iMode is treated as Mode45 (index 0, button disabled).
        /// </summary>
        private void vSetMode45Defaults(int iMode)
        {
            this.vSetOpenCloseStrategy(iMode);

            this.rb_OppPriDft_Tripod.Checked = true;
            this.rb_OppPriAlt_Power.Checked = true;
            this.rb_NonOppPriDft_Key.Checked = true;
            this.rb_NonOppPriAlt_Finger.Checked = true;
            this.rb_OppSecDft_Trigger.Checked = true;
            this.rb_OppSecAlt_Tripod.Checked = true;
            this.rb_NonOppSecDft_Column.Checked = true;
            this.rb_NonOppSecAlt_Mouse.Checked = true;

            this.rb_Proportional.Enabled = true;
            this.rb_Threshold.Enabled = true;
            this.rb_Threshold.Checked = false;
            this.rb_Proportional.Checked = true;

            // The int is cast to the enum without validation, so any value other than Mode5 takes
            // the else branch.
            if (GlobalClass.DualSiteMode.Mode5 == (GlobalClass.DualSiteMode)iMode)
            {
                // SelectedIndex 1 needs the two-item dual-site list already in place. Calling this
                // while the four single-site items are loaded would select the wrong entry.
                this.cb_Modes.SelectedIndex = 1;
                this.btn_CoconScreen.Enabled = true;

                GlobalClass.GlobalMode = (byte)GlobalClass.DualSiteMode.Mode5;                
                lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode5GripInfo");
            }
            else
            {
                this.cb_Modes.SelectedIndex = 0;
                this.btn_CoconScreen.Enabled = false;

                GlobalClass.GlobalMode = (byte)GlobalClass.DualSiteMode.Mode45;
                this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode4GripInfo");
            }
        }

        /// <summary>
        /// Sets only the electrode radio captions, with the single-letter keys for Mode0 to Mode3
        /// and the paired keys for Mode45 and Mode5. An unrecognized iMode leaves the captions as
        /// they are.
        /// </summary>
        private void vSetOpenCloseStrategy(int iMode)
        {
            switch (iMode)
            {
                case (int)GlobalClass.SingleSiteMode.Mode0:
                case (int)GlobalClass.SingleSiteMode.Mode1:
                case (int)GlobalClass.SingleSiteMode.Mode2:
                case (int)GlobalClass.SingleSiteMode.Mode3:
                    {
                        this.rb_Electrode_A.Text = LocRM.GetString("BBMAIN_Elec_B");
                        this.rb_Electrode_B.Text = LocRM.GetString("BBMAIN_Elec_A");
                    }
                    break;

                case (int)GlobalClass.DualSiteMode.Mode45:
                case (int)GlobalClass.DualSiteMode.Mode5:
                    {
                        this.rb_Electrode_A.Text = LocRM.GetString("BBMAIN_Elec_A_B");
                        this.rb_Electrode_B.Text = LocRM.GetString("BBMAIN_Elec_B_A");
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads the two dual-site entries and sets GlobalMode. Mode45 keeps Mode45, and any other
        /// iMode becomes Mode5. It does not set SelectedIndex, so callers must do that afterwards.
        /// </summary>
        private void vSetDualSiteComboOptions(int iMode)
        {
            // After Clear, SelectedIndex is -1 until a caller sets it.
            this.cb_Modes.Items.Clear();
            this.cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_4"));
            this.cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_5"));

            if ((int)GlobalClass.DualSiteMode.Mode45 == iMode)
            {
                GlobalClass.GlobalMode = (byte)GlobalClass.DualSiteMode.Mode45;
                this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode4GripInfo");
            }
            else
            {
                GlobalClass.GlobalMode = (byte)GlobalClass.DualSiteMode.Mode5;
                this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode5GripInfo");
            }
        }

        /// <summary>
        /// Loads the four single-site entries and sets GlobalMode and the grip info text for Mode0
        /// to Mode3. Any other iMode leaves GlobalMode unchanged. The caller must set
        /// SelectedIndex.
        /// </summary>
        private void vSetSingleSiteComboOptions(int iMode)
        {
            cb_Modes.Items.Clear();
            cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_0"));
            cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_1"));
            cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_2"));
            cb_Modes.Items.Add(LocRM.GetString("BBMAIN_MODE_3"));

            switch (iMode)
            {
                case (int)GlobalClass.SingleSiteMode.Mode0:
                    GlobalClass.GlobalMode = (byte)GlobalClass.SingleSiteMode.Mode0;
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode0GripInfo");
                break;

                case (int)GlobalClass.SingleSiteMode.Mode1:
                    GlobalClass.GlobalMode = (byte)GlobalClass.SingleSiteMode.Mode1;
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode1GripInfo");
                break;

                case (int)GlobalClass.SingleSiteMode.Mode2:
                    GlobalClass.GlobalMode = (byte)GlobalClass.SingleSiteMode.Mode2;
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode2GripInfo");
                break;

                case (int)GlobalClass.SingleSiteMode.Mode3:
                    GlobalClass.GlobalMode = (byte)GlobalClass.SingleSiteMode.Mode3;
                    this.lbl_GripChangeTxt.Text = LocRM.GetString("BBMAIN_Mode3GripInfo");
                break;
            }
        }
        /// <summary>
        /// CheckedChanged fires both for the button that gains the check and for the one that loses
        /// it, so the test makes only the newly selected side apply its defaults.
        /// </summary>
        private void rb_DualSite_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_DualSite.Checked == true)
            {
                // Must run before vSetMode45Defaults, which sets SelectedIndex to 0 or 1. With the
                // old four-item single-site list still loaded, that index would point at a
                // single-site entry.
                vSetDualSiteComboOptions((int)GlobalClass.DualSiteMode.Mode45);
                vSetMode45Defaults((int)GlobalClass.DualSiteMode.Mode45);
                // Sets index 0 again even though vSetMode45Defaults has just done so for Mode45,
                // so the combo box shows the Mode45 entry before SettingsChanged runs.
                cb_Modes.SelectedIndex = 0;
                SettingsChanged();
            }
        }

        /// <summary>
        /// Switching to single site always starts in Mode3, which is the only single-site mode that
        /// allows both proportional and threshold control.
        /// </summary>
        private void rb_SingleSite_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_SingleSite.Checked == true)
            {
                // The four-item list must be loaded first, because index 3 below does not exist in
                // the two-item dual-site list.
                vSetSingleSiteComboOptions((int)GlobalClass.SingleSiteMode.Mode3);
                vSetMode123Defaults((int)GlobalClass.SingleSiteMode.Mode3);
                cb_Modes.SelectedIndex = 3;
                SettingsChanged();
            }
        }

        /// <summary>
        /// Sets the transducer to linear and recomputes the open-close strategy code passed to
        /// vUpdateControlOptions_GUI. The base is 4 in Mode0 and 6 otherwise, plus 1 when electrode
        /// B is checked. For example, Mode0 with B gives 5, and Mode3 with A gives 6.
        /// </summary>
        private void rb_Linear_CheckedChanged(object sender, EventArgs e)
        {
            byte tempGlobalOpenCloseStrat = 0;
            GlobalClass.Transducer = GlobalClass.TD_LINEAR;

            // Default values
            if (GlobalClass.GlobalMode == (byte)GlobalClass.SingleSiteMode.Mode0) tempGlobalOpenCloseStrat = 4;
            else tempGlobalOpenCloseStrat = 6;

            // Compare open close strategy
            if (rb_Electrode_B.Checked == true) tempGlobalOpenCloseStrat++;

            // vUpdateControlOptions_GUI receives the mode and the computed code together;
            // GlobalMode itself is not changed here.
            vUpdateControlOptions_GUI(GlobalClass.GlobalMode, tempGlobalOpenCloseStrat);	
        }

        /// <summary>
        /// Sets the transducer to electrodes and computes the strategy code. Mode1 and Mode2 start
        /// at 2. Modes numerically from Mode3 to Mode5 start at 2 only with proportional control
        /// checked, and otherwise at 0. Mode0 always starts at 0. Electrode B adds 1.
        /// </summary>
        private void rb_Electrodes_CheckedChanged(object sender, EventArgs e)
        {
            byte tempGlobalOpenCloseStrat = 0;
            GlobalClass.Transducer = GlobalClass.TD_ELECTRODES;

            if (!(GlobalClass.GlobalMode == (byte)GlobalClass.SingleSiteMode.Mode1 || GlobalClass.GlobalMode == (byte)GlobalClass.SingleSiteMode.Mode2))
            {
                // Example: Mode45 with proportional and electrode A gives 2. Mode3 with threshold
                // and electrode B gives 0 + 1 = 1.
                if (GlobalClass.GlobalMode >= (byte)GlobalClass.SingleSiteMode.Mode3 && GlobalClass.GlobalMode <= (byte)GlobalClass.DualSiteMode.Mode5 && rb_Proportional.Checked == true) tempGlobalOpenCloseStrat += 2;
            }
            else
            {
                // Mode1 and Mode2 allow only proportional control, so the proportional base of 2
                // is used without checking the radio.
                tempGlobalOpenCloseStrat = 2;
            }

            // Compare open close strategy
            if (rb_Electrode_B.Checked == true) tempGlobalOpenCloseStrat++;

            // The code, ranging from 0 to 3, reaches vUpdateControlOptions_GUI together with the
            // unchanged GlobalMode, just as the linear handler passes 4 to 7.
            vUpdateControlOptions_GUI(GlobalClass.GlobalMode, tempGlobalOpenCloseStrat);
        }
    }
}
