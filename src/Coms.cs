/*
 * Drives the serial link to a Bluetooth or RF dongle and the hand behind it. It opens and tests
 * COM ports, finds dongle ports through WMI queries, frames outgoing packets and decodes incoming
 * bytes. Received bytes arrive on the serial event thread and pass one at a time through Parse, a
 * state machine that checks each packet's additive checksum and then updates shared flags,
 * GlobalClass fields and static events. Reading and writing the hand's parameters and data blocks
 * are step machines, vReadHandData and vSendHandData, that run one step per call: a step either
 * sends a packet and arms the one-shot reply timer, or checks GlobalClass.GlobalRxCommand, set by
 * Parse, to advance or retry. The bInvokeRead and bInvokeWrite flags are turned into those calls
 * by 50 ms poll timers, with bReadLock and bWriteLock keeping steps from overlapping. A 750 ms
 * timer watches for traffic and declares the hand disconnected when none arrives, and much of the
 * code reaches the object through the shared Instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Management;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Threading;
using System.Timers;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace synoRix
{
    /// <summary>
    /// A class that provides a parallel way to handle information from a com port
    /// </summary>
    public class Coms
    {
        /// <summary>
        /// Progress window opened by the start state of a read or write. It is kept in this field
        /// so that a later start can close it when a window named ProgressForm is already open. It
        /// holds null until the first start.
        /// </summary>
        private ProgressForm frm_Progress = null!;
        private const int BGAPIRXBufferSize = 65;

        /// <summary>
        /// Flag to show whether computer is connected to hand via serial port.
        /// </summary>
        public bool boConnectedToHand;

        /// <summary>
        /// Flag to tell whether computer is receiving electrode data from hand
        /// </summary>
        public bool boElectrodeDataIsStreaming;

        /// <summary>
        /// Flag to tell whether computer is receiving animation data from hand
        /// </summary>
        public bool boAnimationDataIsStreaming;

        /// <summary>
        /// Flag to note whether we are searching for advertising bluetooth packets
        /// </summary>
        public bool boScanning;

        /// <summary>
        /// String used to search for hardware device (hand)  via WMI
        /// </summary>
        public string WMIQuery;

        /// <summary>
        /// Name of currently connected hand
        /// </summary>
        public string ConnectedToPort;

        /// <summary>
        /// The Bluetooth MAC address + name from the Set scan window store here
        /// </summary>
        public string CurDeviceNameAddr;

        public string CurPortName;

        /// <summary>
        /// Values for WirelessInterface. Only WI_BT_DONGLE is tested in this class. With it, DATA
        /// packets are neither sent nor decoded while no hand is connected, and bDisconnect sends a
        /// disconnect command instead of ending the RF keep-alive watch.
        /// </summary>
        public const int WI_BT_DONGLE = 1;
        public const int WI_RF_DONGLE = 2;
        public const int WI_RF_RED = 3;
        public const int WI_RF_BLK = 4;

        /// <summary>
        /// Contains details of the Bluetooth hand responses, used during bluetooth connection
        /// </summary>
        public List<BionicHand> HandConnections = new List<BionicHand>();

        /// <summary>
        /// List containing all the Com ports available on the computer
        /// </summary>
        public List<ComProperties> COMPORTS = new List<ComProperties>();


        //-------       Constants       ---------

        private const int NUM_RETRIES = 10;

        //-------       Timers #1       ---------

        private System.Timers.Timer Coms_Timer = new System.Timers.Timer();
        /// <summary>
        /// Read_Timer and Write_Timer poll every 50 ms, as set in the constructor, and turn
        /// bInvokeRead or bInvokeWrite into one call of ReceiveEvent or TransmitEvent. Coms_Timer
        /// is the one-shot reply wait armed by vStartTimer.
        /// </summary>
        private System.Timers.Timer Read_Timer = new System.Timers.Timer();
        private System.Timers.Timer Write_Timer = new System.Timers.Timer();

        //-------       Timer Variables #1    ---------
        private bool bReadLock = false;
        /// <summary>
        /// Request flags for the next read or write step. They are raised by the step machines
        /// themselves, by Coms_Timer_Tick when a reply wait ends and by Parse when a reply arrives.
        /// The poll timer that runs the step clears them.
        /// </summary>
        private bool bInvokeRead = false;
        /// <summary>
        /// Held while a step runs, from the poll timer's lock (or the step's own first line) until
        /// the end of that step. While it is held, the 50 ms poll never starts a second step on top
        /// of the first.
        /// </summary>
        private bool bWriteLock = false;
        private bool bInvokeWrite = false;
        /// <summary>
        /// True from the start of a write (bEnableTxTimer) or read (bEnableRxTimer) until it
        /// finishes. Coms_Timer_Tick and Parse use them to choose which invoke flag to raise, and a
        /// running write takes precedence if both are set.
        /// </summary>
        private bool bEnableTxTimer = false;
        private bool bEnableRxTimer = false;
        /// <summary>
        /// Current step of vSendHandData and vReadHandData, holding a TS_ or RS_ value. Each is set
        /// back to its start state when a sequence ends, so the next sequence begins from scratch.
        /// </summary>
        private int iTxState = 0;
        private int iRxState = 0;


        //-------       Timers #2       ---------

        private System.Timers.Timer tmr_RF_KeepAlive = new System.Timers.Timer();

        //-------       COM Variables    ---------
        private SerialPort DonglePort = new SerialPort();
        private byte[] bgapiRXBuffer = new byte[BGAPIRXBufferSize];

        /// <summary>
        /// Parser state kept between Parse calls, because one packet can be split over several
        /// DataReceived events. It holds the header byte, the declared length, the received and
        /// running checksums, and the counts of data bytes and of all bytes stored in RX_PACKET.
        /// </summary>
        private int HEADER = 0;
        private int DATA_LEN = 0;
        private byte CHECKSUM = 0;
        private byte CALC_CHECKSUM = 0;
        /// <summary>
        /// A length byte above 17 makes Parse drop the packet and hunt for a new header. Seventeen
        /// data bytes plus the header, length and checksum give the 20-byte MAX_PACKET_LEN, so an
        /// accepted length always fits RX_PACKET.
        /// </summary>
        private const int MAX_DATA_LEN = 17;
        private const int MAX_PACKET_LEN = 20;
        private int DATA_COUNT = 0;
        private int PKT_COUNT = 0;

       // bioluse variables
        public byte Last_Cmd = 0;
        public int iErrCode = ERR_NO_ERROR;

        /// <summary>
        /// Starts as sUSBDeviceName followed by " (COM", that is "USB Serial Port (COM", a prefix
        /// for matching WMI device names. The static fields it reads are set before any instance
        /// exists, so their later declaration does not affect this value. NewDeviceAdded overwrites
        /// it with the full name of a newly found dongle.
        /// </summary>
        public string PortSearchName = string.Format("{0}{1}", sUSBDeviceName, sComName);

        private static readonly string sComName = " (COM";

        /// <summary>
        /// The device name (ie USB Serial) to be detected
        /// </summary>
        public static string sUSBDeviceName = "USB Serial Port";

        /// <summary>
        /// WMI namespace passed, together with WMIQuery, to every ManagementObjectSearcher below.
        /// WMIQuery itself is not assigned anywhere in this class.
        /// </summary>
        private string WMINameSpace = "root\\CIMV2";

        /// <summary>
        /// Banner line written to the connection log around the start of a read or write sequence.
        /// </summary>
        public string seperator = "===============================================";

        public int CurrentComDevice = -1;
        public byte[] CurDeviceMACAddr = new byte[6];

        public int DevID = -1;
        public int WirelessInterface = WI_BT_DONGLE;

        /// <summary>
        /// Handle returned by RegisterDeviceNotification. It is kept so that
        /// UnregisterUsbDeviceNotification can release the same registration.
        /// </summary>
        private nint notificationHandle;
        /// <summary>
        /// Number of consecutive 750 ms keep-alive ticks with no traffic. RF_KeepAlive_Tick
        /// declares a disconnect when the count is already 3 before its increment, which happens on
        /// the fourth quiet tick.
        /// </summary>
        private int iKeepAliveCnt = 0;

        #region ErrStrings
        /// <summary>
        /// Indexed by the ERR_ constants below, 0 to 15, with one message per code in the same
        /// order; for example, ERROR_STRINGS[ERR_NO_REPLY], index 11, is the no-reply text. A new
        /// code needs its text at the matching position.
        /// </summary>
        public static readonly string[] ERROR_STRINGS =new string[]{
                                                            "No Error has occurred",                                                                        //No Error
                                                            "A Checksum Error has occurred while decoding the data packet",                                 //Invalid Checksum
                                                            "An Exception occurred while decoding the received data packet",                                //Decode Exception
                                                            "An Error occurred while receiving electrode data",                                             //Electrode Data Error
                                                            "An Exception occurred while receiving electrode data",                                         //Electrode Data Exception
                                                            "An Exception occurred while while extracting handshaking status data",                         //Handshake Extract Exception
                                                            "The received packet length is too long",           //Packet length too long
                                                            "There is no data in the receive buffer",           //No Data in Buffer
                                                            "An Exception occurred while receiving data",       //Receive Data Exception
                                                            "The COM port cannot be opened",                    //Com Port not open
                                                            "No Bluetooth dongle Connected",                    //No Bluetooth Dongle Connected
                                                            "There was no reply from the target device.\nPlease make sure that the device's power and\nBluetooth communications are active.",                                    //Timeout
                                                            "An Exception occurred while transmitting data",    //Transmit Exception
                                                            "The length of the received packet is not as expected",                                         //Packet Length Difference
                                                            "An unknown error has occurred",                    //Unknown Error
                                                            "No Acknowledge was received after sending a command", //ERR_NO_ACKNOWLEDGE
                                                   };
        #endregion

        /// <summary>
        /// Marker that Parse stores in GlobalClass.GlobalRxCommand after a Myonik reply;
        /// DEFAULT_CHECKED plays the same role after a default-settings reply. Their values, 9 and
        /// 10, differ from the parameter markers 1–4, from the data block markers 6–8 and from
        /// every command byte Parse stores, so a reply to one step is never taken for another.
        /// </summary>
        public const int MYONIK_READ = 9;


        public const int DEFAULT_CHECKED = 10;

        public const bool CLEAR_LIST = false;
        public const bool ADD_TO_LIST = true;

        /// <summary>
        /// The parser starts by hunting for a header byte. Any byte other than COMMAND or DATA is
        /// skipped in this state, which is how Parse finds its place again after noise or a dropped
        /// packet.
        /// </summary>
        private int PARSE_STATE = PS_HEADER;
        /// <summary>
        /// Reallocated zero-filled at every header, so positions past the bytes actually received
        /// always read as 0.
        /// </summary>
        private byte[] RX_PACKET = new byte[MAX_PACKET_LEN];

        /// <summary>
        /// Parameter id carried in byte 3 of a read-parameter request and of its reply. Parse also
        /// stores the id in GlobalClass.GlobalRxCommand as the marker the read steps wait for.
        /// </summary>
        public enum ParameterTypes
        {
            SerialNumber = 1,
            ModelNumber = 2,
            FirmwareRevision = 3,
            HardwareRevision = 4
        };

        /// <summary>
        /// RxReadDataBlock1Packet to RxReadDataBlock3Packet serve as the GlobalRxCommand markers
        /// for received data blocks 1 to 3.
        /// </summary>
        public enum PacketDecodeResult : byte
        {
            ElectrodeDataPacket = 3,
            ReadParamResponsePacket = 4,
            ReadDataBlockResponsePacket = 5,
            RxReadDataBlock1Packet = 6,
            RxReadDataBlock2Packet = 7,
            RxReadDataBlock3Packet = 8,
            WriteDataBlockResponsePacket = 9,
            RxWriteDataBlock1Packet = 10,
            RxWriteDataBlock2Packet = 11,
            RxWriteDataBlock3Packet = 12,
            AnimationDataPacket = 13, //v2 animation packet
            AnimationDataPacket_V2_1 = 14, //v2.1 animation packet
            AckPacket = 15,
            NackPacket = 16,
            UnknownPacket = 20,
            CRCErrorPacket = 21
        }

        public const int BEBIONIC_HAND = 0;
        public const int BEBIONIC_SMALL_HAND = 1;
        public const int BEBIONIC_MEDIUM_HAND = 2;
        public const int BEBIONIC_TEST_DONGLE = 3;
        public const int BEBIONIC_MCD = 4;
        public const int BEBIONIC_LARGE_HAND = 5;

        #region Commands

        /// <summary>
        /// Header bytes that open every packet, with the same values as the public COMMAND and DATA
        /// constants. 0x25 frames scan, connect, disconnect and status packets. 0x2A frames
        /// keep-alive, streaming, parameter and data block packets.
        /// </summary>
        private const byte START_CHAR_DATA = 0x2A;
        private const byte START_CHAR_CMD = 0x25;

        //-------------------------------------------
        //          Transmit Commands
        //-------------------------------------------
        private const byte CMD_KEEP_ALIVE = 0x4C;
        /// <summary>
        /// Every packet is header, length, command, payload, checksum. The length counts the
        /// command byte plus the payload. The checksum is the low byte of the sum of the length and
        /// those bytes; for example, the keep-alive packet is 2A 01 4C 4D, where 0x01 + 0x4C =
        /// 0x4D.
        /// </summary>
        private const byte CMD_CONNECT = 0x43;
        private const byte CMD_DISCONNECT = 0x44;
        private const byte CMD_START_ELEC = 0x53;
        private const byte CMD_STOP_ELEC = 0x50;
        private const byte CMD_RX_ELEC_DATA = 0x45;
        private const byte CMD_START_ANIM = 0x46;
        private const byte CMD_STOP_ANIM = 0x47;
        private const byte CMD_RX_ANIM_DATA =0x48;
        private const byte CMD_ACKNOWLEDGE = 0x41;
        private const byte CMD_NO_ACKN = 0x4E;
        /// <summary>
        /// 0x52 also equals CMD_HAND_ADV_DATA. Parse tells the two apart by header: under COMMAND
        /// the packet is an advertising report, under DATA a parameter reply.
        /// </summary>
        private const byte CMD_READ_PARAM = 0x52;
        private const byte CMD_WRITE_PARAM = 0x52;

        private const byte CMD_MYONIK_INFO = 0xed;
        private const byte CMD_CHECK_DEFAULT = 0x3f;

        /// <summary>
        /// Same value as CMD_RX_ELEC_DATA. Scan requests go out under the COMMAND header while
        /// electrode data comes in under DATA, and Parse switches on the header before the command
        /// byte.
        /// </summary>
        private const byte CMD_SET_SCAN = 0x45;

        private const byte START_SCAN = 0x01;
        private const byte STOP_SCAN = 0x00;

        /// <summary>
        /// The high nibble of a data block command is the block number: 0x11, 0x21 and 0x31 read
        /// blocks 1–3, and 0x13, 0x23 and 0x33 write them. Parse recovers the number with a 4-bit
        /// right shift.
        /// </summary>
        private const byte CMD_READ_DATA_BLOCKS = 0x01;
        private const byte CMD_READ_DATA_BLOCK1 = 0x11;
        private const byte CMD_READ_DATA_BLOCK2 = 0x21;
        private const byte CMD_READ_DATA_BLOCK3 = 0x31;
        private const byte CMD_WRITE_DATA_BLOCKS = 0x03;
        private const byte CMD_WRITE_DATA_BLOCK1 = 0x13;
        private const byte CMD_WRITE_DATA_BLOCK2 = 0x23;
        private const byte CMD_WRITE_DATA_BLOCK3 = 0x33;

        //-------------------------------------------
        //          Command PKT Lengths
        //-------------------------------------------
        private const byte CONNECT_PKT_LEN = 0x07;
        /// <summary>
        /// Length fields. A connect packet counts the command and a 6-byte MAC, giving 7. A scan
        /// packet counts the command and the start/stop byte, giving 2.
        /// </summary>
        private const byte SET_SCAN_PKT_LEN = 0x02;
        private const byte ELEC_CMD_LEN = 0x06;
        private const byte ELEC_DATA_LEN = 0x03;

        //-------------------------------------------
        //          Transmit States
        //-------------------------------------------
        private const int TS_START = 0;
        /// <summary>
        /// Write steps alternate between sending a packet (TS_TX_...) and checking its
        /// acknowledgement (TS_RX_..._ACK) on the next call. A failed check returns to the matching
        /// send state.
        /// </summary>
        private const int TS_TX_PARAMETER_1 = 1;
        private const int TS_RX_PARAM_1_ACK = 2;
        private const int TS_TX_DATABLOCK_1 = 3;
        private const int TS_RX_DATABLOCK_1_ACK = 4;
        private const int TS_TX_DATABLOCK_2 = 5;
        private const int TS_RX_DATABLOCK_2_ACK = 6;
        private const int TS_TX_DATABLOCK_3 = 7;
        private const int TS_RX_DATABLOCK_3_ACK = 8;
        /// <summary>
        /// Terminal states use the values 30–32 so they are clear of the step states.
        /// </summary>
        private const int TS_TX_DONE = 30;
        private const int TS_TX_ERROR = 31;
        private const int TS_TX_NO_REPLY = 32;

        //-------------------------------------------
        //          Receive States
        //-------------------------------------------
        private const int RS_START = 0;
        /// <summary>
        /// Read steps come in send/receive pairs in this order: four parameters, three data blocks,
        /// the Myonik query and the default check, then the GUI update. A receive state that does
        /// not find its marker returns to its send state.
        /// </summary>
        private const int RS_TX_READ_PARAM_1 = 1;
        private const int RS_RX_PARAM_1 = 2;
        private const int RS_TX_READ_PARAM_2 = 3;
        private const int RS_RX_PARAM_2 = 4;
        private const int RS_TX_READ_PARAM_3 = 5;
        private const int RS_RX_PARAM_3 = 6;
        private const int RS_TX_READ_PARAM_4 = 7;
        private const int RS_RX_PARAM_4 = 8;
        private const int RS_TX_READ_DATABLOCK_1 = 9;
        private const int RS_RX_DATABLOCK_1 = 10;
        private const int RS_TX_READ_DATABLOCK_2 = 11;
        private const int RS_RX_DATABLOCK_2 = 12;
        private const int RS_TX_READ_DATABLOCK_3 = 13;
        private const int RS_RX_DATABLOCK_3 = 14;
        private const int RS_TX_READ_MYONIK = 15;
        private const int RS_RX_MYONIK = 16;
        private const int RS_CHECK_DEFAULT = 17;
        private const int RS_RX_CHECK_DEFAULT = 18;
        private const int RS_UPDATE_GUI_CONTROLS = 19;
        /// <summary>
        /// Terminal states for the read sequence.
        /// </summary>
        private const int RS_DONE = 30;
        private const int RS_ERROR = 31;
        private const int RS_NO_REPLY = 32;
        private const int RS_UPDATE_GUI_ERROR = 33;


        //-------------------------------------------
        //          Parsing States
        //-------------------------------------------
        private const int PS_HEADER = 1;
        /// <summary>
        /// The command byte is taken in PS_DATA as the first counted data byte, which is why
        /// DATA_COUNT includes it. PS_HEADER is 1, the value PARSE_STATE starts with.
        /// </summary>
        private const int PS_DATA_LEN = 2;
        private const int PS_CMD = 3;
        private const int PS_DATA = 4;
        private const int PS_CHECKSUM = 5;

        /// <summary>
        /// Command bytes of packets under the COMMAND header: an advertising report, and a status
        /// change whose code sits in byte 3.
        /// </summary>
        private const int CMD_HAND_ADV_DATA = 0x52;
        private const int CMD_STATUS = 0x53;


        public const int COMMAND = 0x25;
        public const int DATA = 0x2A;

        /// <summary>
        /// How long a step waits for its reply before Coms_Timer_Tick raises the invoke flag and
        /// the next call counts a retry. Each retry cycle takes this wait plus two 100 ms pauses
        /// and the poll delays, and with NUM_RETRIES at 10 a step that never gets an answer gives
        /// up after 11 sends.
        /// </summary>
        private const int iCmdWaitTimerMS = 600;

        
        
        /// <summary>
        /// Set by vCheckKeepAlive on every keep-alive, electrode or animation packet and cleared by
        /// the next RF_KeepAlive_Tick. This lets each tick see whether any traffic arrived since
        /// the previous tick.
        /// </summary>
        private bool bKeepAlive;
        /// <summary>
        /// Running count of vCheckKeepAlive calls, reset to 0 when the keep-alive watch declares a
        /// disconnect.
        /// </summary>
        public int iKeepAlive = 0;

        #endregion    // end of commands

        #region Errors
        public const int ERR_NO_ERROR = 0;
        public const int ERR_CHECKSUM = 1;
        public const int ERR_DECODE_EXCEP = 2;
        public const int ERR_ELEC_STREAM = 3;
        public const int ERR_ELEC_STREAM_EXCEP = 4;
        public const int ERR_HELLO_EXCEP = 5;
        public const int ERR_PACKET_LEN = 6;
        public const int ERR_NO_DATA_IN_BUF = 7;
        public const int ERR_RX_EXCEPTION = 8;
        public const int ERR_COM_CLOSED = 9;
        public const int ERR_NO_DONGLE = 10;
        public const int ERR_NO_REPLY = 11;
        public const int ERR_TX_EXCEP = 12;
        public const int ERR_PACKET_LEN_DIFF = 13;
        public const int ERR_UNKNOWN_ERR = 14;
        public const int ERR_NO_ACKNOWLEDGE = 15;
        #endregion

        #region Event declarations

        /// <summary>
        /// Carries no data. vCheckKeepAlive raises HandConnectedEvent with null in place of these
        /// args, so handlers must not rely on e.
        /// </summary>
        public class HandConnectedEventArgs
            : EventArgs
        {
            public HandConnectedEventArgs()
            {
            }
        }

        public delegate void HandConnectedEventHandler(object sender, HandConnectedEventArgs e);

        /// <summary>
        /// The event that is triggered when the hand is connected to
        /// </summary>
        public event HandConnectedEventHandler HandConnectedEvent;

        public class HandDisconnectedEventArgs
            : EventArgs
        {
            public HandDisconnectedEventArgs()
            {
            }
        }

        public delegate void HandDisconnectedEventHandler(object sender, HandDisconnectedEventArgs e);

        /// <summary>
        /// The event that is triggered if the hand disconnects unexpectedly
        /// 
        /// We use this info to update the GUI and texts on bottom-left corner
        /// </summary>
        public event HandDisconnectedEventHandler HandDisconnectedEvent;

        // advertising

        public class HandAdvertisingEventArgs
        : EventArgs
        {
            public readonly byte[] mac_addr = new byte[6];
            public readonly byte RSSI;
            public readonly byte type;
            /// <summary>
            /// Built from a whole received packet: bytes 3–8 are the MAC address, byte 9 the type
            /// and byte 10 the RSSI, so dat must hold at least 11 bytes. Parse passes its 20-byte
            /// RX_PACKET, whose unused positions are zero. The MAC is copied into the args, so they
            /// stay valid once the parser moves on.
            /// </summary>
            public HandAdvertisingEventArgs(byte[] dat)
            {
                Array.Copy(dat, 3, mac_addr, 0, 6);
                this.type = dat[9];
                this.RSSI = dat[10];
            }
        }

        public delegate void HandAdvertisingEventHandler(object sender, HandAdvertisingEventArgs e);

        /// <summary>
        /// The event that is triggered when the hand is advertising
        /// </summary>
        public event HandAdvertisingEventHandler HandAdvertisingEvent;
        #endregion

        #region WndProc CallBack

        /// <summary>
        /// Mirrors the Win32 DEV_BROADCAST_DEVICEINTERFACE filter in sequential layout. Name stands
        /// in for the start of the variable-length name, and Size must hold the marshalled size
        /// before the struct is passed to RegisterDeviceNotification.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DevBroadcastDeviceinterface
        {
            internal int Size;
            internal int DeviceType;
            internal int Reserved;
            internal Guid ClassGuid;
            internal short Name;
        }
        /// <summary>
        /// Win32 WM_DEVICECHANGE message and DBT_ event codes, used to compare the messages a
        /// window receives after RegisterUsbDeviceNotification.
        /// </summary>
        public const int DBT_DEVICE_ARRIVAL = 0x8000;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int WM_DEVICE_CHANGE = 0x0219;
        public const int DBT_DEVTYP_PORT = 0x00000003; // serial, parallel
        public const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        /// <summary>
        /// Device interface class GUID placed in the filter built by RegisterUsbDeviceNotification.
        /// </summary>
        private readonly Guid GuidDevinterfaceUSBDevice = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");

        // Register to receive device notifications.
        [DllImport(@"user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern nint RegisterDeviceNotification(nint recipient,
            nint notificationFilter, int flags);

        // Unregister from Device notifications.
        [DllImport("user32.dll")]
        private static extern bool UnregisterDeviceNotification(nint handle);

        #endregion

        #region Constructor

        /// <summary>
        /// Static events raised by Parse while it decodes, so their handlers run on the serial
        /// event thread rather than the UI thread. The RxData events fire for each accepted
        /// streaming packet. The Start and Stop events fire when an acknowledgement follows a start
        /// or stop command.
        /// </summary>
        public static event Action? ElectrodeRxData_Event;
        public static event Action? ElectrodeStart_Event;
        public static event Action? ElectrodeStop_Event;

        public static event Action? AnimationRxData_Event;
        public static event Action? AnimationStart_Event;
        public static event Action? AnimationStop_Event;

        /// <summary>
        /// UpdateBBMainGUIEvent is raised at the end of a successful read. EnableGUIButtonsEvent is
        /// raised whenever a read or write reaches its done, cancel, disconnect or failure ending.
        /// </summary>
        public static event Action? UpdateBBMainGUIEvent; //to update BBMain GUI
        public static event Action? EnableGUIButtonsEvent;

        /// <summary>
        /// The poll timers call the write and read steps through these events. The start states
        /// subscribe vSendHandData or vReadHandData only while the event is still null, so a second
        /// start does not add a duplicate handler.
        /// </summary>
        public static event Action? TransmitEvent;
        public static event Action? ReceiveEvent;


        /// <summary>
        /// Backing field for Instance. Parse and the step machines read flags through it, so they
        /// expect Instance to have been created.
        /// </summary>
        private static Coms? instance = null;
        private static readonly object syncRoot = new();

        /// <summary>
        /// Wires the four timers and the serial receive handler and leaves every timer stopped. The
        /// poll timers are enabled by the start states, the reply timer by vStartTimer and the
        /// keep-alive timer by the first call to vCheckKeepAlive. Coms_Timer gets no interval here
        /// because vStartTimer sets one each time it is armed.
        /// </summary>
        public Coms()
        {
            Coms_Timer.Elapsed += new ElapsedEventHandler(Coms_Timer_Tick);
            Coms_Timer.Stop();

            Read_Timer.Elapsed += new ElapsedEventHandler(Read_Timer_Tick);
            Read_Timer.Interval = 50;
            Read_Timer.Stop();

            Write_Timer.Elapsed += new ElapsedEventHandler(Write_Timer_Tick);
            Write_Timer.Interval = 50;
            Write_Timer.Stop();

            tmr_RF_KeepAlive.Elapsed += new ElapsedEventHandler(RF_KeepAlive_Tick);
            tmr_RF_KeepAlive.Interval = 750;
            tmr_RF_KeepAlive.Stop();

            // The receive handler is attached once here. The same SerialPort object is reused for
            // every port name, so bytes arriving on a port opened only for bCheckIfPortValid also
            // reach Parse.
            DonglePort.DataReceived += new SerialDataReceivedEventHandler(SerialDataReceived_Handler);
        }

        /// <summary>
        /// Returns the single shared instance of the class
        /// </summary>
        public static Coms Instance
        {
            get
            {
                // Double-checked locking. The outer test skips the lock once the object exists,
                // and the inner test under syncRoot stops two threads that both saw null from each
                // creating an object.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Coms();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        #region Serial Port Communications
        /*********************************************************************************************
         *  void Coms_Timer_Tick(??? )                                                               *
         *                                                                                           *
         *  This method is a timer tick generated by the command wait timer                          *
         *********************************************************************************************/
        private void Coms_Timer_Tick(object source, ElapsedEventArgs e)
        {
            // The timer turns itself off first, so the reply wait fires once per vStartTimer call
            // even though a System.Timers.Timer repeats by default.
            Coms_Timer.Enabled = false;

            // A running write takes precedence. The raised flag is picked up by the next
            // Write_Timer or Read_Timer poll, which runs the step that checks for the reply.
            if (bEnableTxTimer)
            {
                bInvokeWrite = true;
                
            }
            else if (bEnableRxTimer)
            {
                bInvokeRead = true;
            }
        }

        // invoke read
        private void Read_Timer_Tick(object source, ElapsedEventArgs e)
        {
            // bReadLock keeps the 50 ms poll from re-entering vReadHandData while a previous step
            // is still running on another timer thread. It is taken here, under a lock and before
            // the pause, so that a second poll cannot pass the check meanwhile.
            lock (Read_Timer)
            {
                if (!bInvokeRead || bReadLock)
                    return;
                bInvokeRead = false;
                bReadLock = true;
            }
            // The pause comes after the lock is released but with bReadLock already held, so polls
            // arriving during it return at once. The step therefore starts about 100 ms after the
            // flag is seen.
            Thread.Sleep(100);

            // call delegate event vReadHandData from main GUI
            ReceiveEvent!.Invoke();
        }

        // invoke write
        private void Write_Timer_Tick(object source, ElapsedEventArgs e)
        {
            // Taken as in Read_Timer_Tick.
            lock (Write_Timer)
            {
                if (!bInvokeWrite || bWriteLock)
                    return;
                bInvokeWrite = false;
                bWriteLock = true;
            }
            Thread.Sleep(100);

            // call delegate event vSendHandData from main GUI
            TransmitEvent!.Invoke();
        }

        /************************************
         *  void RF_KeepAlive_Tick(??? )     *
         *  RF dongle Keep Alive Time        *
         ************************************/
        private void RF_KeepAlive_Tick(object source, ElapsedEventArgs e)
        {
            // Hand is moving data or connecting or disconnecting
            // or We have recently checked for keep alive
            if (bKeepAlive)
            {
                // Traffic arrived since the last tick, so the mark is consumed and the count of
                // quiet ticks starts again.
                bKeepAlive = false;
                iKeepAliveCnt = 0;
            }
            else
            {
                // The post-increment compares the old count. Counts 0, 1 and 2 pass, and each of
                // those quiet ticks may send a keep-alive below. The fourth consecutive quiet
                // tick, about 3 s at 750 ms per tick, disconnects.
                if (iKeepAliveCnt++ >= 3) // 3 timers without transaction
                {
                    iKeepAliveCnt = 0; // reset retry count

                    if (!bKeepAlive) // if no keepalive was received we disconnect
                    {
                        // Stopping the timer ends the watch until vCheckKeepAlive restarts it on
                        // the next packet. The event is raised before the flags are cleared, so
                        // handlers still see boConnectedToHand as true.
                        tmr_RF_KeepAlive.Stop();
                        HandDisconnectedEvent?.Invoke(this, new HandDisconnectedEventArgs());
                        boConnectedToHand = false;
                        iKeepAlive = 0;
                        boAnimationDataIsStreaming = false;
                        boElectrodeDataIsStreaming = false;
                        return;
                    }
                } // if KeepAliveCnt
                else if ( (boConnectedToHand) && // we are connected
                        (boElectrodeDataIsStreaming == false) && // and we are not receiving electrode values
                        (boAnimationDataIsStreaming == false) ) // and we are not receiving animation values
                {
                    // A probe is sent only while connected and idle, because during streaming
                    // every electrode or animation packet already marks traffic. It goes through
                    // the shared Instance with an empty log string, so it never appears in the
                    // log.
                    Coms.Instance.bSend_RF_KeepAlive();
                }
            }
        }

        /// <summary>
        /// Function to start the command wait timer
        /// </summary>
        /// <param name="time"></param>
        private void vStartTimer(int time)
        {
            // Setting Interval and enabling the timer starts a fresh wait, so each send gets the
            // full time in milliseconds before the tick fires.
            Coms_Timer.Interval = time;
            Coms_Timer.Enabled = true;
        }


        /// <summary>
        /// Checks if the com port is open
        /// </summary>
        /// <returns></returns>
        public bool bIsComportOpen()
        {
            if (DonglePort.IsOpen)
                return true;
            return false;
        }

        /// <summary>
        /// Closes any open port first, because SerialPort does not allow the port name to change
        /// while open, then retries until Open succeeds. The counter allows seven failed attempts:
        /// the seventh failure sees 6 &gt; 5 and returns false. Attempts follow each other with no
        /// delay.
        /// </summary>
        public bool vSetPortParameters(string portname)
        {
            int iPortTries = 0;

            if (DonglePort.IsOpen == true)
                DonglePort.Close();

            while (!DonglePort.IsOpen)
            {
                try
                {
                    DonglePort.BaudRate = 38400;
                    DonglePort.PortName = portname;
                    DonglePort.DataBits = 8;
                    DonglePort.StopBits = System.IO.Ports.StopBits.One;
                    DonglePort.Parity = System.IO.Ports.Parity.None;

                    // 38400 baud, 8 data bits, one stop bit, no parity, and RTS/CTS hardware flow
                    // control.
                    DonglePort.Handshake = System.IO.Ports.Handshake.RequestToSend;

                    // The serial number and Bluetooth MAC held from any earlier hand are cleared
                    // before the new port opens, so a following read starts from empty strings.
                    GlobalClass.GlobalSerialNo = string.Empty;
                    GlobalClass.sBTMACAddr = string.Empty;

                    DonglePort.Open();

                    // The CRC error count restarts only after a successful open.
                    GlobalClass.CRCErrorCnt = 0;
                }
                catch (Exception)
                {
                    DonglePort.Close();
                    if (iPortTries++ > 5)
                        return false;
                }
            }
            return true;
        }
        #endregion

        #region Serial port Communications
        /*********************************************************************************************
*  void SerialDataReceived_Handler(object sender, SerialDataReceivedEventArgs e)            *
*                                                                                           *
*  Event handler that occurs when data appears on the serial port                           *
*********************************************************************************************/
        private void SerialDataReceived_Handler(object sender, SerialDataReceivedEventArgs e)
        {


            // Runs on the thread SerialPort raises DataReceived on, not the UI thread. It reads
            // whatever is buffered now and feeds it byte by byte to Parse, which keeps its own
            // state between calls, so a packet split over two events is still decoded as one.
            SerialPort port = (SerialPort)sender;

            byte[] buffer = new byte[0];

            try
            {
                // BytesToRead is read before the IsOpen test, so a closed port throws here and
                // ends up in the catch.
                int bytes = port.BytesToRead;
                buffer = new byte[bytes];
                if (port.IsOpen)
                {
                    port.Read(buffer, 0, bytes);

                    foreach (byte b in buffer)
                    {
                        Parse(b);
                    }
                }
            }
            catch (Exception)
            {
                // Parse swallows its own exceptions, so this path counts failures of the read
                // itself. Unread input and any unsent output are both discarded, while PARSE_STATE
                // keeps its current place.
                GlobalClass.ParseExcepCnt++;
                if (port.IsOpen)
                {
                    port.DiscardInBuffer();
                    port.DiscardOutBuffer();
                }
            }
        }

        #endregion

        #region parsing

        /// <summary>
        /// Parse a stream of data one byte at a time 
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public ushort Parse(byte ch)
        {
            // Returns 0 when a checksum fails or when a parameter reply names an id above 4, and 1
            // for every other byte. That includes bytes that only advance the state and bytes
            // whose handling threw, since the catch swallows them. Decoding happens only on the
            // checksum byte, so all side effects of a packet occur in the call that receives its
            // last byte.
            byte[] bAnimDataBytes = new byte[9];
            // sLogString is the log text for the packet. boLogInFile marks a reply that a running
            // read or write step may be waiting for. boDontUpdateLog keeps frequent packets out of
            // the serial log.
            string sLogString = null!;
            bool boLogInFile = false;
            bool boDontUpdateLog = false;

            try
            {
                switch (PARSE_STATE)
                {
                    case PS_HEADER:
                        // A new packet starts only on a header byte, and the per-packet state is
                        // reset here rather than at the end of the previous packet.
                        if ((ch == COMMAND) || (ch == DATA))
                        {
                            HEADER = ch;
                            PKT_COUNT = 0;
                            RX_PACKET = new byte[MAX_PACKET_LEN];
                            RX_PACKET[PKT_COUNT++] = ch;
                            // The header is stored but not summed: the checksum covers the length
                            // byte and every byte up to the checksum.
                            CALC_CHECKSUM = 0;
                            PARSE_STATE = PS_DATA_LEN;
                        }
                        break;

                    case PS_DATA_LEN:
                        DATA_LEN = ch;
                        RX_PACKET[PKT_COUNT++] = ch;
                        CALC_CHECKSUM += ch;
                        DATA_COUNT = 0;
                        PARSE_STATE = PS_DATA;
                        // An oversized length abandons the packet, and the bytes that follow are
                        // scanned again for a header.
                        if (DATA_LEN > MAX_DATA_LEN)
                            PARSE_STATE = PS_HEADER;
                        break;

                    case PS_DATA:
                        // The command byte is the first byte counted here, so a length of 3 means
                        // the command plus two data bytes. For example, the electrode packet 2A 03
                        // 45 aa bb cs stores 0x45 at RX_PACKET[2] and the two values at [3] and
                        // [4].
                        RX_PACKET[PKT_COUNT++] = ch;
                        CALC_CHECKSUM += ch;
                        DATA_COUNT++;
                        if (DATA_COUNT >= DATA_LEN)
                        {
                            PARSE_STATE = PS_CHECKSUM;
                        }

                        if (PKT_COUNT >= MAX_PACKET_LEN)
                        {
                            PARSE_STATE = PS_HEADER;
                        }
                        break;

                    case PS_CHECKSUM:
                        CHECKSUM = ch;
                        RX_PACKET[PKT_COUNT++] = ch;
                        // The parser returns to header hunting before decoding, so a return or an
                        // exception below cannot leave it stuck in the middle of a packet.
                        PARSE_STATE = PS_HEADER;
                        // Byte addition wraps, so CALC_CHECKSUM is the sum modulo 256, matching
                        // the % 256 used by the packet builders. A mismatch drops the whole
                        // packet, which is only counted in CRCErrorCnt and not logged.
                        if (CHECKSUM != CALC_CHECKSUM)
                        {
                            GlobalClass.CRCErrorCnt++;

                            return 0;
                        }

                        if (HEADER == COMMAND)
                        {
                            // Under the COMMAND header, the command byte at RX_PACKET[2] selects
                            // how the packet is handled.
                            switch (RX_PACKET[2])
                            {
                                #region disconnect command
                                /**********************************
                                    *  Electrode: Disconnect          *
                                    *  COMMAND: ( 25 ) 04 ( 44 ) ( ) *
                                    **********************************/
                                case CMD_DISCONNECT:
                                    sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_DISCONNECT_CMD];
                                    break;
                                #endregion

                                /**********************************
                                    *  Bluetooth:  Advertising        *
                                    *  COMMAND: ( 25 ) 10 ( 52 ) ( ) *
                                    **********************************/
                                case CMD_HAND_ADV_DATA:
                                    // Advertising reports skip the serial log and go straight to
                                    // HandAdvertisingEvent, whose args copy the MAC, type and RSSI
                                    // out of the packet.
                                    boDontUpdateLog = true;
                                    HandAdvertisingEvent?.Invoke(this, new HandAdvertisingEventArgs(RX_PACKET));
                                    break;

                                /***********************************
                                    *  Bluetooth:  Status            *
                                    *  COMMAND: ( 25 ) 03 ( 53 ) ( ) *
                                    ***********************************/
                                case CMD_STATUS:
                                    // Status packets report the link state in byte 3. Codes 0, 1
                                    // and 6 clear boConnectedToHand and code 3 sets it. Codes 1
                                    // and 6 also raise HandDisconnectedEvent. Codes above 6 fall
                                    // through to logging with no log text.
                                    switch (RX_PACKET[3])
                                    {
                                        #region switch RX_PACKET[3]
                                        /**********************************
                                            *  Electrode: Stop                *
                                            *  COMMAND: ( 25 ) 03 (53)( 0) ( aa ) *
                                            **********************************/
                                        case 0:
                                            boConnectedToHand = false;
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_STATUS_IDLE];
                                            break;

                                        /**********************************
                                            *  Electrode: Lost Connection     *
                                            *  COMMAND: ( 25 ) 03 ( 53) (01) ( ) *
                                            **********************************/
                                        case 1:
                                            boConnectedToHand = false;
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_STATUS_SCANNING];
                                            HandDisconnectedEvent?.Invoke(this, new HandDisconnectedEventArgs());
                                            break;

                                        /**********************************
                                            *  Electrode: Advertising           *
                                            *  COMMAND: ( 25 ) 03 ( 53 ) (02) ( ) *
                                            **********************************/
                                        case 2:
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_STATUS_CONNECTING];
                                            break;

                                        /********************************
                                            *  Electrode: Connection Made    *
                                            *  COMMAND: ( 25 ) 03 ( 53)(03)( ) *
                                            ********************************/
                                        case 3:
                                            // The flag is set before the event is raised, so
                                            // handlers see the new state.
                                            boConnectedToHand = true;
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_STATUS_CONNECTED];
                                            HandConnectedEvent?.Invoke(this, new HandConnectedEventArgs());
                                            break;

                                        /**********************************
                                            *  Electrode: Connection Update     *
                                            *  COMMAND: ( 25 ) 03 ( 53) (04) ( ) *
                                            **********************************/
                                        case 4:
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_STATUS_DISCONNECTING];
                                            break;

                                        /*********************************
                                            *  Electrode: Connection Error     *
                                            *  COMMAND: ( 25 ) 03 ( 53) (05)( ) *
                                            *********************************/
                                        case 5:
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_STATUS_DROP_OUT];
                                            break;

                                        /*********************************
                                            *  Electrode: Already Disconnected     *
                                            *  COMMAND: ( 25 ) 03 ( 53) (06)( ) *
                                            *********************************/
                                        case 6:
                                            boConnectedToHand = false;
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_STATUS_RECONNECTING];
                                            HandDisconnectedEvent?.Invoke(this, new HandDisconnectedEventArgs());
                                            break;

                                        default: break;
                                    }

                                    break;
                                #endregion
                                default:
                                    break;
                            } //end - switch(RX_PACKET[2])
                        }


                        if (HEADER == DATA)
                        {
                            #region GenericDataPackets
                            /************************************************
                                *  Received Packets with the header DATA (0x2A)  *
                                ************************************************/
                            // Don't process DATA packets if there is no connection to the hand
                            if (!boConnectedToHand && (WirelessInterface == WI_BT_DONGLE))
                                break;

                            // The break above leaves the outer PARSE_STATE switch, so a DATA
                            // packet dropped for lack of a connection also skips the invoke flags
                            // and the serial log. Otherwise the command byte selects the handler
                            // below.
                            switch (RX_PACKET[2])
                            {
                                #region Keep Live
                                /**********************************
                                *  DATA: Keepalive                 *
                                *  DATA: ( 2a ) 01 ( 4c ) ( 77 )   *
                                **********************************/
                                case CMD_KEEP_ALIVE:
                                    // A keep-alive reply only marks traffic for the RF watch.
                                    // boDontUpdateLog keeps it out of the serial log even though
                                    // sLogString is filled in.
                                    GlobalClass.GlobalRxCommand = CMD_KEEP_ALIVE;
                                    vCheckKeepAlive();
                                    sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_KEEP_ALIVE];
                                    boDontUpdateLog = true;
                                    break;
                                #endregion

                                #region Acknowledge
                                /**********************************
                                *  DATA: Acknowledge              *
                                *  DATA: ( 2a 01 41) ( 42 )       *
                                **********************************/
                                case CMD_ACKNOWLEDGE: //0x41
                                    // Last_Cmd, set by bSendCommand after each successful write,
                                    // tells which request this acknowledgement answers. Start
                                    // commands only raise their event, while stop commands also
                                    // clear the streaming flag; the data packets themselves set
                                    // the streaming flags. An ACK for any other command, such as a
                                    // data block write, only sets GlobalRxCommand for the write
                                    // steps to check.
                                    GlobalClass.GlobalRxCommand = CMD_ACKNOWLEDGE;
                                    switch(Last_Cmd)
                                    {
                                        case CMD_START_ELEC:
                                            ElectrodeStart_Event?.Invoke();
                                            break;
                                        case CMD_STOP_ELEC:
                                            boElectrodeDataIsStreaming = false;
                                            ElectrodeStop_Event?.Invoke();
                                            break;
                                        case CMD_START_ANIM:
                                            AnimationStart_Event?.Invoke();
                                            break;
                                        case CMD_STOP_ANIM:
                                            boAnimationDataIsStreaming = false;
                                            AnimationStop_Event?.Invoke();
                                            break;
                                    }

                                    sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_ACKNOWLEDGE];
                                    boLogInFile = true;
                                    break;
                                #endregion

                                #region No Acknowledge
                                /**********************************
                                *  Electrode: No Acknowledge      *
                                *  DATA: ( 2a 01 4e ) ( 4f)       *
                                **********************************/
                                case CMD_NO_ACKN:
                                    // A negative acknowledgement is logged and wakes the waiting
                                    // step. That step does not find the reply it expects and sends
                                    // its packet again.
                                    GlobalClass.GlobalRxCommand = CMD_NO_ACKN;
                                    sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_NO_ACKNOWLEDGE];
                                    boLogInFile = true;
                                    break;
                                #endregion

                                #region Animation Data
                                /**********************************
                                *  Electrode: Animation Data      *
                                *  DATA: ( 2a 09 48 ( 00 - 07 ) ( 4f) )  *
                                **********************************/
                                case CMD_RX_ANIM_DATA:
                                    // Animation packets are used only while a hand is connected,
                                    // and unlike the DATA gate above this check applies to every
                                    // wireless interface. A DATA_COUNT of 9 means the command byte
                                    // plus 8 animation bytes, which are copied from RX_PACKET[3].
                                    // Other lengths still refresh the keep-alive watch but are
                                    // otherwise ignored.
                                    boDontUpdateLog = true;

                                    if (instance!.boConnectedToHand)
                                    {
                                        //Reset Keepalive timer
                                        vCheckKeepAlive();
                                        if (DATA_COUNT == 9)
                                        {
                                            Array.Copy(RX_PACKET, 3, bAnimDataBytes, 0, 8);
                                            GlobalClass.GlobalRxCommand = CMD_RX_ANIM_DATA;
                                            AnimData.vConvertAnimData(bAnimDataBytes);
                                            boAnimationDataIsStreaming = true;
                                            AnimationRxData_Event?.Invoke(); //Receive raw animation data

                                            GlobalClass.ElectrodeState = GlobalClass.ES_ANIM_DATA;
                                        }
                                    }

                                    break;
                                #endregion

                                #region Electrode Data
                                /**********************************
                                *  Electrode: Electrode Data      *
                                *  DATA: ( 2a 03 45 ( bb ) ( aa ) ( cc ) ) *
                                **********************************/
                                case CMD_RX_ELEC_DATA:
                                    // Electrode packets also need a connection on every interface.
                                    // Bytes 3 and 4 hold the two channel values.
                                    boDontUpdateLog = true;
                                    if (instance!.boConnectedToHand)
                                    {
                                        //Reset Keepalive timer
                                        vCheckKeepAlive();

                                        GlobalClass.GlobalRxCommand = CMD_RX_ELEC_DATA;
                                        // With the linear transducer, each value is multiplied by
                                        // 4 and cast back to a byte, keeping only the low 8 bits.
                                        // For example, 40 becomes 160, but 70 gives 280 and
                                        // becomes 24.
                                        if (GlobalClass.Transducer == GlobalClass.TD_LINEAR)
                                        {
                                            AnimData.ElecEa = (byte)(RX_PACKET[3] * 4);
                                            AnimData.ElecEb = (byte)(RX_PACKET[4] * 4);
                                        }
                                        else
                                        {
                                            AnimData.ElecEa = RX_PACKET[3];
                                            AnimData.ElecEb = RX_PACKET[4];
                                        }

                                        boElectrodeDataIsStreaming = true;
                                        ElectrodeRxData_Event?.Invoke(); //Receive Raw EMG
                                        GlobalClass.ElectrodeState = GlobalClass.ES_ELECTRODES_ONLY;
                                    }
                                    break;
                                #endregion

                                #region Parameter Read
                                /**********************************
                                        *  Device:Read Parameter          *
                                        *  DATA: ( 2a 0b 52 (1) ( --[10] ) ) *
                                        * Sends 10 characters of serial number *
                                        **********************************/
                                case CMD_HAND_ADV_DATA: //0x52
                                    // GlobalRxCommand is first set to the command byte and then,
                                    // for ids 1 to 4, replaced by the id itself, which is the
                                    // marker the read steps test. An id of 0 leaves the command
                                    // byte, which no step accepts. An id above 4 drops the packet,
                                    // returning 0 with no log entry.
                                    GlobalClass.GlobalRxCommand = CMD_HAND_ADV_DATA;
                                    int iWhichParameter = RX_PACKET[3];

                                    if ((iWhichParameter < 0) || (iWhichParameter > 4))
                                        return 0;

                                    // Scratch buffer big enough for the longest field. The byte
                                    // count for each parameter is fixed in the cases below and
                                    // includes any trailing zeros, since RX_PACKET is zero-filled
                                    // past the received bytes.
                                    byte[] temp = new byte[15];

                                    switch (iWhichParameter)
                                    {
                                        #region Serial Number
                                        /**********************************
                                                *  Parameter: Serial Number       *
                                                **********************************/
                                        case (int)ParameterTypes.SerialNumber:
                                            // Each parameter decodes only its own length: 10 bytes
                                            // for the serial number and the firmware revision, 8
                                            // for the model number and 4 for the hardware revision.
                                            Array.Copy(RX_PACKET, 4, temp, 0, 10);
                                            // The decoded serial number lands in GlobalSerialNo,
                                            // which vSetPortParameters clears every time a port is
                                            // opened.
                                            GlobalClass.GlobalSerialNo = string.Format("{0}", Encoding.Default.GetString(temp, 0, 10));
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_READ_PARAM1];
                                            GlobalClass.GlobalRxCommand = (byte)ParameterTypes.SerialNumber;
                                            boLogInFile = true;
                                            break;
                                        #endregion
                                        #region Model Number
                                        /**********************************
                                                *  Parameter: Model Number        *
                                                **********************************/
                                        case (int)ParameterTypes.ModelNumber:
                                            Array.Copy(RX_PACKET, 4, temp, 0, 8);
                                            GlobalClass.GlobalModelNo = string.Format("{0}", Encoding.Default.GetString(temp, 0, 8));
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_READ_PARAM2];
                                            GlobalClass.GlobalRxCommand = (byte)ParameterTypes.ModelNumber;
                                            boLogInFile = true;
                                            break;
                                        #endregion
                                        #region Firmware Revision
                                        /**********************************
                                                *  Parameter: Firmware Revision   *
                                                **********************************/
                                        case (int)ParameterTypes.FirmwareRevision:
                                            Array.Copy(RX_PACKET, 4, temp, 0, 10);
                                            GlobalClass.GlobalFirmwareRev = string.Format("{0}", Encoding.Default.GetString(temp, 0, 10));
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_READ_PARAM3];
                                            GlobalClass.GlobalRxCommand = (byte)ParameterTypes.FirmwareRevision;
                                            boLogInFile = true;
                                            break;
                                        #endregion
                                        #region Hardware Revision
                                        /**********************************
                                                *  Parameter: Hardware Revision   *
                                                **********************************/
                                        case (int)ParameterTypes.HardwareRevision:
                                            Array.Copy(RX_PACKET, 4, temp, 0, 4);
                                            GlobalClass.GlobalHardwareRev = string.Format("{0}", Encoding.Default.GetString(temp, 0, 4));
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_READ_PARAM4];
                                            GlobalClass.GlobalRxCommand = (byte)ParameterTypes.HardwareRevision;
                                            boLogInFile = true;
                                            break;
                                        #endregion
                                        default:
                                            break;
                                    }
                                    break;
                                #endregion

                                #region Myonik read
                                case CMD_MYONIK_INFO:
                                    // Only bit 0 of RX_PACKET[4] is read. This case sets no
                                    // boLogInFile, so the waiting read step runs only when its 600
                                    // ms wait ends.
                                    if ((RX_PACKET[4] & 1) == 1)
                                    {
                                        GlobalClass.myonikmode = true;

                                    }
                                    else
                                    {
                                        GlobalClass.myonikmode = false;
                                    }
                                    GlobalClass.GlobalRxCommand = MYONIK_READ;
                                    break;
                                #endregion

                                #region Check default
                                case CMD_CHECK_DEFAULT: //0x3f
                                    // Default settings are reported only when every bit of each
                                    // mask is set: the low 3 bits of byte 6, the low 6 bits of
                                    // byte 5, and bits 3 and 4 of byte 4. For example, bytes 4–6
                                    // of 18 3F 07 give true, while 18 3F 06 gives false. Like the
                                    // Myonik reply, this case sets no boLogInFile.
                                    GlobalClass.defaultsettings = false;
                                    byte bMask0 = 0x07;
                                    byte bMask1 = 0x3f;
                                    byte bMask2 = 0x18;

                                    if (((RX_PACKET[6] & bMask0) == bMask0) && ((RX_PACKET[5] & bMask1) == bMask1) && ((RX_PACKET[4] & bMask2) == bMask2))
                                        GlobalClass.defaultsettings = true;

                                    else
                                        GlobalClass.defaultsettings = false;

                                    GlobalClass.GlobalRxCommand = DEFAULT_CHECKED;
                                    break;
                                #endregion

                                #region Data block read
                                /**********************************
                                *  Data Block: Read             *
                                *  Data Block 3: ( 0x2A ) OC ic 24, ...  *
                                **********************************/
                                case CMD_READ_DATA_BLOCK1:
                                case CMD_READ_DATA_BLOCK2:
                                case CMD_READ_DATA_BLOCK3:
                                    // The block number is the high nibble of the command, so 0x21
                                    // >> 4 gives 2. Each block is kept as the whole received
                                    // packet, header and checksum included, by copying PKT_COUNT
                                    // bytes into a fresh array. A packet longer than its target
                                    // array makes Array.Copy throw, and the catch at the end of
                                    // Parse then drops it without setting a marker, so the read
                                    // step times out and retries.
                                    int iWhichBlock = RX_PACKET[2] >> 4;


                                    switch (iWhichBlock)
                                    {
                                        #region Data Block 1
                                        case 1:
                                            GlobalClass.bBlock1 = new byte[MAX_PACKET_LEN];
                                            Array.Copy(RX_PACKET, GlobalClass.bBlock1, PKT_COUNT);
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_DATA_BLOCK1];
                                            GlobalClass.GlobalRxCommand = (byte)PacketDecodeResult.RxReadDataBlock1Packet;
                                            boLogInFile = true;
                                            break;
                                        #endregion
                                        #region Data Block 2
                                        case 2:
                                            GlobalClass.bBlock2 = new byte[GlobalClass.ciPKT2_LEN];
                                            Array.Copy(RX_PACKET, GlobalClass.bBlock2, PKT_COUNT);
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_DATA_BLOCK2];
                                            GlobalClass.GlobalRxCommand = (byte)PacketDecodeResult.RxReadDataBlock2Packet;
                                            boLogInFile = true;
                                            break;
                                        #endregion
                                        #region Data Block 3
                                        case 3:
                                            GlobalClass.bBlock3 = new byte[GlobalClass.ciPKT3_LEN];
                                            Array.Copy(RX_PACKET, GlobalClass.bBlock3, PKT_COUNT);
                                            sLogString = Logs.LOG_STRINGS[Logs.LOG_RX_DATA_BLOCK3];
                                            GlobalClass.GlobalRxCommand = (byte)PacketDecodeResult.RxReadDataBlock3Packet;
                                            boLogInFile = true;
                                            break;
                                        #endregion
                                        default:
                                            break;
                                    } // block selector switch
                                    break;
                                #endregion
                                default:
                                    break;
                            }

                            #region If a command was received
                            // if one of the commands above was received, then trigger the Read or Write handler
                            if (boLogInFile)
                            {
                                // Runs on the serial thread, so the step is only flagged: the timer
                                // path runs it once bWriteLock or bReadLock allows.
                                if (bEnableTxTimer) //write event
                                {
                                    bInvokeWrite = true;
                                }
                                else if (bEnableRxTimer) //read event
                                {
                                    bInvokeRead = true;
                                }
                            }
                            #endregion
                            #endregion
                        }
                        #region generic parse logging
                        //---------------------------------
                        // Log RX Packets in File
                        //---------------------------------
                        if (GlobalClass.bEnableSerialComsLogging && !boDontUpdateLog)
                            Logs.bAddTimeToFileLog(GlobalClass.sConvertByteArrayToString(RX_PACKET, (byte)PKT_COUNT), Logs.iLogRx, sLogString);
                        #endregion

                        break;  //PS_CHECKSUM
                }

            }
            catch (Exception )
            {

            }

            return 1;
        }

        /// <summary>
        /// Used to check the current Keep Alive state of the RF dongle
        /// </summary>
        private void vCheckKeepAlive()
        {
            // keep alive received
            bKeepAlive = true;
            // Called for keep-alive replies and for every electrode or animation packet accepted
            // while connected, so streaming data also counts as traffic. iKeepAlive counts these
            // calls until RF_KeepAlive_Tick resets it.
            iKeepAlive++;

            // This happens only when a handler is attached; with no subscriber, boConnectedToHand
            // stays false here. The event is raised before the flag is set, so handlers still see
            // false.
            if (HandConnectedEvent != null)
            {
                if (!boConnectedToHand)
                {
                    HandConnectedEvent(this, null!);
                    boConnectedToHand = true;
                }
            }

            // Stop followed by Start restarts the 750 ms interval, so the next tick comes a full
            // period after this packet. The first call also starts the watch.
            tmr_RF_KeepAlive.Stop();
            tmr_RF_KeepAlive.Start();
        } //End - vCheckKeepAlive

        /// <summary>
        /// Transmits a block of data to the hand 
        /// </summary>
        /// <param name="databyte"></param>
        /// <param name="logstring"></param>
        /// <returns></returns>
        public bool bSendCommand(byte[] databyte, string logstring)
        {
            // Writes a packet that is already framed and tries up to seven times: the do-while
            // tests i++ <= 5 after each failed write, which passes for i from 0 to 5. An empty log
            // string turns file logging off. When logging is on, each attempt is logged
            // separately.
            bool boLogInFile = true;
            int i = 0;
            byte bByteCnt =0;
            string sTransmitPacket = null!;

            #region try
            try
            {
                if (logstring == "")
                    boLogInFile = false;

                bByteCnt = (byte)databyte.Length;

                // On the Bluetooth interface, DATA packets need a connected hand. A refused packet
                // is neither written nor logged and leaves Last_Cmd unchanged.
                if ((databyte[0] == DATA) && !Instance.boConnectedToHand && ( instance!.WirelessInterface == WI_BT_DONGLE ) )
                    return false;

                do
                {
                    #region file logging
                    if (GlobalClass.bEnableSerialComsLogging & boLogInFile)
                    {
                        sTransmitPacket = GlobalClass.sConvertByteArrayToString(databyte, bByteCnt);
                        Logs.bAddTimeToFileLog(sTransmitPacket, Logs.iLogTx, logstring);
                    }
                    #endregion

                    if (Instance.bSendData(databyte) == true)
                    {
                        // Last_Cmd records byte 2, the command, so Parse can match the next
                        // acknowledgement to it. A send that fails every attempt leaves the
                        // previous value in place.
                        Last_Cmd = databyte[2];
                        return true;
                    }
                }
                while ((i++ <= 5));

            }
            #region catch
            catch (System.Exception excep)
            {
                // Exceptions, such as an empty array reaching databyte[0] or a null array reaching
                // its Length, show a message box and then fall through to the TX error log entry
                // below.
                MessageBox.Show("An error has occurred while transmitting data\n" + excep.Message, GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
            #endregion

            if ((GlobalClass.bEnableSerialComsLogging) & (boLogInFile))
            {
                // Reached after every attempt fails or after an exception. sTransmitPacket holds
                // the text of the last logged attempt, or null if no attempt was logged.
                string sErrorPktString = string.Format("{0}[{1}]", Logs.LOG_STRINGS[Logs.LOG_TX_ERROR], sTransmitPacket);
                Logs.bAddTimeToFileLog("TX ERROR", Logs.iLogTx, sErrorPktString);
            }

            return false;
        }
        /// <summary>
        /// writes data in an array to the serial port
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public bool bSendData(byte[] Data)
        {
            // Any exception from the port, such as writing to a closed port or a write timeout,
            // becomes false so that bSendCommand can try again.
            try
            {
                DonglePort.Write(Data, 0, Data.Length);
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Public methods

        public void Close()
        {
            // While a hand is connected, a disconnect is sent and the method waits 1 s before
            // closing the port. Any exception is swallowed, so a failure partway through leaves
            // the remaining steps undone.
            try
            {
                if (boConnectedToHand)
                {
                    bDisconnect();
                    System.Threading.Thread.Sleep(1000);
                }

                if (DonglePort.IsOpen)
                {
                    DonglePort.Close();
                    GlobalClass.CRCErrorCnt = 0;
                }

                Instance.HandConnections.Clear();
            }
            catch
            {
            }
        } //End - Close

        //The keep alive timer sends the keep alive packet.
        //A response from the hand clears the counter. 
        public bool bSend_RF_KeepAlive()
        {
            // The empty log text keeps these periodic probes out of the log. On the Bluetooth
            // interface, bSendCommand refuses the probe while no hand is connected.
            if (!bSendCommand(RFCommand_Start_RF_KeepAlive(), ""))
                return false;
            return true;
        }

        public bool bStartElectrodes()
        {
            // The start and stop commands in this group go out as DATA packets. Parse matches
            // their acknowledgement through Last_Cmd and raises the Start or Stop event. A true
            // result only means the bytes were written.
            if ((bSendCommand(BLECommand_StartElectrodes(), Logs.LOG_STRINGS[Logs.LOG_TX_START_ELECTRODES])) == false)
                return false;

            return true;
        } //End - method StartElectrodes

        public bool bStopElectrodes()
        {
            if ((bSendCommand(BLECommand_StopElectrodes(), Logs.LOG_STRINGS[Logs.LOG_TX_STOP_ELECTRODES])) == false)
                return false;

            return true;
        } //End - method StopElectrodes

        public bool bStartAnimation()
        {
            if ((bSendCommand(BLECommand_StartAnimation(), Logs.LOG_STRINGS[Logs.LOG_TX_START_ANIMATION])) == false)
                return false;

            return true;
        } //End - method StartAnimation

        public bool bStopAnimation()
        {
            if ((bSendCommand(BLECommand_StopAnimation(), Logs.LOG_STRINGS[Logs.LOG_TX_STOP_ANIMATION])) == false)
                return false;

            return true;
        } //End - method StopAnimation

        /// <summary>
        /// Transmit all parameter and data block values to hand
        /// </summary>
        /// <returns></returns>
        public void vSendHandData()
        {
            // Runs one step of the write sequence per call. The first call, from outside, runs
            // TS_START. Later calls come from the Write_Timer poll after bInvokeWrite is raised by
            // a step, by the reply wait or by Parse. The order is the serial number (only when
            // altered), then data blocks 1, 2 and 3, each sent and then checked for
            // CMD_ACKNOWLEDGE.
            string sOperation = null!;
            bool bTxDone = false;

            // The lock is taken here as well, because the first call does not come through
            // Write_Timer_Tick. It is released at the end of every step.
            bWriteLock = true;
            GlobalClass.currentlySending = true;
            try
            {
                #region User Cancel TxRx
                // Cancel and disconnect end the sequence at once. Unlike vReadHandData, this
                // method does not clear CancelTxRxCmd on cancel.
                if (GlobalClass.CancelTxRxCmd == true)
                {
                    iTxState = TS_START;
                    GlobalClass.GlobalProgressState = GlobalClass.PS_WRITE_BLOCKS_ERROR; // progress state: write user cancel 
                    bTxDone = true;
                }
                #endregion

                #region Disconnected
                else if (Instance.boConnectedToHand == false)
                {
                    iTxState = TS_START;
                    bTxDone = true;
                }
                #endregion

                if (!bTxDone)
                {
                    #region No Reply
                    // NumRetries counts failed acknowledgement checks in a row, so the 11th
                    // failure moves to the no-reply state before the switch runs. Otherwise, if a
                    // stream is running, a stop is sent again on each step until Parse clears the
                    // streaming flag when the stop is acknowledged.
                    if (GlobalClass.NumRetries > NUM_RETRIES) //10
                    {
                        GlobalClass.NumRetries = 0;
                        iTxState = TS_TX_NO_REPLY;
                    }
                    #endregion
                    else if (instance!.boElectrodeDataIsStreaming == true)
                        instance.bStopElectrodes();

                    else if (instance.boAnimationDataIsStreaming == true)
                        instance.bStopAnimation();


                    switch (iTxState)
                    {
                        case TS_START:
                            #region Write Start/Begin
                            // If GlobalClass reports an open progress window, the request ends at
                            // once without opening another.
                            if (GlobalClass.bProgressFormOpen == true)
                            {
                                iTxState = TS_START;
                                bTxDone = true;
                                break;
                            }

                            GlobalClass.GlobalProgressState = GlobalClass.PS_WRITE_DATA;
                            GlobalClass.NumRetries = 0;

                            // if GUI Form is not in use
                            if (Application.OpenForms["ProgressForm"] == null)
                            {
                                frm_Progress = new ProgressForm();
                                frm_Progress.Show();
                            }
                            // else close it
                            else
                            {
                                // An already open ProgressForm is closed and disposed, and the
                                // call returns without starting a write.
                                frm_Progress.Close();
                                frm_Progress.Dispose();
                                return;
                            }

                            // Turn on Write Timer
                            bEnableTxTimer = true;
                            if (GlobalClass.bEnableSerialComsLogging == true)
                            {
                                Logs.vLogConnections(Instance.seperator);
                                Logs.vLogConnections(" WRITE HAND - PARAMETERS/DATABLOCKS");
                                Logs.vLogConnections(Instance.seperator);
                            }

                            iTxState = TS_TX_PARAMETER_1;
                            #endregion
                            GlobalClass.bHandWrite = false;
                            // Subscribing vSendHandData to TransmitEvent lets Write_Timer_Tick
                            // call back into this method. Raising bInvokeWrite and enabling the
                            // poll makes the first real step run 100 to 150 ms later.
                            if (TransmitEvent == null) TransmitEvent += vSendHandData;
                            bInvokeWrite = true;
                            Write_Timer.Enabled = true;
                            
                            break;

                        case TS_TX_PARAMETER_1:
                            // The default next state is data block 1, so when the serial number is
                            // unchanged the next poll goes straight to block 1.
                            iTxState = TS_TX_DATABLOCK_1;

                            if (GlobalClass.GlobalSerialNoAltered == true)
                            {
                                iTxState = TS_TX_ERROR;

                                sOperation = "// Transmitting 'Serial#' to hand";

                                if (GlobalClass.NumRetries > 0)
                                    sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());

                                GlobalClass.GlobalProgressState = GlobalClass.PS_WRITE_PARAMETER1; // progress state: write serial#
                                // The result of bSendCommand is ignored. A failed send shows up as
                                // a missing ACK and is retried by the ACK check.
                                // The reply of an earlier step is cleared before sending, so only
                                // this step's own ACK moves the write on.
                                GlobalClass.GlobalRxCommand = 0;
                                bSendCommand(GlobalClass.bParam1Pkt, sOperation);

                                iTxState = TS_RX_PARAM_1_ACK;
                                // The reply wait is armed after the send, so the 600 ms counts
                                // from the write. An ACK that Parse sees earlier raises
                                // bInvokeWrite itself, and the check then runs early.
                                vStartTimer(iCmdWaitTimerMS);
                            }
                            else // Skip writing serial number
                            {
                                bInvokeWrite = true;
                            }
                            break;

                        case TS_RX_PARAM_1_ACK:
                            if (GlobalClass.GlobalRxCommand == CMD_ACKNOWLEDGE)
                            {
                                GlobalClass.GlobalProgressState = 44; // progress state: serial# acknowledge
                                iTxState = TS_TX_DATABLOCK_1;
                                GlobalClass.NumRetries = 0;
                            }
                            else
                            {
                                iTxState = TS_TX_PARAMETER_1;
                                // A missing or wrong reply resends the same packet. NumRetries
                                // counts consecutive failures and is reset by each
                                // acknowledgement.
                                GlobalClass.NumRetries++;
                            }

                            bInvokeWrite = true;
                            break;

                        case TS_TX_DATABLOCK_1:
                            sOperation = "// Transmitting 'Data Block #1' to hand";

                            if (GlobalClass.NumRetries > 0)
                                sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            GlobalClass.GlobalProgressState = GlobalClass.PS_WRITE_BLOCK1; // progress state: write block1
                            GlobalClass.GlobalRxCommand = 0;
                            // bBlock1 to bBlock3 must already be framed by bAssembleTxDataBlocks,
                            // which writes each packet's header, command and checksum.
                            bSendCommand(GlobalClass.bBlock1, sOperation);

                            iTxState = TS_RX_DATABLOCK_1_ACK;
                            vStartTimer(iCmdWaitTimerMS);
                            break;


                        case TS_RX_DATABLOCK_1_ACK:
                            if (GlobalClass.GlobalRxCommand == CMD_ACKNOWLEDGE)
                            {
                                GlobalClass.GlobalProgressState = GlobalClass.PS_WRITE_BLOCK1_OK; // progress state: block 1 acknowledge
                                iTxState = TS_TX_DATABLOCK_2;
                                GlobalClass.NumRetries = 0;
                            }
                            else
                            {
                                iTxState = TS_TX_DATABLOCK_1;
                                GlobalClass.NumRetries++;
                            }

                            bInvokeWrite = true;
                            break;

                        case TS_TX_DATABLOCK_2:
                            sOperation = ("// Transmitting 'Data Block #2' to hand");

                            if (GlobalClass.NumRetries > 0)
                                sOperation += string.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            GlobalClass.GlobalProgressState = GlobalClass.PS_WRITE_BLOCK2; // progress state: write block2
                            GlobalClass.GlobalRxCommand = 0;
                            bSendCommand(GlobalClass.bBlock2, sOperation);

                            iTxState = TS_RX_DATABLOCK_2_ACK;
                            vStartTimer(iCmdWaitTimerMS);
                            break;


                        case TS_RX_DATABLOCK_2_ACK:
                            if (GlobalClass.GlobalRxCommand == CMD_ACKNOWLEDGE)
                            {
                                GlobalClass.GlobalProgressState = GlobalClass.PS_WRITE_BLOCK2_OK; // progress state: block 2 acknowledge
                                iTxState = TS_TX_DATABLOCK_3;
                                GlobalClass.NumRetries = 0;
                            }
                            else
                            {
                                iTxState = TS_TX_DATABLOCK_2;
                                GlobalClass.NumRetries++;
                            }

                            bInvokeWrite = true;
                            break;

                        case TS_TX_DATABLOCK_3:
                            sOperation = "// Transmitting 'Data Block #3' to hand";

                            if (GlobalClass.NumRetries > 0)
                                sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            GlobalClass.GlobalProgressState = GlobalClass.PS_WRITE_BLOCK3; // progress state: write block
                            GlobalClass.GlobalRxCommand = 0;
                            bSendCommand(GlobalClass.bBlock3, sOperation);

                            iTxState = TS_RX_DATABLOCK_3_ACK;
                            vStartTimer(iCmdWaitTimerMS);
                            break;

                        case TS_RX_DATABLOCK_3_ACK:
                            if (GlobalClass.GlobalRxCommand == CMD_ACKNOWLEDGE)
                            {
                                // The last acknowledgement moves to the done state and raises
                                // bInvokeWrite, so the completion work runs on the next poll
                                // rather than here.
                                GlobalClass.GlobalProgressState = GlobalClass.PS_WRITE_BLOCK3_OK; // progress state: block3 acknowledge
                                iTxState = TS_TX_DONE;
                            }
                            else
                            {
                                iTxState = TS_TX_DATABLOCK_3;
                                GlobalClass.NumRetries++;
                            }

                            bInvokeWrite = true;
                            break;

                        case TS_TX_DONE:
                            // Success clears the serial-number change flags, so the next write
                            // skips the serial number step.
                            GlobalClass.GlobalProgressState = GlobalClass.PS_WRITE_BLOCKS_OK; // progress state: write done

                            GlobalClass.bHandWrite = true;
                            BBMainForm.Instance.NoChanges();
                            GlobalClass.bAlterSerialNum = false;
                            GlobalClass.GlobalSerialNoAltered = false;

                            bTxDone = true;
                            break;

                        case TS_TX_ERROR:
                            // transmit error
                            GlobalClass.GlobalProgressState = GlobalClass.PS_WRITE_BLOCKS_ERROR; // progress state: write err

                            sOperation = "// Unable to transmit commands to hand";

                            Logs.bAddTimeToFileLog("WRITE ERROR", Logs.LogNone, sOperation);
                            bTxDone = true;
                            break;

                        case TS_TX_NO_REPLY:
                            // no reply is obtained
                            GlobalClass.GlobalProgressState = GlobalClass.PS_NO_RESPONSE; // progress state: write no reply

                            sOperation = "// Bad or no response from Hand";

                            Logs.bAddTimeToFileLog("WRITE ERROR", Logs.LogNone, sOperation);
                            bTxDone = true;
                            break;

                    } // Switch (iTxState)
                }
            } // Try
            catch (Exception excep)
            {
                // Any exception in a step shows a message and ends the sequence like a failure,
                // through the end-of-sequence code below.
                MessageBox.Show("An error has occurred while transmitting data\n" + excep.Message, GlobalClass.sErrMsgTitle);
                bTxDone = true;
            }

            if (!bTxDone)
            {
                // A step that is not final only releases the lock and waits for the next
                // bInvokeWrite.
                bWriteLock = false;
                return;
            }

            // Write_Timer is left enabled here. Its polls do nothing while bInvokeWrite is false,
            // so a flag raised by a late reply before the end is dropped.
            bEnableTxTimer = false;
            bInvokeWrite = false;
            // Resetting the state makes the next write begin at TS_START.
            iTxState = TS_START;
            Write_Timer.Enabled = true;
            GlobalClass.currentlySending = false;

            //BBMain
            EnableGUIButtonsEvent?.Invoke();
            bWriteLock = false;

        } // End - function vSendHandData

        public void vReadHandData()
        {
            // Runs one step of the read sequence per call, driven by Read_Timer and ReceiveEvent
            // in the same way that Write_Timer and TransmitEvent drive vSendHandData. Replies are
            // recognised by the marker Parse stores in GlobalClass.GlobalRxCommand. Each step's
            // marker differs from the previous step's, so a leftover value never satisfies the
            // next check.
            string sOperation = null!;
            bool bRxDone = false;

            bReadLock = true;

            try
            {
                #region User Cancel TxRx
                if (GlobalClass.CancelTxRxCmd == true)
                {
                    // The cancel request is consumed here, so it does not also stop the next read.
                    GlobalClass.CancelTxRxCmd = false;
                    iRxState = RS_START;
                    bRxDone = true;
                }
                #endregion

                #region Disconnected
                else if (Instance.boConnectedToHand == false)
                {
                    iRxState = RS_START;
                    bRxDone = true;
                }
                #endregion

                if (!bRxDone)
                {
                    #region Streamming Data
                    // While a streaming flag stays set, a stop is sent on every step, before the
                    // retry check.
                    if (instance!.boElectrodeDataIsStreaming == true)
                        instance.bStopElectrodes();

                    else if (instance.boAnimationDataIsStreaming == true)
                        instance.bStopAnimation();
                    #endregion

                    #region No Reply
                    if (GlobalClass.NumRetries > NUM_RETRIES) //10
                    {
                        GlobalClass.NumRetries = 0;
                        // The Myonik query is the one step allowed to fail: once its retries run
                        // out, the read skips it and the default check and still finishes
                        // successfully. Its failures add 2 each, so it gives up after 6 requests
                        // (NumRetries reaching 12), against 11 requests for any other step.
                        if (iRxState == RS_TX_READ_MYONIK) //mostly happens when the hand is not Myonik capable
                        {
                            iRxState = RS_UPDATE_GUI_CONTROLS; //Skip reading myonik and the default check
                            Logs.bAddTimeToFileLog("MYONIK INFORMATION NOT RECIEVED", Logs.LogNone, "//Hand probably doesn't support Myonik mode");
                        }

                        else
                            iRxState = RS_NO_REPLY;

                    }
                    #endregion

                    switch (iRxState)
                    {    // switch 1.1
                        case RS_START:
                            #region Read Start/Begin
                            if (GlobalClass.bProgressFormOpen == true)
                            {
                                iRxState = RS_START;
                                bRxDone = true;
                                break;
                            }
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_DATA;
                            GlobalClass.NumRetries = 0;

                            if (Application.OpenForms["ProgressForm"] == null)
                            {
                                frm_Progress = new ProgressForm();
                                frm_Progress.Show();
                            }
                            else
                            {
                                frm_Progress.Close();
                                frm_Progress.Dispose();
                                return;
                            }

                            // Turn on Read Timer
                            bEnableRxTimer = true;
                            if (GlobalClass.bEnableSerialComsLogging)
                            {
                                Logs.vLogConnections(Instance.seperator);
                                Logs.vLogConnections(" READ HAND - PARAMETERS/DATABLOCKS");
                                Logs.vLogConnections(Instance.seperator);
                            }

                            iRxState = RS_TX_READ_PARAM_1;
                            GlobalClass.bHandRead = false;
                            // As in the write start, vReadHandData is attached to ReceiveEvent
                            // only once, the flag is raised and the 50 ms poll begins.
                            if (ReceiveEvent == null) ReceiveEvent += vReadHandData;
                            bInvokeRead = true;
                            Read_Timer.Enabled = true;
                            #endregion
                            break;

                        case RS_TX_READ_PARAM_1: // For Serial Number
                            #region Read Param 1
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_PARAMETER1;

                            sOperation = "// Command 'Read Serial#' transmitted to hand";

                            if (GlobalClass.NumRetries > 0)
                                sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            // The request carries the parameter id as its data byte, and Parse
                            // stores that same id as the marker checked in RS_RX_PARAM_1. For
                            // example, SerialNumberParamRequest is 2A 02 52 01 55, since 0x02 +
                            // 0x52 + 0x01 = 0x55.
                            bSendCommand(SerialNumberParamRequest(), sOperation);

                            iRxState = RS_RX_PARAM_1;
                            vStartTimer(iCmdWaitTimerMS);
                            #endregion
                            break;

                        case RS_RX_PARAM_1: // For Serial Number
                            #region Receive Param!
                            // Anything other than the serial number marker counts as a failure and
                            // resends the request. That includes no reply at all, when the 600 ms
                            // wait ended the call.
                            if (GlobalClass.GlobalRxCommand == (byte)ParameterTypes.SerialNumber)
                            {

                                GlobalClass.GlobalProgressState = GlobalClass.PS_READ_PARAMETER1_OK;

                                iRxState = RS_TX_READ_PARAM_2;
                                GlobalClass.NumRetries = 0;
                            }
                            else
                            {
                                iRxState = RS_TX_READ_PARAM_1;
                                GlobalClass.NumRetries++;
                            }

                            bInvokeRead = true;
                            #endregion
                            break;

                        case RS_TX_READ_PARAM_2: // For Model Number
                            #region Read Param 2
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_PARAMETER2;

                            sOperation = "// Command 'Read Model#' transmitted to hand";

                            if (GlobalClass.NumRetries > 0)
                                sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            bSendCommand(ModelNumberParamRequest(), sOperation);

                            iRxState = RS_RX_PARAM_2;
                            vStartTimer(iCmdWaitTimerMS);
                            #endregion
                            break;

                        case RS_RX_PARAM_2: // For Model Number
                            #region Receive Param 2
                            if (GlobalClass.GlobalRxCommand == (byte)ParameterTypes.ModelNumber)
                            {
                                GlobalClass.GlobalProgressState = GlobalClass.PS_READ_PARAMETER2_OK;

                                iRxState = RS_TX_READ_PARAM_3;
                                GlobalClass.NumRetries = 0;
                            }
                            else
                            {
                                iRxState = RS_TX_READ_PARAM_2;
                                GlobalClass.NumRetries++;
                            }

                            bInvokeRead = true;
                            #endregion
                            break;

                        case RS_TX_READ_PARAM_3: // For Firmware Version
                            #region Read Param 3
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_PARAMETER3;

                            sOperation = "// Command 'Read Firmware Rev#' transmitted to hand";

                            if (GlobalClass.NumRetries > 0)
                                sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            bSendCommand(FirmwareRevParamRequest(), sOperation);

                            iRxState = RS_RX_PARAM_3;
                            vStartTimer(iCmdWaitTimerMS);
                            #endregion
                            break;

                        case RS_RX_PARAM_3:// For Firmware Version
                            #region Receive Param 3
                            if (GlobalClass.GlobalRxCommand == (byte)ParameterTypes.FirmwareRevision)
                            {
                                GlobalClass.GlobalProgressState = GlobalClass.PS_READ_PARAMETER3_OK;

                                iRxState = RS_TX_READ_PARAM_4;
                                GlobalClass.NumRetries = 0;
                            }
                            else
                            {
                                iRxState = RS_TX_READ_PARAM_3;
                                GlobalClass.NumRetries++;
                            }

                            bInvokeRead = true;
                            #endregion
                            break;

                        case RS_TX_READ_PARAM_4: // For Hardware Version
                            #region Read Param 4
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_PARAMETER4;

                            sOperation = "// Command 'Read Hardware Rev#' transmitted to hand";

                            if (GlobalClass.NumRetries > 0)
                                sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            bSendCommand(HardwareRevParamRequest(), sOperation);

                            iRxState = RS_RX_PARAM_4;
                            vStartTimer(iCmdWaitTimerMS);
                            #endregion
                            break;

                        case RS_RX_PARAM_4: // For Hardware Version
                            #region Receive Param 4
                            if (GlobalClass.GlobalRxCommand == (byte)ParameterTypes.HardwareRevision)
                            {
                                GlobalClass.GlobalProgressState = GlobalClass.PS_READ_PARAMETER4_OK;

                                iRxState = RS_TX_READ_DATABLOCK_1;
                                GlobalClass.NumRetries = 0;
                            }
                            else
                            {
                                iRxState = RS_TX_READ_PARAM_4;
                                GlobalClass.NumRetries++;
                            }

                            bInvokeRead = true;
                            #endregion
                            break;

                        case RS_TX_READ_DATABLOCK_1: // For Datablock 1
                            #region Read Datablock 1
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_BLOCK1;

                            sOperation = "// Command 'Read Data Block #1' transmitted to hand";

                            if (GlobalClass.NumRetries > 0)
                                sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            // Data block requests carry no id, because the block number is in the
                            // command byte. Parse answers with marker 6, 7 or 8 from
                            // PacketDecodeResult.
                            bSendCommand(ReadDataBlock1(), sOperation);

                            iRxState = RS_RX_DATABLOCK_1;
                            vStartTimer(iCmdWaitTimerMS);
                            #endregion
                            break;

                        case RS_RX_DATABLOCK_1: // For Datablock 1
                            #region Receive Datablock 1
                            if (GlobalClass.GlobalRxCommand == (byte)PacketDecodeResult.RxReadDataBlock1Packet)
                            {
                                GlobalClass.GlobalProgressState = GlobalClass.PS_READ_BLOCK1_OK;

                                iRxState = RS_TX_READ_DATABLOCK_2;
                                GlobalClass.NumRetries = 0;
                            }
                            else
                            {
                                iRxState = RS_TX_READ_DATABLOCK_1;
                                GlobalClass.NumRetries++;
                            }

                            bInvokeRead = true;
                            #endregion
                            break;

                        case RS_TX_READ_DATABLOCK_2: // For Datablock 2
                            #region Read Datablock 2
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_BLOCK2;

                            sOperation = "// Command 'Read Data Block #2' transmitted to hand";

                            if (GlobalClass.NumRetries > 0)
                                sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            bSendCommand(ReadDataBlock2(), sOperation);

                            iRxState = RS_RX_DATABLOCK_2;
                            vStartTimer(iCmdWaitTimerMS);
                            #endregion
                            break;

                        case RS_RX_DATABLOCK_2: // For Datablock 2
                            #region Receive Datablock 2
                            if (GlobalClass.GlobalRxCommand == (byte)PacketDecodeResult.RxReadDataBlock2Packet)
                            {
                                GlobalClass.GlobalProgressState = GlobalClass.PS_READ_BLOCK2_OK;

                                iRxState = RS_TX_READ_DATABLOCK_3;
                                GlobalClass.NumRetries = 0;
                            }
                            else
                            {
                                iRxState = RS_TX_READ_DATABLOCK_2;
                                GlobalClass.NumRetries++;
                            }

                            bInvokeRead = true;
                            #endregion
                            break;

                        case RS_TX_READ_DATABLOCK_3: // For Datablock 3
                            #region Read Datablock 3
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_BLOCK3;

                            sOperation = "// Command 'Read Data Block #3' transmitted to hand";

                            if (GlobalClass.NumRetries > 0)
                                sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            bSendCommand(ReadDataBlock3(), sOperation);

                            iRxState = RS_RX_DATABLOCK_3;
                            vStartTimer(iCmdWaitTimerMS);
                            #endregion
                            break;

                        case RS_RX_DATABLOCK_3: // For Datablock 3
                            #region Receive Datablock 3
                            if (GlobalClass.GlobalRxCommand == (byte)PacketDecodeResult.RxReadDataBlock3Packet)
                            {
                                GlobalClass.GlobalProgressState = GlobalClass.PS_READ_BLOCK3_OK;

                                // The Myonik query follows block 3. NumRetries is reset so that
                                // its shorter retry budget starts from zero.
                                iRxState = RS_TX_READ_MYONIK;

                                GlobalClass.NumRetries = 0;
                            }
                            else
                            {
                                iRxState = RS_TX_READ_DATABLOCK_3;
                                GlobalClass.NumRetries++;
                            }

                            bInvokeRead = true;
                            #endregion
                            break;

                        case RS_TX_READ_MYONIK: // For myonik
                            #region Read Myonik
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_MYONIK;

                            sOperation = "// Command 'Check Myonik' transmitted to hand";
                            if (GlobalClass.NumRetries > 0)
                                sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            bSendCommand(MyonikRequest(), sOperation);

                            iRxState = RS_RX_MYONIK;
                            vStartTimer(iCmdWaitTimerMS);
                            #endregion
                            break;

                        case RS_RX_MYONIK:// For Myonik
                            #region Receive Myonik
                            if (GlobalClass.GlobalRxCommand == MYONIK_READ)
                            {
                                GlobalClass.GlobalProgressState = GlobalClass.PS_READ_MYONIK_OK;

                                if (GlobalClass.myonikmode)
                                    iRxState = RS_CHECK_DEFAULT;
                                else
                                    // When myonik mode is not enabled the default check is skipped
                                    iRxState = RS_UPDATE_GUI_CONTROLS;

                                GlobalClass.NumRetries = 0;
                            }
                            else
                            {
                                iRxState = RS_TX_READ_MYONIK;
                                // Counting by 2 is what limits the Myonik query to six requests in
                                // the retry check at the top.
                                GlobalClass.NumRetries+=2;
                            }

                            bInvokeRead = true;
                            #endregion
                            break;

                        case RS_CHECK_DEFAULT: //For check default
                            #region Check Default
                            GlobalClass.GlobalProgressState = GlobalClass.PS_CHECK_DEFAULT;

                            sOperation = "// Command 'Check Default' transmitted to hand";

                            if (GlobalClass.NumRetries > 0)
                                sOperation += String.Format(" (Retry #{0})", GlobalClass.NumRetries.ToString());
                            bSendCommand(DefaultRequest(), sOperation);

                            iRxState = RS_RX_CHECK_DEFAULT;
                            vStartTimer(iCmdWaitTimerMS);
                            #endregion
                            break;

                        case RS_RX_CHECK_DEFAULT:
                            #region Receive Check Default
                            if (GlobalClass.GlobalRxCommand == DEFAULT_CHECKED)
                            {
                                GlobalClass.GlobalProgressState = GlobalClass.PS_CHECK_DEFAULT_OK;

                                iRxState = RS_UPDATE_GUI_CONTROLS;
                                GlobalClass.NumRetries = 0;
                            }
                            else // no reply from hand
                            {
                                // Without a reply, the default check is resent until its retries
                                // run out. That ends the read as no reply, unlike the Myonik step.
                                iRxState = RS_CHECK_DEFAULT;
                                GlobalClass.NumRetries++;
                            }
                            bInvokeRead = true;
                            #endregion
                            break;

                        case RS_UPDATE_GUI_CONTROLS:
                            #region Update GUI
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_BLOCKS_OK; // progress state: processing done

                            // This state only records success and passes to RS_DONE on the next
                            // poll.
                            iRxState = RS_DONE;
                            bInvokeRead = true;
                            #endregion
                            break;

                        case RS_DONE:
                            #region Read done

                            // A finished read resets the record index and the settings-changed
                            // flag, marks the hand as read, and raises UpdateBBMainGUIEvent before
                            // the sequence ends.
                            RecordDatabase.iRecordNum = 0;
                            GlobalClass.settingschanged = false;
                            GlobalClass.bHandRead = true;  // used by upload 

                            UpdateBBMainGUIEvent?.Invoke();
                            bRxDone = true;
                            #endregion
                            break;

                        case RS_ERROR:
                            // no reply is obtained
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_BLOCKS_ERROR; // progress state: read err

                            sOperation = "// Unable to receive commands from hand";

                            Logs.bAddTimeToFileLog("READ ERROR", Logs.LogNone, sOperation);
                            bRxDone = true;
                            break;

                        case RS_NO_REPLY:
                            // no reply is obtained
                            GlobalClass.GlobalProgressState = GlobalClass.PS_NO_RESPONSE; // progress state: read no reply

                            sOperation = "// Bad or no response from Hand";

                            Logs.bAddTimeToFileLog("READ ERROR", Logs.LogNone, sOperation);
                            bRxDone = true;
                            break;

                        case RS_UPDATE_GUI_ERROR: //error when updating GUI
                            GlobalClass.GlobalProgressState = GlobalClass.PS_READ_BLOCKS_ERROR; // progress state: read err
                            bRxDone = true;
                            break;
                    }
                }
            } // Try
            catch (Exception excep)
            {
                MessageBox.Show("An Exception has occurred while Reading from Device\n" + excep.Message, 
                    GlobalClass.sErrMsgTitle);
                bRxDone = true;
            }

            // As in vSendHandData, a step that is not final only releases the lock.
            if (!bRxDone)
            {
                bReadLock = false;
                return;
            }

            // When a read finishes, its poll timer is disabled, after EnableGUIButtonsEvent has
            // been raised.
            bEnableRxTimer = false;
            iRxState = RS_START;

            if (EnableGUIButtonsEvent != null) EnableGUIButtonsEvent();
            Read_Timer.Enabled = false;
            bReadLock = false;

            return;
        } // End - function vReadHandData

        #endregion

        #region Bluetooth - Scanning, Connecting and Disconnecting

        /*********************************************************************************************
        *  bool bScan()                                                                              *
        *                                                                                           *
        *  Instructs the receiving device via the dongle to search for transmitting devices         *
        *********************************************************************************************/
        public bool bScan()
        {
            // Scan start and stop go out under the COMMAND header, so bSendCommand sends them
            // whether or not a hand is connected.
            if ((bSendCommand(BLECommand_StartScan(), Logs.LOG_STRINGS[Logs.LOG_TX_START_SCAN])) == false)
                return false;

            return true;
        }
        /*********************************************************************************************
        *  bool bStopScan()                                                                              *
        *                                                                                           *
        *  Instructs the receiving device via the dongle to stop searching for transmitting devices         *
        *********************************************************************************************/
        public bool bStopScan()
        {
            if ((bSendCommand(BLECommand_StopScan(), Logs.LOG_STRINGS[Logs.LOG_TX_STOP_SCAN])) == false)
                return false;

            return true;
        }
        /*********************************************************************************************
        *  bool bConnect(byte[] Address)                                                              *
        *                                                                                           *
        *  Instructs the device to connect to the device with the MAC address given                 *
        *********************************************************************************************/
        public bool bConnect(byte[] Address)
        {
            // Address must hold at least 6 bytes. BLECommand_Connect runs before bSendCommand's
            // try block, so a shorter array throws to the caller.
            if ((bSendCommand(BLECommand_Connect(Address), Logs.LOG_STRINGS[Logs.LOG_TX_CONNECT_TO_DEVICE])) == false)
                return false;

            return true;
        }
        /*************************************************************************************
        *  bool bDisconnect()                                                                 *
        *                                                                                    *
        *  Instructs the device to disconnect from the connected device                      *
        *************************************************************************************/
        public bool bDisconnect()
        {
            // On Bluetooth, the dongle is told to disconnect, and Parse updates the connection
            // flag when the status packets arrive. On the RF interfaces nothing is sent: the
            // keep-alive watch is stopped and HandDisconnectedEvent raised, with boConnectedToHand
            // left as it is.
            if (WirelessInterface == WI_BT_DONGLE)
            {
                if ((bSendCommand(BLECommand_Disconnect(), null!)) == false)
                    return false;
            }
            else
            {
                tmr_RF_KeepAlive.Stop();
                HandDisconnectedEvent?.Invoke(this, new HandDisconnectedEventArgs());
            }

            return true;
        }

        #endregion

        #region Transmit Commands

        /*********************************************************************************************
        *  byte[] BLECommand_StartScan()                                                             *
        *                                                                                           *
        *  Returns a byte array containing   COMMAND + 02 + Start Scan(45) + 01 + CS                *
        *********************************************************************************************/
        public byte[] BLECommand_StartScan()
        {
            // Fixed packet 25 02 45 01 48. The checksum 0x02 + 0x45 + 0x01 = 0x48 is computed at
            // compile time, and % 256 keeps it within a byte.
            return new byte[] { COMMAND, SET_SCAN_PKT_LEN, CMD_SET_SCAN, START_SCAN, ((SET_SCAN_PKT_LEN + CMD_SET_SCAN + START_SCAN) % 256) };
        }
        /*********************************************************************************************/
        public byte[] BLECommand_StopScan()
        {
            return new byte[] { COMMAND, SET_SCAN_PKT_LEN, CMD_SET_SCAN, STOP_SCAN, ((SET_SCAN_PKT_LEN + CMD_SET_SCAN + STOP_SCAN) % 256) };
        }
        /*********************************************************************************************/
        public byte[] BLECommand_Connect(byte[] mac_addr)
        {
            // Builds 25 07 43, the 6 MAC bytes and a checksum, 10 bytes in all. The checksum loop
            // also passes over Cmd[9], which is still 0 at that point, so it effectively sums
            // bytes 1 to 8. Byte addition wraps, giving the sum modulo 256.
            int tt;
            byte[] Cmd = new byte[ CONNECT_PKT_LEN + 3];
            byte cs = 0;

            Cmd[0] = COMMAND;
            Cmd[1] = CONNECT_PKT_LEN;
            Cmd[2] = CMD_CONNECT;


            for(tt=3; tt < 3+6; tt++)
            {
                Cmd[tt]=mac_addr[tt-3];
            }

            /*---------------------------------
            *  get a checksum, store in cs   *
            ---------------------------------*/
            for (tt = 1; tt < CONNECT_PKT_LEN + 3; tt++)
            {
                cs += Cmd[tt];
            }

            Cmd[9] = cs;

            return Cmd;
        }

        /*********************************************************************************************/
        public byte[] BLECommand_Disconnect()
        {
            // 25 01 44 45. A length of 1 means the packet carries only the command byte.
            return new byte[] { COMMAND, 0x01, CMD_DISCONNECT, ((0x01 + CMD_DISCONNECT) % 256) };
        }

        /*********************************************************************************************/
        public byte[] AckCommand()
        {
            // Acknowledgement packets in the same form the parser receives: 2A 01 41 42, and 2A 01
            // 4E 4F for the negative one.
            return new byte[] { DATA, 0x01, CMD_ACKNOWLEDGE, ((0x01 + CMD_ACKNOWLEDGE) % 256) };
        }
        /*********************************************************************************************/
        public byte[] NackCommand()
        {
            return new byte[] { DATA, 0x01, CMD_NO_ACKN, ((0x01 + CMD_NO_ACKN) % 256) };
        }

        /*********************************************************************************************/
        public byte[] ElectrodeData()
        {
            return new byte[] { DATA, 0x01, CMD_RX_ELEC_DATA, ((0x01 + CMD_RX_ELEC_DATA) % 256) };
        }

        /*********************************************************************************************/

        public byte[] ReadDataBlock1()
        {
            // Read requests for blocks 1 to 3: 2A 01 11 12, 2A 01 21 22 and 2A 01 31 32.
            return new byte[] { DATA, 0x01, CMD_READ_DATA_BLOCK1, ((0x01 + CMD_READ_DATA_BLOCK1) % 256) };
        }

        public byte[] ReadDataBlock2()
        {
            return new byte[] { DATA, 0x01, CMD_READ_DATA_BLOCK2, ((0x01 + CMD_READ_DATA_BLOCK2) % 256) };
        }

        public byte[] ReadDataBlock3()
        {
            return new byte[] { DATA, 0x01, CMD_READ_DATA_BLOCK3, ((0x01 + CMD_READ_DATA_BLOCK3) % 256) };
        }

        /*********************************************************************************************/
        public byte[] SerialNumberParamRequest()
        {
            // The four parameter requests share command 0x52 and differ only in the id byte, 1 to
            // 4, which matches ParameterTypes.
            return new byte[] { DATA, 2, CMD_HAND_ADV_DATA, 1, ((2 + CMD_HAND_ADV_DATA + 1) % 256) };
        }

        public byte[] ModelNumberParamRequest()
        {
            return new byte[] { DATA, 2, CMD_HAND_ADV_DATA, 2, ((2 + CMD_HAND_ADV_DATA + 2) % 256) };
        }

        public byte[] FirmwareRevParamRequest()
        {
            return new byte[] { DATA, 2, CMD_HAND_ADV_DATA, 3, ((2 + CMD_HAND_ADV_DATA + 3) % 256) };
        }

        public byte[] HardwareRevParamRequest()
        {
            return new byte[] { DATA, 2, CMD_HAND_ADV_DATA, 4, ((2 + CMD_HAND_ADV_DATA + 4) % 256) };
        }

        public byte[] MyonikRequest()
        {
            // 0xED plus the length 1 is 0xEE, still within a byte, so the % 256 changes nothing
            // here.
            return new byte[] { DATA, 1, CMD_MYONIK_INFO, ((1 + CMD_MYONIK_INFO) % 256) };
        }

        public byte[] DefaultRequest()
        {
            return new byte[] { DATA, 1, CMD_CHECK_DEFAULT, ((1 + CMD_CHECK_DEFAULT) % 256) };
        }
        /*********************************************************************************************/
        public byte[] BLECommand_StartElectrodes()
        {
            // 2A 01 53 54 starts electrode streaming. The stop packet and the animation start and
            // stop packets follow the same form, with 0x50, 0x46 and 0x47.
            return new byte[] { DATA, 1, CMD_START_ELEC, ((1 + CMD_START_ELEC) % 256) };
        }
        /*********************************************************************************************/
        public byte[] BLECommand_StopElectrodes()
        {
            return new byte[] { DATA, 1, CMD_STOP_ELEC, ((1 + CMD_STOP_ELEC) % 256) };
        }
        /*********************************************************************************************/
        public byte[] BLECommand_StartAnimation()
        {
            return new byte[] { DATA, 1, CMD_START_ANIM, ((1 + CMD_START_ANIM) % 256) };
        }
        /*********************************************************************************************/
        public byte[] BLECommand_StopAnimation()
        {
            return new byte[] { DATA, 1, CMD_STOP_ANIM, ((1 + CMD_STOP_ANIM) % 256) };
        }
        /*********************************************************************************************/
        public byte[] RFCommand_Start_RF_KeepAlive()
        {
            // 2A 01 4C 4D, the packet sent by each quiet keep-alive tick.
            return new byte[] { DATA, 1, CMD_KEEP_ALIVE, ((1 + CMD_KEEP_ALIVE) % 256) };
        }
        /*********************************************************************************************/
        #endregion
        #region Assemble TX/RX data Blocks

        public bool bAssembleTxDataBlocks()
        {

            #region Data block 1
            // Frames the three write packets in the shared GlobalClass.bBlock arrays for
            // vSendHandData. Each gets a header, a length byte, the write command, the payload
            // copied from bDataBlock1 to bDataBlock3, and a checksum over the length, command and
            // payload. The arrays must already exist and be large enough. If one block fails, a
            // message is shown and false is returned without touching the blocks after it.
            try
            {
                GlobalClass.bBlock1[0] = DATA;
                // 17 is the command plus 16 payload bytes. The checksum loop sums bytes 1 to 18
                // and stores the result at byte 19, so this packet is 20 bytes, the parser's
                // maximum.
                GlobalClass.bBlock1[1] = 17;
                GlobalClass.bBlock1[2] = CMD_WRITE_DATA_BLOCK1;
                Array.Copy(GlobalClass.bDataBlock1, 0, GlobalClass.bBlock1, 3, GlobalClass.ciDB1_LEN);

                byte bCheckSum = 0;
                for (int i = 1; i < 19; i++)
                    bCheckSum += GlobalClass.bBlock1[i];

                GlobalClass.bBlock1[19] = bCheckSum;
            }
            #region catch
            catch (Exception excep)
            {
                MessageBox.Show("An error has occurred while assembling data.\n" + excep.Message,
                    GlobalClass.sProgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            #endregion
            #endregion

            #region Data block 2
            try
            {
                GlobalClass.bBlock2[0] = DATA;
                // 8 is the command plus 7 payload bytes; the checksum over bytes 1 to 9 goes into
                // byte 10.
                GlobalClass.bBlock2[1] = 8;
                GlobalClass.bBlock2[2] = CMD_WRITE_DATA_BLOCK2;
                Array.Copy(GlobalClass.bDataBlock2, 0, GlobalClass.bBlock2, 3, GlobalClass.ciDB2_LEN);

                byte bCheckSum = 0;
                for (int i = 1; i < 10; i++)
                    bCheckSum += GlobalClass.bBlock2[i];

                GlobalClass.bBlock2[10] = bCheckSum;
            }
            #region catch
            catch (Exception excep)
            {
                MessageBox.Show("An error has occurred while assembling data.\n" + excep.Message,
                    GlobalClass.sProgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            #endregion
            #endregion

            #region Data block 3
            try
            {
                GlobalClass.bBlock3[0] = DATA;
                // 12 is the command plus 11 payload bytes; the checksum over bytes 1 to 13 goes
                // into byte 14.
                GlobalClass.bBlock3[1] = 12;
                GlobalClass.bBlock3[2] = CMD_WRITE_DATA_BLOCK3;
                Array.Copy(GlobalClass.bDataBlock3, 0, GlobalClass.bBlock3, 3, GlobalClass.ciDB3_LEN);

                byte bCheckSum = 0;
                for (int i = 1; i < 14; i++)
                    bCheckSum += GlobalClass.bBlock3[i];

                GlobalClass.bBlock3[14] = bCheckSum;
            }
            #region catch
            catch (Exception excep)
            {
                MessageBox.Show("An error has occurred while assembling data.\n" + excep.Message,
                    GlobalClass.sProgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            #endregion
            #endregion

            return true;
        }
        #endregion

        /// <summary>
        /// Extracts the COM port name (e.g. COM3) from a device name string
        /// </summary>
        /// <returns></returns>
        public string ExtractComString(string ComString)
        {
            // Returns the text between the first '(' and the ')' after it, so "USB Serial Port
            // (COM3)" gives "COM3". If an earlier pair of brackets comes before "(COM", that
            // earlier text is returned instead. The result is null when "(COM" is absent, or when
            // ComString is null, through the catch.
            string desc = null!;

            try
            {
                if (ComString.Contains("(COM"))
                    desc = ComString.Split('(', ')')[1];
                else
                    desc = null!;
            }
            #region catch
            catch
            {
                desc = null!;
            }
            #endregion

            return desc;
        }

        /// <summary>
        /// Queries WMI for all devices and returns the first dongle port that is not yet in the com list.
        /// </summary>
        /// <returns></returns>
        public string NewDeviceAdded()
        {

            // Returns the full WMI name of the first dongle port that has an OK status and is not
            // already in COMPORTS as a FullName, and also stores it in PortSearchName. A dongle is
            // recognised by a name containing one of the three GlobalClass dongle names followed
            // by " (COM". The result is null when every such port is listed, or when the query
            // throws, including for a device whose Name or Status is null.
            string sServiceName = null!;
            string sStatus = null!;

            bool boDeviceExists = false;
            int i;

            string BluetoothDongle = (GlobalClass.sBluetooth_Name + " (COM");
            string RedRFDongle = (GlobalClass.sRF_Name_RED + " (COM");
            string BlueRFDongle = (GlobalClass.sRF_Name_BLK + " (COM");

            #region Empty Port
            // With an empty list, null is returned before any query. RegisterUSBDevices fills the
            // list from the same WMI query.
            if (COMPORTS.Count == 0)
                return null!;

            #endregion

            #region WatchQuery
            try
            {
                using ManagementObjectSearcher PortSearch = new ManagementObjectSearcher(WMINameSpace, WMIQuery);
                using ManagementObjectCollection DeviceCollection = PortSearch.Get();

                #region for Each Cariable Under Incoming
                foreach (ManagementObject device in DeviceCollection)
                {
                    #region boDeviceExists

                    boDeviceExists = false;
                    sServiceName = device["Name"].ToString();
                    sStatus = device["Status"].ToString();

                    if (sServiceName.Contains(BluetoothDongle) || sServiceName.Contains(RedRFDongle) || sServiceName.Contains(BlueRFDongle))
                    {
                        if (sStatus.Contains("OK"))
                        {
                            for (i = 0; i < COMPORTS.Count; i++)
                            {
                                // This is an exact FullName match. RegisterUSBDevices instead
                                // checks whether the WMI name contains the FullName.
                                if (COMPORTS[i].FullName!.Equals(sServiceName))
                                {
                                    boDeviceExists = true;
                                    break;
                                }
                            } //end - for(i = 0 ; i < COMPORTS.Count ; i ++
                        } // end - if(sStatus.Contains("OK"))
                        else
                            continue;

                        if (boDeviceExists == false)
                        {
                            instance!.PortSearchName = sServiceName;
                            return sServiceName;
                        }
                    } //end - if ( sServiceName.Contains (DongleName) ) 
                    #endregion
                }  // end - foreach (ManagementObject device in DeviceCollection)
                #endregion             

            }
            #region catch
            catch
            {
            }
            #endregion
            #endregion

            return null!;

        }

        /// <summary>
        /// Searches WMI for the first dongle device whose status is OK and returns its name
        /// </summary>
        /// <returns></returns>
        public string SearchBeldazoDevice()
        {

            // Works like NewDeviceAdded but ignores COMPORTS. It returns the first dongle port in
            // WMI enumeration order with an OK status, or null if there is none or on any
            // exception.
            string sServiceName = null!;
            string sStatus = null!;

            try
            {
                string BluetoothDongle = (GlobalClass.sBluetooth_Name + " (COM");
                string RedRFDongle = (GlobalClass.sRF_Name_RED + " (COM");
                string BlueRFDongle = (GlobalClass.sRF_Name_BLK + " (COM");

                using ManagementObjectSearcher PortSearch = new(WMINameSpace, WMIQuery);

                #region PortSearch
                if (PortSearch != null)
                {
                    using ManagementObjectCollection DeviceCollection = PortSearch.Get();

                    foreach (ManagementObject device in DeviceCollection)
                    {
                        sServiceName = device.GetPropertyValue("Name").ToString();
                        sStatus = device.GetPropertyValue("Status").ToString();

                        if (sServiceName.Contains(BluetoothDongle) || sServiceName.Contains(RedRFDongle) || sServiceName.Contains(BlueRFDongle))
                        {
                            if (sStatus.Contains("OK"))
                            {
                                return sServiceName;
                            }
                        }  // end - if( (sServiceName.Contains (NewDeviceName))))
                    } // end - foreach (ManagementObject device in DeviceCollection) 
                } // end - if (PortSearch != null) 
                #endregion
            }
            #region catch
            catch 
            {
            }
            #endregion

            return null!;

        }

        /// <summary>
        /// Searches WMI for an instance where the desired devicename has been detected and returns that devicename to the calling function
        /// </summary>
        /// <returns></returns>
        public string SearchUSBList(string? devicename )
        {
            // Substring match: the first OK device whose name contains devicename is returned, so
            // a short name can match a longer one. RemoveUSBDevice treats a null result as the
            // port being gone.
            string sServiceName = null!;
            string sStatus = null!;


            try
            {

                #region sDeviceName is null
                if (devicename == null)
                    return null!;// in case of exception we signify to calling funciton our search is unsuccessful;

                #endregion

                using ManagementObjectSearcher PortSearch = new(WMINameSpace, WMIQuery);


                #region PortSearch
                if (PortSearch != null)
                {
                    using ManagementObjectCollection DeviceCollection = PortSearch.Get();

                    foreach (ManagementObject device in DeviceCollection)
                    {

                        sServiceName = device.GetPropertyValue("Name").ToString();
                        sStatus = device.GetPropertyValue("Status").ToString();


                        if (sServiceName.Contains(devicename))
                        {

                            if (sStatus.Contains("OK"))
                            {

                                return sServiceName;
                            }
                        }  // end - if( (sServiceName.Contains (NewDeviceName))))
                    } // end - foreach (ManagementObject device in DeviceCollection) 
                } // end - if (PortSearch != null) 
                #endregion PortSearch

            }
            catch
            {
            }
            return null!;

        }

        /// <summary>
        /// function to add a device to the gloabl list of attached devices
        /// </summary>
        /// <param name="USBDeviceName"></param>
        /// <returns></returns>
        public string AddUSBDevice(string? USBDeviceName)
        {
            // Compares against each entry's DeviceName, not its FullName, and adds a new
            // ComProperties only when none matches; the loop does not stop at the first match. The
            // name passed in is returned whether or not it was added. The result is null when the
            // name is null or an exception occurs, such as an entry whose DeviceName is null.
            bool boDeviceExists = false;

           

            try
            {
                #region USBDevice Not Found
                if (USBDeviceName == null)
                {
                    return null!;

                }

                #endregion
                for (int i = 0; i < COMPORTS.Count; i++)
                {

                    if (COMPORTS[i].DeviceName!.Equals(USBDeviceName))
                    {

                        boDeviceExists = true;

                    }


                } // end - for(i = 0 ; i < COMPORTS.Count ; i ++


                #region NOT boDeviceExists
                if (boDeviceExists == false)
                {
                    AddPortToComList(USBDeviceName);

                }
                #endregion NOT boDeviceExists


            }

            #region catch
            catch
            {
                return null!;// in case of exception we signify to calling funciton our search is unsuccessful;
            }
            #endregion

            return USBDeviceName;

        }

        /// <summary>
        /// function to find a device connected to the computer that should no longer be there, this then returns that device name
        /// </summary>
        /// <returns></returns>
        public string RemoveUSBDevice()
        {
            // Runs one WMI query per listed port and removes only the first port whose FullName no
            // OK device still contains, returning that name. One call therefore removes at most
            // one entry.
            try
            {

                for (int i = 0; i < COMPORTS.Count; i++)
                {

                    string sITemInList = COMPORTS[i].FullName!;

                    //compare the attached port list to the port list detected by the WMI search
                    if (SearchUSBList(sITemInList) == null)
                    {
                        COMPORTS.RemoveAt(i);
                        return sITemInList;
                    }
                }
            }
           #region catch
            catch
            {
            }
            #endregion

            return null!;

        }

        /// <summary>
        /// function to first update the com list with all available devices attached to the system
        /// Use after connecting the first time
        /// </summary>
        public void RegisterUSBDevices()
        {
            // Adds every dongle port that WMI reports with an OK status and that COMPORTS does not
            // yet cover. A port counts as covered when its WMI name contains an entry's FullName.
            // AddPortToComList can still skip a port whose ComProperties has no DeviceName. An
            // exception ends the scan silently and keeps the ports added so far.
            string sServiceName = null!;
            string sPortName = null!, sStatus = null!;
            bool boDeviceExists = false;
            int i;
            string lclBluetoothDongle = (GlobalClass.sBluetooth_Name + " (COM");
            string lclRedRFDongle = (GlobalClass.sRF_Name_RED + " (COM");
            string lclBlueRFDongle = (GlobalClass.sRF_Name_BLK + " (COM");

            try
            {
                #region Dongle names != null
                if (lclBluetoothDongle == null && lclRedRFDongle == null && lclBlueRFDongle == null)
                    return;
                #endregion

                using ManagementObjectSearcher PortSearch = new(WMINameSpace, WMIQuery);
                using ManagementObjectCollection DeviceCollection = PortSearch.Get();

                foreach (ManagementObject dev in DeviceCollection)
                {
                    boDeviceExists = false;

                    sServiceName = dev["Name"].ToString();
                    sStatus = dev["Status"].ToString();

                    if (sServiceName.Contains(lclBluetoothDongle) || sServiceName.Contains(lclRedRFDongle) || sServiceName.Contains(lclBlueRFDongle))
                    {
                        if (sStatus.Contains("OK"))
                        {
                            sPortName = sServiceName;

                            // The empty-list branch adds the port without comparing, the same
                            // result the loop gives when it finds no match.
                            if (COMPORTS.Count > 0)
                            {

                                for (i = 0; i < COMPORTS.Count; i++)
                                {

                                    if (sPortName.Contains(COMPORTS[i].FullName!))
                                    {
                                        boDeviceExists = true;

                                        break;
                                    }


                                } // end - for(i = 0 ; i < COMPORTS.Count ; i ++

                                if (boDeviceExists == false)
                                {
                                    AddPortToComList(sPortName);
                                }
                            }
                            else
                            {
                                AddPortToComList(sPortName);
                            }
                        }

                    }

                }// end - foreach (ManagementObject dev in DeviceCollection) 
            }
            #region catch
            catch
            {
            }
            #endregion

            return;
        }

        /// <summary>
        /// function to add device information to the com list structure
        /// </summary>
        /// <param name="devicename"></param>
        public void AddPortToComList(string devicename)
        {

            // The entry is built from the full device name passed in.
            ComProperties newDevice = new(devicename);

            if (string.IsNullOrEmpty(newDevice.DeviceName!))
                return; //Don't add the COM port if it doesn't have a valid MAC / Model value.

            COMPORTS!.Add(newDevice);
        }

        /// <summary>
        /// Checks whether the given port can be opened. A port that is open is closed for the
        /// check and opened again afterwards, whatever the result.
        /// </summary>
        /// <returns></returns>
        public bool bCheckIfPortValid( string port_name)
        {
            // Opening the port is the whole test. The port name cannot change while the port is
            // open, hence the close first. A failure when reopening the previous port, whether in
            // the catch or after success, is not caught and reaches the caller.
            string sPrevPortName = null!;
            bool restore = false;

            try
            {
                if (DonglePort.IsOpen)
                {
                    sPrevPortName = DonglePort.PortName;
                    DonglePort.Close();

                    restore = true;
                }

                DonglePort.PortName = port_name;
                DonglePort.Open();
            }
            catch
            {
                if (restore == true)
                {
                    DonglePort.PortName = sPrevPortName;
                    DonglePort.Open();
                }

                //Unable to find the expected hardware **/
                return false;
            }
            // PORT FOUND!
            DonglePort.Close();
            if (restore == true)
            {
                DonglePort.PortName = sPrevPortName;
                DonglePort.Open();
            }
            return true;

        }

        /// <summary>
        /// Registers the window to receive USB device notifications
        /// </summary>
        /// <param name="windowHandle"></param>
        public void RegisterUsbDeviceNotification(nint windowHandle)
        {
            // Registers windowHandle for messages about devices in the class held in
            // GuidDevinterfaceUSBDevice. The filter is copied into unmanaged memory because
            // RegisterDeviceNotification takes a pointer, and Size is filled from Marshal.SizeOf
            // so the call sees the marshalled length. A flags value of 0 means the recipient is a
            // window handle.
            DevBroadcastDeviceinterface devBroadcastDeviceInterface = new()
            {
                DeviceType = DBT_DEVTYP_DEVICEINTERFACE,
                Reserved = 0,
                ClassGuid = GuidDevinterfaceUSBDevice,
                Name = 0
            };
            devBroadcastDeviceInterface.Size = Marshal.SizeOf(devBroadcastDeviceInterface);

            nint devBroadcastDeviceInterfaceBuffer = Marshal.AllocHGlobal(devBroadcastDeviceInterface.Size);
            Marshal.StructureToPtr(devBroadcastDeviceInterface, devBroadcastDeviceInterfaceBuffer, true);

            // The returned handle, zero on failure, is kept for UnregisterUsbDeviceNotification.
            // The buffer is freed right after the call.
            notificationHandle = RegisterDeviceNotification(windowHandle, devBroadcastDeviceInterfaceBuffer, 0);
            Marshal.FreeHGlobal(devBroadcastDeviceInterfaceBuffer);
        }
        /// <summary>
        /// Unregisters from USB device notifications
        /// </summary>
        public void UnregisterUsbDeviceNotification()
        {
            // Uses the handle stored by RegisterUsbDeviceNotification.
            UnregisterDeviceNotification(notificationHandle);
        }


    } // End - class Coms
} // End - namespace
