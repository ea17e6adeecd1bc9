using System;
using System.Linq;
using System.Management;
using System.Text;
using System.IO;
using System.Globalization;
using System.Windows;

namespace synoRix {
    /// <summary>
    /// Process-wide state shared between the forms and the serial threads. The fields are plain
    /// statics with no locking, so any values read and written from more than one thread do not act
    /// as one consistent unit.
    /// </summary>
    public static class GlobalClass 
    {
        public static string sAppPath;                     // Application Path
        public static string sPath;                        // Store path to read and save files
        public static string sDir;                         // Directory contained within path

        public static string dataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Otto Caldedex\Galnera+"; // Path used to store all data needed in the application such as setsettings.xml
        
        public static bool settingschanged = false;
        public static bool connectionclosed = false;
        public static bool myonikmode = false;
        public static bool defaultsettings = false;

        public static string sProgTitle = "galnera+ ";
        public static string sErrMsgTitle = "galnera+";
        public static string sUKCustServEmail = "customerservices@uk-support.example";
        public static string sUKCustServTel = "+44 (0)870 000 0000";
        public static string sUSACustServEmail = "inquiries@us-support.example";
        public static string sUSACustServTel = "+1 210 555 0100";

        public const int ciPKT1_LEN = 20;
        public const int ciPKT2_LEN = 11;
        public const int ciPKT3_LEN = 15;

        public const int ciDB1_LEN = 16;
        public const int ciDB2_LEN = 7;
        public const int ciDB3_LEN = 11;

        public const byte cMAX_BLOCK_LEN = 20;
        public const byte cPARAM1_LEN = 15;

        //Animation Zoom States
        public const byte ELE_NOZOOM = 100;
        public const byte ELE_ZOOM = 40;
        public static byte bZoom = ELE_ZOOM;

        /// <summary>
        /// bBlock1 is sized to the larger maximum block length, not to the packet 1 length like
        /// blocks 2 and 3.
        /// </summary>
        public static byte[] bBlock1 = new byte[cMAX_BLOCK_LEN];
        public static byte[] bBlock2 = new byte[ciPKT2_LEN];
        public static byte[] bBlock3 = new byte[ciPKT3_LEN];

        public static byte[] bDataBlock1 = new byte[ciDB1_LEN];
        public static byte[] bDataBlock2 = new byte[ciDB2_LEN];
        public static byte[] bDataBlock3 = new byte[ciDB3_LEN];

        /// <summary>
        /// Parameter arrays start as placeholder text of fixed width: "N/A" padded to 10 and 8
        /// bytes, and zero digits of 10 and 4 bytes. Code that copies into them depends on these
        /// lengths.
        /// </summary>
        public static byte[] bParam1 = { (byte)'N', (byte)'/', (byte)'A', (byte)' ',
                                         (byte)' ', (byte)' ', (byte)' ', (byte)' ',
                                         (byte)' ', (byte)' '};

        public static byte[] bParam1Pkt = new byte[cPARAM1_LEN];

        public static byte[] bParam2 = { (byte)'N', (byte)'/', (byte)'A', (byte)' ', (byte)' ', (byte)' ', (byte)' ', (byte)' ' };

        public static byte[] bParam3 = { (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                         (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0' };

        public static byte[] bParam4 = { (byte)'0', (byte)'0', (byte)'0', (byte)'0' };

        public static bool currentlySending = false;

        //Transducer Device States
        public const int TD_ELECTRODES = 0x00;
        public const int TD_LINEAR = 0x01;
        public const int TD_FSR = 0x02;
        public const int TD_PROPORTIONAL = 0x03;
        public const int TD_THRESHOLD = 0x04;

        public enum SingleSiteMode { Mode0 = 0, Mode1 = 1, Mode2 = 2, Mode3 = 3 }
        public enum DualSiteMode { Mode45 = 4, Mode5 = 5 }
        public enum ErrCodesBB { NO_ERROR = 0, NOT_CONNECTED, EXCEPTION_ERR }

        //Electrode State - Signal Analysis State
        public const int ES_NO_CONNECTION = 0x00;
        public const int ES_ANIM_DATA = 0x01;
        public const int ES_ELECTRODES_ONLY = 0x02;

        //Progress States
        public const int PS_IDLE = 0x00;
        public const int PS_WRITE_DATA = 0x01;
        public const int PS_READ_DATA = 0x02;
        /// <summary>
        /// Progress states are grouped by hex range: 0x0A–0x10 block writes, 0x14–0x15 parameter
        /// write, 0x1E–0x24 block reads, 0x28–0x31 parameter and extra reads, 0x3C–0x50 errors and
        /// shutdown. Keep new values inside their group.
        /// </summary>
        public const int PS_WRITE_BLOCK1 = 0x0A;
        public const int PS_WRITE_BLOCK2 = 0x0B;
        public const int PS_WRITE_BLOCK3 = 0x0C;
        public const int PS_WRITE_BLOCK1_OK = 0x0D;
        public const int PS_WRITE_BLOCK2_OK = 0x0E;
        public const int PS_WRITE_BLOCK3_OK = 0x0F;
        public const int PS_WRITE_BLOCKS_OK = 0x10;
        public const int PS_WRITE_PARAMETER1 = 0x14;
        public const int PS_WRITE_PARAMETER1_OK = 0x15;
        public const int PS_READ_BLOCK1 = 0x1E;
        public const int PS_READ_BLOCK2 = 0x1F;
        public const int PS_READ_BLOCK3 = 0x20;
        public const int PS_READ_BLOCK1_OK = 0x21;
        public const int PS_READ_BLOCK2_OK = 0x22;
        public const int PS_READ_BLOCK3_OK = 0x23;
        public const int PS_READ_BLOCKS_OK = 0x24;
        public const int PS_READ_PARAMETER1 = 0x28;
        public const int PS_READ_PARAMETER2 = 0x29;
        public const int PS_READ_PARAMETER3 = 0x2A;
        public const int PS_READ_PARAMETER4 = 0x2B;
        public const int PS_READ_PARAMETER1_OK = 0x2C;
        public const int PS_READ_PARAMETER2_OK = 0x2D;
        public const int PS_READ_PARAMETER3_OK = 0x2E;
        public const int PS_READ_PARAMETER4_OK = 0x2F;
        public const int PS_READ_MYONIK = 0x30;
        public const int PS_READ_MYONIK_OK = 0x31;

        /// <summary>
        /// The default-check states sit at 0x5A, outside the other ranges, so they do not clash
        /// with them.
        /// </summary>
        public const int PS_CHECK_DEFAULT = 0x5A;
        public const int PS_CHECK_DEFAULT_OK = 0x5B;

        public const int PS_DO_NOTHING = 0x32;
        public const int PS_NO_RESPONSE = 0x3C;
        public const int PS_NO_ACKNOWLEDGE = 0x3D;
        public const int PS_NO_PORT = 0x3E;
        public const int PS_EXCEPTION = 0x3F;
        public const int PS_DISCONNECT = 0x40;
        public const int PS_UPDATE_GUI_ERROR = 0x41;
        public const int PS_HALT_RETRY = 0x42;
        public const int PS_WRITE_BLOCKS_ERROR = 0x46;
        public const int PS_WRITE_PARAMETER_ERROR = 0x47;
        public const int PS_READ_BLOCKS_ERROR = 0x48;
        public const int PS_READ_PARAMETER_ERROR = 0x49;
        public const int PS_CLOSE = 0x50;

        private static int _iMode;                         // Running Mode
        private static int _iOpenSpeed;                    // Open Speed
        private static int _iCloseSpeed;                   // Close Speed
        private static int _iGripCurrent;                  // Grip Current
        private static int _iMode15SwBackTime;             // Staionary Switch Trigger Release time
        private static int _iMode14SwTimeLim;              // Staionary Switch Trigger Release time
        private static bool _bMode0InvertSignal;           // bool for Invert Signal false for Trigger
        private static int _iMode1OpenDwellTime;           // Open Dwell Time
        private static int _iMode1CloseDwellTime;          // Close Dwell Time
        private static int _iMode2DwellThresh;             // Threshold for Dwell Time
        private static int _iMode2DwellTime;               // Period for auto toggle in Mode 2
        private static int _iMode3DirChangeTime;           // Change direction Time
        private static int _iMode45SigSel;                 // Signal Input - Analog or Digital
        private static int _iMode45FirstSigThresh;         // Mode 4or5 First Signal Seelction - Threshhold
        private static int _iAutoGrip;                     // Threshhold for Grip function to activate
        private static int _threshOn1 = 0;                 // Threshold needed to close hand
        private static int _threshMax1 = 0;                // Threshold needed for hand to be fully closed under proportional control
        private static int _threshOn2 = 0;                 // Threshold needed to close hand
        private static int _threshMax2 = 0;                // Threshold needed for hand to be fully closed under proportional control
        private static int _cocontract = 0;                // Boolean value for cocontract
        private static int _coconThreshold1 = 0;           // Cocontract Threshold
        private static int _coconThreshold2 = 0;           // Cocontract Threshold 
        private static int _coconspace = 0;                // Space needed between threshold values
        private static string _comPort = null;             // Current COM port
        private static string _ComPortName = null;         // Com Port Name needed for BLE
        private static string _help = null;                // Global help
        private static string _GlobalSerialNo = null;      // Serial Number retrieved from hand settings
        private static string _GlobalModelNo = null;        // Model Number retrieved from hand settings
        private static string _GlobalFirmwareRev = null;    // Firmware Revision retrieved from hand settings
        private static string _GlobalHardwareRev = null;    // Hardware Revision retrieved from hand settings
        private static int _progressstate = PS_IDLE;       // Progress form state variragle
        private static bool _serialnoaltered = false;      // Has the serial number been altered
        private static int _rxcommand = 0x00;              // Rx commands
        private static bool _UpdateGUI = false;            // Global bool to control thread from updating GUI while it is not open
        private static bool _CancelTxRxCmd = false;        // Global bool to cancel Tx and Rx process of commands
        private static bool _bProgressFormOpen = false;    // Bool for if the progress form is open. If open the GUI shouldn't update
        private static bool _bHandRead = false;            // Bool for if the application is trying to read from a hand
        private static bool _bHandWrite = false;           // Bool for if the application is trying to write to a hand
        private static bool _bAlterSerialNum = false;      // Bool for if user wants to alter serial number
        /// <summary>
        /// Holds one of the TD_ constants; it starts as electrodes.
        /// </summary>
        private static int _Transducer = TD_ELECTRODES;    // Integer value denoting the transducer currently connected from hand settings
        private static bool _RX_ELEC_DATA = false;         // Need a bool variable for the Rx Thread when we start/stop displaying electrodes. 
        private static bool _bEnableSerialComsLogging = false;    // Bool value for if the user wants to log serial coms
        /// <summary>
        /// Holds one of the ES_ constants; it starts with no connection, so no electrode data is
        /// streamed.
        /// </summary>
        private static int _ElectrodeState = ES_NO_CONNECTION;    // Electrode state to control when to stream electrode data or not
        private static string _language;                          //Saved language selection.
        private static string _sSWVersion = "";                   // Store SW version for logging purposes
        private static string _sCompInfo = null;                 // Store Comp Info for Logging Purposes
        private static string _sProcInfo = null;                 // Store Processor Info for Logging Purposes
        private static int _NumRetries = 0;                     // Number of times the write/read block has retried
        private static int _HandVersion = 0;
        private static double _OSVersion = 0.0;                    // Os Version number
        private static bool _bDeferredReset = false;             // deferred reset to be issued when exiting the galnera application:
        private static int _NumPorts = 0;                  // Number of Bluetooth ports paired to the computer
        private static int _ParseExcepCnt = 0;               // Parse exception count
        private static int _CRCErrorCnt = 0;              // CRC Error count
        private static string _Bluetooth_Name = null;       // Bluetooth Name of our device
        private static string _RF_Name_RED = null;          // RF Name of our device
        private static string _RF_Name_BLK = null;          // RF Name of our device

        public static bool bExternalControl { get; set; }
        public static string sBTMACAddr { get; set; }

        /// <summary>
        /// Only ASCII is supported: characters outside 7-bit ASCII become "?" bytes.
        /// </summary>
        public static byte[] bConvertToByteArray(string str)
        {
            return new System.Text.ASCIIEncoding().GetBytes(str);
        }

        public static string sConvertToString(byte[] bytes)
        {
            return new System.Text.ASCIIEncoding().GetString(bytes);
        }

        /// <summary>
        /// Parses a hex string two digits per byte, e.g. "EC0A" gives { 0xEC, 0x0A }. An odd-length
        /// string returns a single zero byte. Any non-hex pair clears the whole result to zeros,
        /// keeping its length.
        /// </summary>
        public static byte[] bConvertStringToByteArray(string str)
        {
            int NumberChars = str.Length;
            if ((NumberChars % 2) != 0)
            {
                return new byte[1];
            }
            byte[] bytes = new byte[NumberChars / 2];
            try
            {
                int j = 0;
                for(int i=0; i< NumberChars - 1; i+=2) 
                {
                    byte temp = (byte)int.Parse(str.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                    // The array starts zeroed, so += here amounts to plain assignment.
                    bytes[j++] +=  temp;
                }
            }
            catch
            {
                Array.Clear(bytes, 0, NumberChars / 2);
            }

            return bytes;
        }

        /// <summary>
        /// Writes the first length bytes as two upper-case hex digits each with no separator, e.g.
        /// { 0xEC, 0xFD, 0x12 } gives "ECFD12". Returns null when length is 0 or when length goes
        /// past the end of the array.
        /// </summary>
        public static string sConvertByteArrayToString(byte[] databytearray, byte length)
        {
            int i, j;
            string StringtoRet = null;

            //In order to display the array correctly
            // need to remove the upper nibble and lower nibble and combine then on to the end of the string on after the other.
            // i.e a[0] = 0xEC a[1] = 0xFD a[2] = 0x12     
            // We need to then print EC FD 12 in the textbox not EE FF 12.
            try
            {
                for (i = 0; i < length; i++)
                {
                    j = databytearray[i] >> 4;    // general purpose  - Upper nibble
                    StringtoRet += j.ToString("X1");
                    j = databytearray[i] & 0x0f;    // general purpose  - lower nibble
                    StringtoRet += j.ToString("X1");
                }
            }
            catch 
            {
                StringtoRet = null;
            }

            return StringtoRet;
        }

        /// <summary>
        /// True only when the file exists and contains "galnera" in any letter case. A missing
        /// file or an IOException gives false; other exceptions, such as access denied, are passed
        /// on to the caller.
        /// </summary>
        public static bool IsClearText(string fileName)
        {
            const string CLEARTEXTTAG = "galnera";

            bool result = false;
            try
            {
                FileInfo file = new FileInfo(fileName);
                string fileContents = null;
                if (file.Exists)
                {
                    using (StreamReader stream = new StreamReader(file.FullName))
                    {
                        fileContents = stream.ReadToEnd();
                    }

                    if (fileContents != null)
                    {
                        if (fileContents.ToLower().Contains(CLEARTEXTTAG))
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            return result;
        }

        public static int GlobalMode
        {
            get { return _iMode; }
            set { _iMode = value; }
        }

        public static int GlobalOpenSpeed
        {
            get { return _iOpenSpeed; }
            set { _iOpenSpeed = value; }
        }

        public static int GlobalCloseSpeed
        {
            get { return _iCloseSpeed; }
            set { _iCloseSpeed = value; }
        }

        public static int GlobalGripCurrent
        {
            get { return _iGripCurrent; }
            set { _iGripCurrent = value; }
        }

        public static int GlobalMode15SwBackTime
        {
            get { return _iMode15SwBackTime; }
            set { _iMode15SwBackTime = value; }
        }

        public static int GlobalMode14SwTimeLim
        {
            get { return _iMode14SwTimeLim; }
            set { _iMode14SwTimeLim = value; }
        }

        public static bool GlobalMode0InvertSignal
        {
            get { return _bMode0InvertSignal; }
            set { _bMode0InvertSignal = value; }
        }

        public static int GlobalMode1OpenDwellTime
        {
            get { return _iMode1OpenDwellTime; }
            set { _iMode1OpenDwellTime = value; }
        }

        public static int GlobalMode1CloseDwellTime
        {
            get { return _iMode1CloseDwellTime; }
            set { _iMode1CloseDwellTime = value; }
        }

        public static int GlobalMode2DwellThresh
        {
            get { return _iMode2DwellThresh; }
            set { _iMode2DwellThresh = value; }
        }

        public static int GlobalMode2DwellTime
        {
            get { return _iMode2DwellTime; }
            set { _iMode2DwellTime = value; }
        }

        public static int GlobalMode3DirChangeTime
        {
            get { return _iMode3DirChangeTime; }
            set { _iMode3DirChangeTime = value; }
        }

        public static int GlobalMode45SigSel
        {
            get { return _iMode45SigSel; }
            set { _iMode45SigSel = value; }
        }

        public static int GlobalMode45FirstSigThresh
        {
            get { return _iMode45FirstSigThresh; }
            set { _iMode45FirstSigThresh = value; }
        }

        public static int GlobalAutoGrip
        {
            get { return _iAutoGrip; }
            set { _iAutoGrip = value; }
        }

        public static int GlobalThreshOn1
        {
            get { return _threshOn1; }
            set { _threshOn1 = value; }
        }

        public static int GlobalThreshMax1
        {
            get { return _threshMax1; }
            set { _threshMax1 = value; }
        }

        public static int GlobalThreshOn2
        {
            get { return _threshOn2; }
            set { _threshOn2 = value; }
        }

        public static int GlobalThreshMax2
        {
            get { return _threshMax2; }
            set { _threshMax2 = value; }
        }

        public static int GlobalCocontract
        {
            get { return _cocontract; }
            set { _cocontract = value; }
        }

        public static int GlobalCoconThreshold1
        {
            get { return _coconThreshold1; }
            set { _coconThreshold1 = value; }
        }

        public static int GlobalCoconThreshold2
        {
            get { return _coconThreshold2; }
            set { _coconThreshold2 = value; }
        }

        public static int GlobalCoconSpace
        {
            get { return _coconspace; }
            set { _coconspace = value; }
        }

        public static string GlobalComPort
        {
            get { return _comPort; }
            set { _comPort = value; }
        }

        public static string ComPortName
        {
            get { return _ComPortName; }
            set { _ComPortName = value; }
        }

        public static string GlobalHelp
        {
            get { return _help; }
            set { _help = value; }
        }

        public static string GlobalSerialNo
        {
            get { return _GlobalSerialNo; }
            set { _GlobalSerialNo = value; }
        }

        public static string GlobalModelNo
        {
            get { return _GlobalModelNo; }
            set { _GlobalModelNo = value; }
        }

        public static string GlobalFirmwareRev
        {
            get { return _GlobalFirmwareRev; }
            set { _GlobalFirmwareRev = value; }
        }

        public static string GlobalHardwareRev
        {
            get { return _GlobalHardwareRev; }
            set { _GlobalHardwareRev = value; }
        }

        public static int GlobalProgressState
        {
            get { return _progressstate; }
            set { _progressstate = value; }
        }

        public static bool GlobalSerialNoAltered
        {
            get { return _serialnoaltered; }
            set { _serialnoaltered = value; }
        }

        public static string Language
        {
            get { return _language; }
            set { _language = value; }
        }

        public static int GlobalRxCommand
        {
            get { return _rxcommand; }
            set { _rxcommand = value; }
        }
        
        public static bool UpdateGUI
        {
            get { return _UpdateGUI; }
            set { _UpdateGUI = value; }
        }

        public static bool CancelTxRxCmd
        {
            get { return _CancelTxRxCmd; }
            set { _CancelTxRxCmd = value; }
        }

        public static bool bProgressFormOpen
        {
            get { return _bProgressFormOpen; }
            set { _bProgressFormOpen = value; }
        }

        public static bool bHandRead
        {
            get { return _bHandRead; }
            set { _bHandRead = value; }
        }

        public static bool bHandWrite
        {
            get { return _bHandWrite; }
            set { _bHandWrite = value; }
        }

        public static bool bAlterSerialNum
        {
            get { return _bAlterSerialNum; }
            set { _bAlterSerialNum = value; }
        }

        public static int Transducer
        {
            get { return _Transducer; }
            set { _Transducer = value; }
        }

        public static bool RX_ELEC_DATA
        {
            get { return _RX_ELEC_DATA; }
            set { _RX_ELEC_DATA = value; }
        }

        public static bool bEnableSerialComsLogging
        {
            get { return _bEnableSerialComsLogging; }
            set { _bEnableSerialComsLogging = value; }
        }

        public static int ElectrodeState
        {
            get { return _ElectrodeState; }
            set { _ElectrodeState = value; }
        }

        public static String sSWVersion
        {
            get { return _sSWVersion; }
            set { _sSWVersion = value; }
        }

        public static String sCompInfo
        {
            get { return _sCompInfo; }
            set { _sCompInfo = value; }
        }

        public static String sProcInfo
        {
            get { return _sProcInfo; }
            set { _sProcInfo = value; }
        }

        public static int NumRetries
        {
            get { return _NumRetries; }
            set { _NumRetries = value; }
        }

        public static int HandVersion
        {
            get { return _HandVersion; }
            set { _HandVersion = value; }
        }

        public static double OSVersion
        {
            get { return _OSVersion; }
            set { _OSVersion = value; }
        }

        public static bool bDeferredReset
        {
            get { return _bDeferredReset; }
            set { _bDeferredReset = value; }
        }

        public static int NumPorts
        {
            get { return _NumPorts; }
            set { _NumPorts = value; }
        }

        public static int ParseExcepCnt
        {
            get { return _ParseExcepCnt; }
            set { _ParseExcepCnt = value; }
        }

        public static int CRCErrorCnt
        {
            get { return _CRCErrorCnt; }
            set { _CRCErrorCnt = value; }
        }

        public static string sBluetooth_Name
        {
            get { return _Bluetooth_Name; }
            set { _Bluetooth_Name = value; }
        }

        public static string sRF_Name_RED
        {
            get { return _RF_Name_RED; }
            set { _RF_Name_RED = value; }
        }

        public static string sRF_Name_BLK
        {
            get { return _RF_Name_BLK; }
            set { _RF_Name_BLK = value; }
        }
    }
}
