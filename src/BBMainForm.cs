/*
 * Main window of the partial form class. It holds the value ranges, defaults and grip-combination
 * indices for the hand's settings, the protocol bytes for writing parameter blocks, and the
 * handling of USB devices being plugged in and removed. Each grip-combination constant is five
 * times the default grip's position plus the alternate grip's position; for example a Mouse
 * default (2) with a Column alternate (3) gives 2*5+3 = 13. Windows device-change messages reach
 * WndProc, which passes them to the add and remove handlers. Those handlers queue their work on
 * the UI thread and update the port list and connection state in the shared Coms singleton. On
 * closing, sending unsaved changes postpones the close until the coms layer raises
 * EnableGUIButtonsEvent, and closeForm then closes the form for real.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Resources;
using System.Reflection;
using Microsoft.Win32;

#pragma warning disable 0219,0162
#pragma warning disable CA1416


// disabled warnings:
// CS0219 variable assigned but never used
// CS0162 unreachable source line

namespace synoRix
{
    public partial class BBMainForm : Form
    {
        /// <summary>
        /// Looks up localized text by key in the synoRix.MainResource resources of this assembly.
        /// Every message and caption below comes from here, and a key that isn't found returns
        /// null.
        /// </summary>
        ResourceManager LocRM = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);

        /// <summary>
        /// Folder holding the running executable.
        /// </summary>
        string sAppPath = Path.GetDirectoryName(Application.ExecutablePath).ToString();

        /// <summary>
        /// Closed during FormClosing when an open form named "ComWin" exists, so this field must
        /// refer to that window by then.
        /// </summary>
        ComWin frm_ComWin;
        /// <summary>
        /// Starts as null, with its flag false, until a cocontraction form is created.
        /// </summary>
        CoContractForm frm_Cocontraction = null;
        bool frm_Cocontraction_flag = false;

        /// <summary>
        /// Starts false.
        /// </summary>
        bool changesvisible = false;
        /// <summary>
        /// Set false on load and true once the user chooses to send on exit. While it is true,
        /// FormClosing skips every unsaved-change prompt and goes straight to cleanup.
        /// </summary>
        bool settingssaved;
        public bool readinghand;

        /// <summary>
        /// Public speed values, starting at zero.
        /// </summary>
        public int speedOpen = 0;
        public int speedClose = 0;

        /// <summary>
        /// Public current values for the three levels, starting at zero.
        /// </summary>
        public int currentHigh = 0;
        public int currentMedium = 0;
        public int currentLow = 0;

        /// <summary>
        /// Public mode value, starting at zero; the load path reads GlobalClass.GlobalMode instead.
        /// </summary>
        public int Mode = 0;

        /// <summary>
        /// Names for the two connection states of the boolean flag.
        /// </summary>
        public const bool RFSI_CONNECTED = true;
        public const bool RFSI_DISCONECTED = false;

        /// <summary>
        /// Direction flag: false means load and true means save.
        /// </summary>
        public const bool PD_LOAD = false;
        public const bool PD_SAVE = true;

        /// <summary>
        /// Three public text blocks, empty (null) until assigned.
        /// </summary>
        public string Block1;
        public string Block2;
        public string Block3;

        /// <summary>
        /// True only while the device-added message box is open. A second device arriving during
        /// that time still gets its port added, but it raises no event and shows no second message.
        /// </summary>
        public bool bUsbMsg = false;

        // The following constants are used with the combination matrix to build the 
        // index into the @gl_X_GSelDefTbl[] tables
        //
        // If modifying these constants make sure the corresponding tables: 
        // gl_OppPri_GSelDefTbl[], gl_OppSec_GSelDefTbl[], 
        // gl_NonOppPriTbl_GSelDefTbl[], and gl_NonOppSec_GSelDefTbl[]
        // are updated with the appropriate values.

        /// <summary>DFT_Key__ALT_Key</summary>   
        public const short DFT_Key__ALT_Key = 0;
        /// <summary>DFT_Key__ALT_Finger</summary>   
        public const short DFT_Key__ALT_Finger = 1;
        /// <summary>DFT_Key__ALT_Mouse</summary>   
        public const short DFT_Key__ALT_Mouse = 2;
        /// <summary>DFT_Key__ALT_Column</summary>   
        public const short DFT_Key__ALT_Column = 3;
        /// <summary>DFT_Key__ALT_Relaxed</summary>   
        public const short DFT_Key__ALT_Relaxed = 4;
        /// <summary>DFT_Finger__ALT_Key</summary>   
        public const short DFT_Finger__ALT_Key = 5;
        /// <summary>DFT_Finger__ALT_Finger</summary>   
        public const short DFT_Finger__ALT_Finger = 6;
        /// <summary>DFT_Finger__ALT_Mouse</summary>   
        public const short DFT_Finger__ALT_Mouse = 7;
        /// <summary>DFT_Finger__ALT_Column</summary>   
        public const short DFT_Finger__ALT_Column = 8;
        /// <summary>DFT_Finger__ALT_Relaxed</summary>   
        public const short DFT_Finger__ALT_Relaxed = 9;
        /// <summary>DFT_Mouse__ALT_Key</summary>   
        public const short DFT_Mouse__ALT_Key = 10;
        /// <summary>DFT_Mouse__ALT_Finger</summary>   
        public const short DFT_Mouse__ALT_Finger = 11;
        /// <summary>DFT_Mouse__ALT_Mouse</summary>   
        public const short DFT_Mouse__ALT_Mouse = 12;
        /// <summary>DFT_Mouse__ALT_Column</summary>   
        public const short DFT_Mouse__ALT_Column = 13;
        /// <summary>DFT_Mouse__ALT_Relaxed</summary>   
        public const short DFT_Mouse__ALT_Relaxed = 14;
        /// <summary>DFT_Column__ALT_Key</summary>   
        public const short DFT_Column__ALT_Key = 15;
        /// <summary>DFT_Column__ALT_Finger</summary>   
        public const short DFT_Column__ALT_Finger = 16;
        /// <summary>DFT_Column__ALT_Mouse</summary>   
        public const short DFT_Column__ALT_Mouse = 17;
        /// <summary>DFT_Column__ALT_Column</summary>   
        public const short DFT_Column__ALT_Column = 18;
        /// <summary>DFT_Column__ALT_Relaxed</summary>   
        public const short DFT_Column__ALT_Relaxed = 19;
        /// <summary>DFT_Relaxed__ALT_Key</summary>   
        public const short DFT_Relaxed__ALT_Key = 20;
        /// <summary>DFT_Relaxed__ALT_Finger</summary>   
        public const short DFT_Relaxed__ALT_Finger = 21;
        /// <summary>DFT_Relaxed__ALT_Mouse</summary>   
        public const short DFT_Relaxed__ALT_Mouse = 22;
        /// <summary>DFT_Relaxed__ALT_Column</summary>   
        public const short DFT_Relaxed__ALT_Column = 23;
        /// <summary>DFT_Relaxed__ALT_Relaxed</summary>   
        public const short DFT_Relaxed__ALT_Relaxed = 24;

        // The following constants are used with the combination matrix to build the 
        // index into the @gl_X_GSelDefTbl[] tables

        /// <summary>DFT_Tripod__ALT_Tripod</summary>   
        public const short DFT_Tripod__ALT_Tripod = 0;
        /// <summary>DFT_Tripod__ALT_Power</summary>   
        public const short DFT_Tripod__ALT_Power = 1;
        /// <summary>DFT_Tripod__ALT_Trigger</summary>   
        public const short DFT_Tripod__ALT_Trigger = 2;
        /// <summary>DFT_Tripod__ALT_Precision_OPEN</summary>   
        public const short DFT_Tripod__ALT_Precision_OPEN = 3;
        /// <summary>DFT_Tripod__ALT_Precision_CLOSE</summary>   
        public const short DFT_Tripod__ALT_Precision_CLOSE = 4;
        /// <summary>DFT_Power__ALT_Tripod</summary>   
        public const short DFT_Power__ALT_Tripod = 5;
        /// <summary>DFT_Power__ALT_Power</summary>   
        public const short DFT_Power__ALT_Power = 6;
        /// <summary>DFT_Power__ALT_Trigger</summary>   
        public const short DFT_Power__ALT_Trigger = 7;
        /// <summary>DFT_Power__ALT_Precision_OPEN</summary>   
        public const short DFT_Power__ALT_Precision_OPEN = 8;
        /// <summary>DFT_Power__ALT_Precision_CLOSE</summary>   
        public const short DFT_Power__ALT_Precision_CLOSE = 9;
        /// <summary>DFT_Trigger__ALT_Tripod</summary>   
        public const short DFT_Trigger__ALT_Tripod = 10;
        /// <summary>DFT_Trigger__ALT_Power</summary>   
        public const short DFT_Trigger__ALT_Power = 11;
        /// <summary>DFT_Trigger__ALT_Trigger</summary>   
        public const short DFT_Trigger__ALT_Trigger = 12;
        /// <summary>DFT_Trigger__ALT_Precision_OPEN</summary>   
        public const short DFT_Trigger__ALT_Precision_OPEN = 13;
        /// <summary>DFT_Trigger__ALT_Precision_CLOSE</summary>   
        public const short DFT_Trigger__ALT_Precision_CLOSE = 14;
        /// <summary>DFT_Precision_OPEN__ALT_Tripod</summary>   
        public const short DFT_Precision_OPEN__ALT_Tripod = 15;
        /// <summary>DFT_Precision_OPEN__ALT_Power</summary>   
        public const short DFT_Precision_OPEN__ALT_Power = 16;
        /// <summary>DFT_Precision_OPEN__ALT_Trigger</summary>   
        public const short DFT_Precision_OPEN__ALT_Trigger = 17;
        /// <summary>DFT_Precision_OPEN__ALT_Precision_OPEN</summary>   
        public const short DFT_Precision_OPEN__ALT_Precision_OPEN = 18;
        /// <summary>DFT_Precision_OPEN__ALT_Precision_CLOSE</summary>   
        public const short DFT_Precision_OPEN__ALT_Precision_CLOSE = 19;
        /// <summary>DFT_Precision_CLOSE__ALT_Tripod</summary>   
        public const short DFT_Precision_CLOSE__ALT_Tripod = 20;
        /// <summary>DFT_Precision_CLOSE__ALT_Power</summary>   
        public const short DFT_Precision_CLOSE__ALT_Power = 21;
        /// <summary>DFT_Precision_CLOSE_ALT_Trigger</summary>   
        public const short DFT_Precision_CLOSE_ALT_Trigger = 22;
        /// <summary>DFT_Precision_CLOSE__ALT_Precision_OPEN</summary>   
        public const short DFT_Precision_CLOSE__ALT_Precision_OPEN = 23;
        /// <summary>DFT_Precision_CLOSE__ALT_Precision_CLOSE</summary>   
        public const short DFT_Precision_CLOSE__ALT_Precision_CLOSE = 24;

        // Below values don't affect PC GUI
        // Below values used by Award Extension

        // If modifying these constants make sure gl_MODE__GSelDefTbl[] is updated with the appropriate values.

        /// <summary>Mode_0</summary>
        public const int Mode_0 = 0;
        /// <summary>Mode_1</summary>
        public const int Mode_1 = 1;
        /// <summary>Mode_2</summary>
        public const int Mode_2 = 2;
        /// <summary>Mode_3</summary>
        public const int Mode_3 = 3;
        /// <summary>Mode_4</summary>
        public const int Mode_4 = 4;
        /// <summary>Mode_5</summary>
        public const int Mode_5 = 5;

        /// <summary>cMode_MIN</summary>
        public const short cMode_MIN = 0;
        /// <summary>cMode_MAX</summary>
        public const short cMode_MAX = 6;
        /// <summary>cMode_DFT</summary>
        public const short cMode_DFT = 4; 				    // Mode_4

        /// <summary>cElec_Sel_MIN </summary>
        public const short cElec_Sel_MIN = 0;		    // Drop down selection
        /// <summary>cElec_Sel_MAX </summary>
        public const short cElec_Sel_MAX = 3;		    // Drop down selection
        /// <summary>cElec_Sel_DFT</summary>
        public const short cElec_Sel_DFT = 0;				// Drop down selection

        // pri------------------
        /// <summary>cNonOppPri_MIN </summary>
        public const short cNonOppPri_MIN = 0;			// Grip selector 
        /// <summary>cNonOppPri_MAX </summary>
        public const short cNonOppPri_MAX = 24;			// Grip selector 
        /// <summary>cNonOppPri_DFT</summary>
        public const short cNonOppPri_DFT = 1;				// Grip selector

        /// <summary>cNonOppSec_MIN </summary>
        public const short cNonOppSec_MIN = 0;			// Grip selector 
        /// <summary>cNonOppSec_MAX </summary>
        public const short cNonOppSec_MAX = 24;			// Grip selector 
        /// <summary>cNonOppSec_DFT</summary>
        public const short cNonOppSec_DFT = 17;				// Grip selector

        /// <summary>cOppPri_MIN </summary>
        public const short cOppPri_MIN = 0;			    // Grip selector 
        /// <summary>cOppPri_MAX </summary>
        public const short cOppPri_MAX = 24;			    // Grip selector 
        /// <summary>cOppPri_DFT</summary>
        public const short cOppPri_DFT = 1;				    // Grip selector

        /// <summary>cOppSec_MIN </summary>
        public const short cOppSec_MIN = 0;			// Grip selector 
        /// <summary>cOppSec_MAX </summary>
        public const short cOppSec_MAX = 24;			// Grip selector 
        /// <summary>cOppSec_DFT</summary>
        public const short cOppSec_DFT = 10;				// Grip selector

        /// <summary>cGripCurrent_MIN </summary>
        public const short cGripCurrent_MIN = 1;		    // Grip selector 
        /// <summary>cGripCurrent_MAX </summary>
        public const short cGripCurrent_MAX = 3;	        // Grip selector 
        /// <summary>cGripCurrent_DFT</summary>
        public const short cGripCurrent_DFT = 1;			    // Grip selector
       
        /// <summary>cOpenSpeed_MIN</summary>
        public const short cOpenSpeed_MIN = 1; 
        /// <summary>cOpenSpeed_MAX</summary>
        public const short cOpenSpeed_MAX = 100;
        /// <summary>cOpenSpeed_DFT</summary>
        public const short cOpenSpeed_DFT = 100;

        /// <summary>cCloseSpeed_MIN</summary>
        public const short cCloseSpeed_MIN = 1;
        /// <summary>cCloseSpeed_MAX</summary>
        public const short cCloseSpeed_MAX = 100;
        /// <summary>cCloseSpeed_DFT</summary>
        public const short cCloseSpeed_DFT = 100;

        /// <summary>cTransType_MIN </summary>
        public const short cTransType_MIN = 0;		        // Radio Button 
        /// <summary>cTransType_MAX </summary>
        public const short cTransType_MAX = 2;		        // Radio Button 
        /// <summary>cTransType_DFT</summary>
        public const short cTransType_DFT = 0;			        // Radio Button
        
        /// <summary>cElecEaON_MIN</summary>
        public const short cElecEaON_MIN = 0; 
        /// <summary>cElecEaON_MAX</summary>
        public const short cElecEaON_MAX = 255;
        /// <summary>cElecEaON_DFT</summary>
        public const short cElecEaON_DFT = 60;

        /// <summary>cElecEaMAX_MIN</summary>
        public const short cElecEaMAX_MIN = 0;
        /// <summary>cElecEaMAX_MAX</summary>
        public const short cElecEaMAX_MAX = 255;
        /// <summary>cElecEaMAX_DFT</summary>
        public const short cElecEaMAX_DFT = 179;

        /// <summary>cElecEbON_MIN</summary>
        public const short cElecEbON_MIN = 0; 
        /// <summary>cElecEbON_MAX</summary>
        public const short cElecEbON_MAX = 255;
        /// <summary>cElecEbON_DFT</summary>
        public const short cElecEbON_DFT = 60;

        /// <summary>cElecEbMAX_MIN</summary>
        public const short cElecEbMAX_MIN = 0;  
        /// <summary>cElecEbMAX_MAX</summary>
        public const short cElecEbMAX_MAX = 255;
        /// <summary>cElecEbMAX_DFT</summary>
        public const short cElecEbMAX_DFT = 179;

        /// <summary>cMode12345SwBackTime_MIN</summary>
        public const short cMode12345SwBackTime_MIN = 0; 
        /// <summary>cMode12345SwBackTime_MAX</summary>
        public const short cMode12345SwBackTime_MAX = 60;
        /// <summary>cMode12345SwBackTime_DFT</summary>
        public const short cMode12345SwBackTime_DFT = 0;

        /// <summary>ccMode1234SwTimeLimit_MIN</summary>
        public const short ccMode1234SwTimeLimit_MIN = 50;   
        /// <summary>ccMode1234SwTimeLimit_MAX</summary>
        public const short ccMode1234SwTimeLimit_MAX = 2000;
        /// <summary>ccMode1234SwTimeLimit_DFT</summary>
        public const short ccMode1234SwTimeLimit_DFT = 1000;

        /// <summary>cMode1LODwellTime_MIN</summary>
        public const short cMode1LODwellTime_MIN = 10;  
        /// <summary>cMode1LODwellTime_MAX</summary>
        public const short cMode1LODwellTime_MAX = 100;
        /// <summary>cMode1LODwellTime_DFT</summary>
        public const short cMode1LODwellTime_DFT = 50;	

        /// <summary>cMode1HIDwellTime_MIN</summary>
        public const short cMode1HIDwellTime_MIN = 50;   
        /// <summary>cMode1HIDwellTime_MAX</summary>
        public const short cMode1HIDwellTime_MAX = 500;
        /// <summary>cMode1HIDwellTime_DFT</summary>
        public const short cMode1HIDwellTime_DFT = 350;

        /// <summary>cMode2MinDwellThresh_MIN</summary>
        public const short cMode2MinDwellThresh_MIN = 0;   
        /// <summary>cMode2MinDwellThresh_MAX</summary>
        public const short cMode2MinDwellThresh_MAX = 255;
        /// <summary>cMode2MinDwellThresh_DFT</summary>
        public const short cMode2MinDwellThresh_DFT = 50;
       
        /// <summary>cMode2MaxDwellTime_MIN</summary>
        public const short cMode2MaxDwellTime_MIN = 0;  
        /// <summary>cMode2MaxDwellTime_MAX</summary>
        public const short cMode2MaxDwellTime_MAX = 255;
        /// <summary>cMode2MaxDwellTime_DFT</summary>
        public const short cMode2MaxDwellTime_DFT = 50;

        /// <summary>cMode3DirChange_MIN</summary>
        public const short cMode3DirChange_MIN = 50;   
        /// <summary>cMode3DirChange_MAX</summary>
        public const short cMode3DirChange_MAX = 2000;
        /// <summary>cMode3DirChange_DFT</summary>
        public const short cMode3DirChange_DFT = 50;

        /// <summary>cMode5EaCoCon_MIN</summary>
        public const short cMode5EaCoCon_MIN = 0;   
        /// <summary>cMode5EaCoCon_MAX</summary>
        public const short cMode5EaCoCon_MAX = 255;
        /// <summary>cMode5EaCoCon_DFT</summary>
        public const short cMode5EaCoCon_DFT = 128;
       
        /// <summary>cMode5EbCoCon_MIN</summary>
        public const short cMode5EbCoCon_MIN = 0;    
        /// <summary>cMode5EbCoCon_MAX</summary>
        public const short cMode5EbCoCon_MAX = 255;
        /// <summary>cMode5EbCoCon_DFT</summary>
        public const short cMode5EbCoCon_DFT = 128;

        /// <summary>cMode5CoConTimeLim_MIN</summary>
        public const short cMode5CoConTimeLim_MIN = 0;  
        /// <summary>cMode5CoConTimeLim_MAX</summary>
        public const ushort cMode5CoConTimeLim_MAX = 65535;
        /// <summary>cMode5CoConTimeLim_DFT</summary>
        public const short cMode5CoConTimeLim_DFT = 80;





        /// <summary>cSerialNum length</summary>
        public const short cSerialNumLen = 10;
        /// <summary>cModelNumm length</summary>
        public const short cModelNummLen = 8;
        /// <summary>cFirmwareNo length</summary>
        public const short cFirmwareNoLen = 10;
        /// <summary>cFirmwareRev length</summary>
        public const short cFirmwareRevLen = 6;

        /// <summary>cbSTART_CHAR</summary>
        public const byte cbSTART_CHAR = 0x2A;  // '*'

        /// <summary>cbCMD_WRITE_PARAM</summary>
        public const byte cbCMD_WRITE_PARAM = 0x57;  // '*W'
        /// <summary>cbCMD_WRITE_BLOCK1</summary>
        public const byte cbCMD_WRITE_BLOCK1 = 0x13;
        /// <summary>cbCMD_WRITE_BLOCK2</summary>
        public const byte cbCMD_WRITE_BLOCK2 = 0x23;
        /// <summary>cbCMD_WRITE_BLOCK3</summary>
        public const byte cbCMD_WRITE_BLOCK3 = 0x33;  // '*3'

        #region Controls

        /// <summary>
        /// Designer container for components that need disposing together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        Button btn_Save;
        Button btn_ReadHand;
        Button btn_SendHand;
        Button btn_History;
        Button btn_RestoreDfts;
        Button btn_ElecScreen;
        /// <summary>
        /// Shown only for the linear and FSR transducer types; see vShowTransducer.
        /// </summary>
        Button btn_ChangeElectrodes;
        Button btn_AdvOptions;
        /// <summary>
        /// Disabled on every load.
        /// </summary>
        Button btn_CoconScreen;
        Button btn_BTCom;
        Button btn_DevInfo;
        Label lbl_ComStatus;

        PictureBox pb_MainImage;
        CheckBox cb_Vibrate;
        CheckBox cb_Beep;

        /// <summary>
        /// Checked during load, before its CheckedChanged handler is attached, so that first
        /// assignment doesn't reach the handler attached in load.
        /// </summary>
        RadioButton rb_DualSite;
        RadioButton rb_SingleSite;
        /// <summary>
        /// Its selected index is set from the global mode on load: 0-3 for single-site modes and
        /// the mode minus 4 for dual-site modes.
        /// </summary>
        ComboBox cb_Modes;

        GroupBox gb_OppPri;
        RadioButton rb_OppPriDft_PrecClose;
        RadioButton rb_OppPriDft_PrecOpen;
        RadioButton rb_OppPriDft_Trigger;
        RadioButton rb_OppPriDft_Power;
        RadioButton rb_OppPriDft_Tripod;
        Label lbl_OppPri_Alternate;
        RadioButton rb_OppPriAlt_Tripod;
        RadioButton rb_OppPriAlt_Power;
        RadioButton rb_OppPriAlt_PrecClose;
        RadioButton rb_OppPriAlt_Trigger;
        RadioButton rb_OppPriAlt_PrecOpen;
        Label lbl_OppPri_Default;
        Label lbl_OppPri_PrecClose;
        Label lbl_OppPri_PrecOpen;
        Label lbl_OppPri_Trigger;
        Label lbl_OppPri_Power;
        Label lbl_OppPri_Tripod;

        GroupBox gb_OppSec;
        Label lbl_OppSec_PrecClose;
        Label lbl_OppSec_Default;
        RadioButton rb_OppSecDft_Tripod;
        RadioButton rb_OppSecDft_Power;
        RadioButton rb_OppSecDft_Trigger;
        RadioButton rb_OppSecDft_PrecOpen;
        RadioButton rb_OppSecDft_PrecClose;
        Label lbl_OppSec_Alternate;
        RadioButton rb_OppSecAlt_Tripod;
        RadioButton rb_OppSecAlt_Power;
        RadioButton rb_OppSecAlt_Trigger;
        RadioButton rb_OppSecAlt_PrecOpen;
        RadioButton rb_OppSecAlt_PrecClose;
        Label lbl_OppSec_PrecOpen;
        Label lbl_OppSec_Trigger;
        Label lbl_OppSec_Power;
        Label lbl_OppSec_Tripod;
        Label lbl_OppSecTitle;
        Panel pan_OppSecAlt;
        Panel pan_OppSecDft;
        Panel pan_OppPriAlt;
        Panel pan_OppPriDft;

        GroupBox gb_NonOppPri;
        Label lbl_NonOppPriTitle;
        Label lbl_NonOppPri_Relaxed;
        Label lbl_NonOppPri_Column;
        Label lbl_NonOppPri_Mouse;
        Label lbl_NonOppPri_Finger;
        Label lbl_NonOppPri_Key;
        Label lbl_NonOppPri_Default;

        RadioButton rb_NonOppPriDft_Key;
        RadioButton rb_NonOppPriDft_Finger;
        RadioButton rb_NonOppPriDft_Mouse;
        RadioButton rb_NonOppPriDft_Column;
        RadioButton rb_NonOppPriDft_Relaxed;

        Label lbl_NonOppPri_Alternate;

        RadioButton rb_NonOppPriAlt_Key;
        RadioButton rb_NonOppPriAlt_Finger;
        RadioButton rb_NonOppPriAlt_Mouse;
        RadioButton rb_NonOppPriAlt_Column;
        RadioButton rb_NonOppPriAlt_Relaxed;

        Panel pan_NonOppPriAlt;
        Panel pan_NonOppPriDft;

        GroupBox gb_NonOppSec;
        Label lbl_NonOppSecTitle;
        Label lbl_NonOppSec_Relaxed;
        Label lbl_NonOppSec_Column;
        Label lbl_NonOppSec_Mouse;
        Label lbl_NonOppSec_Finger;
        Label lbl_NonOppSec_Key;
        Panel pan_NonOppSecAlt;
        Label lbl_NonOppSec_Default;

        RadioButton rb_NonOppSecDft_Key;
        RadioButton rb_NonOppSecDft_Finger;
        RadioButton rb_NonOppSecDft_Mouse;
        RadioButton rb_NonOppSecDft_Column;
        RadioButton rb_NonOppSecDft_Relaxed;

        Panel pan_NonOppSecDft;
        Label lbl_NonOppSec_Alternate;

        RadioButton rb_NonOppSecAlt_Key;
        RadioButton rb_NonOppSecAlt_Finger;
        RadioButton rb_NonOppSecAlt_Mouse;
        RadioButton rb_NonOppSecAlt_Column;
        RadioButton rb_NonOppSecAlt_Relaxed;

        /// <summary>
        /// Shown or hidden together with btn_ChangeElectrodes, depending on the transducer type.
        /// </summary>
        GroupBox gb_ControlOptions;
        RadioButton rb_Electrode_B;
        RadioButton rb_Electrode_A;

        GroupBox gb_ControlStrategy;
        GroupBox gb_Modes;
        Label lbl_Mode;

        GroupBox gb_ChangeInd;
        GroupBox gb_OpenCloseStrat;

        Label lbl_GripChangeTxt;
        Label lbl_GripChange;
        Panel panel2;
        Panel panel3;

        GroupBox gb_RecordInfo;
        Label lbl_RecSerialData;
        Label lbl_RecSerial;
        Label lbl_RecDateData;
        Label lbl_RecDescrData;
        Label lbl_RecNameData;
        Label lbl_RecDate;
        Label lbl_RecDescr;
        Label lbl_RecName;
        Label lbl_RecIdData;
        Label lbl_RecId;

        GroupBox gb_ControlResponse;
        RadioButton rb_Threshold;
        RadioButton rb_Proportional;
        Panel pan_Line;
        Label lbl_OppPriTitle;
        ImageList imlst_Flags;
        /// <summary>
        /// Its SelectedIndexChanged handler is attached only at the end of load.
        /// </summary>
        ComboBox cb_LanguageBox;
        Label lbl_Language;
        /// <summary>
        /// Holds "- " followed by the localized transducer name, and only for the linear and FSR
        /// types.
        /// </summary>
        Label lbl_Transducer;
        Label label1;
        /// <summary>
        /// Hidden on load and again after the send that happens on exit.
        /// </summary>
        Label lbl_Changes;

        GroupBox gb_Myonik;
        Label lbl_Myonik;

        /// <summary>
        /// Follows the same visibility as lbl_Changes on load and on the send at exit.
        /// </summary>
        Button btn_SendhandActive;
 
        #endregion

        /// <summary>
        /// Only builds the designer controls; all other setup waits for the Load event.
        /// </summary>
        public BBMainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns one shared form, created on first access.
        /// </summary>
        public static BBMainForm Instance
        {
            get
            {
                // This first check skips the lock once the form exists, so later reads cost only a
                // null test.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checking again inside the lock means two threads that both passed the
                        // first check still create only one form.
                        if (instance == null)
                            instance = new BBMainForm();
                    }
                }

                return instance;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Default processing runs first for every message; only then is a device-change
            // notification inspected.
            base.WndProc(ref m);

            if (m.Msg == Coms.WM_DEVICE_CHANGE)
            {
                // WParam carries the device event type. Only arrival and complete removal are
                // handled, and every other type is ignored.
                switch ((int)m.WParam)
                {
                    case Coms.DBT_DEVICE_ARRIVAL:
                        Usb_DeviceAdded();
                        break;

                    case Coms.DBT_DEVICEREMOVECOMPLETE:
                        Usb_DeviceRemoved();
                        break;
                }
            }
        }

        /// <summary>
        /// Removes a vanished USB port from the coms list. If that port is the one in use, it also
        /// treats the hand as disconnected. The user is told either way.
        /// </summary>
        private void Usb_DeviceRemoved()
        {
            string sMsg = null;

            try
            {
                // BeginInvoke queues the body to run on the UI thread and returns at once, so the
                // body runs after WndProc has finished.
                this.BeginInvoke(new Action(() =>
                {
                    // A null result ends the handler with no event and no message.
                    string USBPort = Coms.Instance.RemoveUSBDevice();

                    if (USBPort == null)
                        return;

                    // Default text for a device that wasn't the open port; the port name fills the
                    // format slot.
                    sMsg = string.Format(LocRM.GetString("BBMAIN_USBRemove_1"), USBPort);

                    // Only when the port string taken from the removed device equals the current
                    // port name is the connection torn down.
                    if (Coms.Instance.ExtractComString(USBPort).Equals(Coms.Instance.CurPortName))
                    {
                        // The disconnect handler runs while the port is still open; the port is
                        // closed and the connected flag cleared after it.
                        BBMainFormHand_DisconnectedEventHandler(this, null);
                        Coms.Instance.Close();
                        Coms.Instance.boConnectedToHand = false;

                        // Replaces the default message with the text for losing the active
                        // connection.
                        sMsg = string.Format(LocRM.GetString("BBMAIN_USBRemove_2"), USBPort);
                    }

                    // Raised whether or not the removed port was the active one.
                    USBDeviceRemovedEvent?.Invoke();

                    // Modal, so the handler stays here until the user dismisses the box.
                    MessageBox.Show(sMsg, GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }));
            }
            catch {; }
        }

        /// <summary>
        /// Adds a newly arrived USB port to the coms list, raises USBDeviceAddedEvent and tells the
        /// user, all on the UI thread.
        /// </summary>
        private void Usb_DeviceAdded()
        {
            string sNewDevice = null;

            this.BeginInvoke(new Action(() =>
            {
                // With no known ports, a full device search is run and its result becomes the
                // search name. Otherwise only the newly appeared device is looked up.
                if (Coms.Instance.COMPORTS.Count == 0)
                {
                    sNewDevice = Coms.Instance.SearchBeldazoDevice();

                    // An empty or null search result means nothing usable arrived.
                    if (String.IsNullOrEmpty(sNewDevice))
                        return;

                    // Set only on this branch; the branch for existing ports leaves PortSearchName
                    // unchanged.
                    Coms.Instance.PortSearchName = sNewDevice;
                }
                else
                {
                    // A null result ends the handler with the list unchanged.
                    sNewDevice = Coms.Instance.NewDeviceAdded();

                    if (sNewDevice == null)
                        return;
                }

                // Runs for every device that gets this far, even while the message box below is
                // already open.
                Coms.Instance.AddPortToComList(sNewDevice);

                if (sNewDevice != null && !bUsbMsg)
                {
                    USBDeviceAddedEvent?.Invoke();

                    // MessageBox.Show runs a modal message loop, so another queued arrival can run
                    // during it. The flag makes that nested call skip the event and the message.
                    bUsbMsg = true;
                    MessageBox.Show(string.Format(LocRM.GetString("BBMAIN_USBAdded"), sNewDevice), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bUsbMsg = false;
                }

            }));
        }

        /// <summary>
        /// inits screen, button text and reads hand if connected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BBMainForm_Load(object sender, EventArgs e)
        {
            // If any step of setup throws, the outer catch shows an error and closes the form.
            try
            {
                try
                {
                    // Deletes the old logs folder and everything in it. Any failure here is caught
                    // on its own so that load carries on.
                    if (Directory.Exists(GlobalClass.dataPath + Logs.sOldlogsDir))
                        Directory.Delete(GlobalClass.dataPath + Logs.sOldlogsDir, true);
                }
                catch {; }


                // Logging is set up only when serial coms logging is enabled globally.
                if (GlobalClass.bEnableSerialComsLogging)
                {
                    Logs.bEnableTxLogFiles = true;
                    DirectoryInfo di = Directory.CreateDirectory(GlobalClass.dataPath + Logs.sLogsDir);

                    // Short-circuit: the coms log is created only if the folder exists. If either
                    // step fails, both logging switches are turned off.
                    if (!di.Exists || !Logs.bCreateComsLog())
                    {
                        Logs.bEnableTxLogFiles = false;
                        GlobalClass.bEnableSerialComsLogging = false;
                    }

                    // Applied whether or not logging was just switched off.
                    Logs.SetAllUserAccessRights(GlobalClass.dataPath + Logs.sLogsDir);
                }


                // With no hand connected, the identity fields get placeholder values.
                if (!Coms.Instance.boConnectedToHand)
                {
                    // The serial placeholder is padded to 10 characters, matching cSerialNumLen.
                    GlobalClass.GlobalSerialNo = "N/A       ";
                    // The model placeholder is padded to 8 characters, matching cModelNummLen.
                    GlobalClass.GlobalModelNo = "N/A     ";
                    GlobalClass.GlobalFirmwareRev = "0000000000";
                    GlobalClass.GlobalHardwareRev = "0000";

                    // Mode_4 is also the value of cMode_DFT.
                    GlobalClass.GlobalMode = Mode_4;
                }

                settingssaved = false;

                vUpdateGUILanguages();

                // Maps the global mode onto the combo: modes 4 and up are dual-site and shift down
                // by 4. For example, mode 5 gives index 1 with dual-site options, and mode 2 gives
                // index 2 with single-site options.
                int i = GlobalClass.GlobalMode;

                if (i >= Mode_4)
                {
                    i -= Mode_4;
                    // The dual-site call gets the unshifted global mode, while the single-site
                    // call gets the index itself.
                    vSetDualSiteComboOptions(GlobalClass.GlobalMode);
                }
                else
                {
                    vSetSingleSiteComboOptions(i);
                }

                // Set after the combo options are filled, so the index points into the list just
                // built.
                cb_Modes.SelectedIndex = i;

                btn_CoconScreen.Enabled = false;

                // Defaults are read before dual site is checked and vSetDefault runs.
                ReadDefaultParameters();

                rb_DualSite.Checked = true;

                vSetDefault();

                vShowTransducer();

                // A hand that is already connected counts as read, and the main controls are
                // filled from its data.
                if (Coms.Instance.boConnectedToHand)
                {
                    GlobalClass.bHandRead = true;
                    vUpdateMainControls();
                }

                lbl_Changes.Visible = false;
                btn_SendhandActive.Visible = false;

                // Both flags start false, so closing makes no prompt until something later sets
                // them.
                GlobalClass.connectionclosed = false;
                GlobalClass.settingschanged = false;

                // Stretches the divider across the form: x at 5 and width at form width minus 21.
                // For example, an 800-pixel form gives a width of 779.
                pan_Line.Location = new Point(5, pan_Line.Location.Y);
                pan_Line.Width = this.Width - 21;

                // Coms events are hooked here and unhooked in FormClosing.
                vRegisterComsEvents();

                // These handlers are attached after the initial values above are set, so those
                // assignments don't reach them.
                cb_LanguageBox.SelectedIndexChanged += new EventHandler(cb_LanguageBox_SelectedIndexChanged);
                rb_DualSite.CheckedChanged += new EventHandler(rb_DualSite_CheckedChanged);
                rb_SingleSite.CheckedChanged += new EventHandler(rb_SingleSite_CheckedChanged);

                // Runs last in the load sequence.
                Coms.Instance.RegisterUSBDevices();
            }
            catch (Exception ex)
            {
                // Shows the exception text followed by a fixed message, then closes the form
                // during load.
                MessageBox.Show(string.Format(ex + "There seems to be missing language files, cannot proceed.\n\nPlease contact Example Prosthetics Ltd. for support on this issue."), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        /// <summary>
        /// Sets the transducer caption and electrode controls from GlobalClass.Transducer.
        /// </summary>
        private void vShowTransducer()
        {
            switch (GlobalClass.Transducer)
            {
                // Linear and FSR show the same controls and differ only in the caption text.
                case GlobalClass.TD_LINEAR: // LTE
                    lbl_Transducer.Text = "- " + LocRM.GetString("BBMAIN_LinearTrans");
                    btn_ChangeElectrodes.Visible = true;
                    gb_ControlOptions.Visible = true;
                    break;
                case GlobalClass.TD_FSR: // FSR
                    lbl_Transducer.Text = "- " + LocRM.GetString("BBMAIN_FSR");
                    btn_ChangeElectrodes.Visible = true;
                    gb_ControlOptions.Visible = true;
                    break;
                // Any other transducer value hides both controls and leaves the caption unchanged.
                default:
                    btn_ChangeElectrodes.Visible = false;
                    gb_ControlOptions.Visible = false;
                    break; //if transducer_tpye = 0
            }
        }

        /// <summary>
        /// Decides whether closing may go ahead, may wait for a send, or is cancelled. Cleanup runs
        /// only when the close goes ahead.
        /// </summary>
        private void BBMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!settingssaved)
            {
                // With a connected hand and unsent changes, the user picks between sending,
                // discarding and cancelling.
                if (Coms.Instance.boConnectedToHand && GlobalClass.settingschanged)
                {
                    string sMessage = LocRM.GetString("BBMAIN_ExitSendHand");

                    CustomMessageBox msg = new CustomMessageBox(sMessage, LocRM.GetString("BBMAIN_ExitSafe"), LocRM.GetString("BBMAIN_ExitDiscard"), LocRM.GetString("PROGRESS_BtnCancel"));

                    DialogResult dr = msg.ShowDialog();

                    // Cancel keeps the form open without cleanup.
                    if (dr == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (dr == DialogResult.Yes)
                    {
                        // Sending cancels this close; the form closes later through closeForm. Any
                        // other answer falls through to the check for a closed connection.
                        e.Cancel = true;

                        // Set before sending so that the later Close from closeForm passes
                        // straight through to cleanup.
                        settingssaved = true;

                        // Subscribed before the send starts, so the event can't fire before there
                        // is a handler for it.
                        Coms.EnableGUIButtonsEvent += new Action(closeForm);
                        if (!bCollectTxData())
                        {
                            // Nothing is sent: the next close asks again and no send closes the form.
                            settingssaved = false;
                            // Removing a new delegate works because delegates compare equal by
                            // target and method.
                            Coms.EnableGUIButtonsEvent -= new Action(closeForm);
                            return;
                        }
                        // Starts the send. The form stays open until the coms layer raises
                        // EnableGUIButtonsEvent.
                        Coms.Instance.vSendHandData();

                        lbl_Changes.Visible = false;
                        btn_SendhandActive.Visible = false;

                        return;
                    }
                }
                // Reached when no connected hand had pending changes, or when the user chose to
                // discard. If the connection closed with changes unsent, the user may still
                // cancel.
                if (GlobalClass.connectionclosed && GlobalClass.settingschanged)
                {
                    DialogResult result = MessageBox.Show(LocRM.GetString("BBMAIN_ExitInfo"), GlobalClass.sErrMsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // From here on the close goes ahead: coms events are unhooked, any scan is stopped and
            // records are released.
            vUnRegisterComsEvents();

            if (Coms.Instance.boScanning)
                Coms.Instance.bStopScan();

            RecordDatabase.vDestroyRecords();

            // Application.OpenForms is searched by form Name.
            if (Application.OpenForms["ComWin"] != null)
                frm_ComWin.Close();
        }

        /// <summary>
        /// Runs when the coms layer raises EnableGUIButtonsEvent after the send on exit.
        /// </summary>
        void closeForm()
        {
            // Invoke runs the body on the UI thread and waits for it, since the event may be
            // raised from another thread.
            Invoke(new MethodInvoker(() =>
            {
                // Unsubscribed first so that a later raise of the event can't close the form
                // again. Because settingssaved is already true, this Close skips the prompts and
                // goes straight to cleanup.
                Coms.EnableGUIButtonsEvent -= new Action(closeForm);
                this.Close();
            }));
        }
    }
}
