/*
 * Writes a plain-text communications log under the shared data path held in GlobalClass.
 * bCreateComsLog must run first: it builds sComsLogPath as one file per day, writes a header for a
 * new file or a session marker for an existing one, and leaves StreamWriter1 closed.
 * bAddTimeToFileLog and vLogConnections then each reopen the same file in append mode, write one
 * line and close it again, using StreamWriter1 both as the writer and as a busy marker. Timestamps
 * come from sGetDateAsString and sGetTimeAsString, and LOG_STRINGS supplies fixed message texts
 * indexed by the LOG_ constants. Failures come back as false return values or message boxes, or
 * turn off GlobalClass.bEnableSerialComsLogging.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;

namespace synoRix
{
    public static class Logs
    {
        /// <summary>
        /// Shared by every method here; each write opens it with File.AppendText and closes it
        /// before returning. While it is null, the BaseStream checks in bAddTimeToFileLog and
        /// vLogConnections throw and their catch blocks drop the line, so bCreateComsLog has to
        /// assign it first.
        /// </summary>
        static public System.IO.StreamWriter StreamWriter1 = null;

        static public string sOldlogsDir = "\\bin\\Logs\\";    // Old Logs directory
        static public string sLogsDir = "\\bin\\Logs+\\";      // Logs directory
        static public string sSerLogFileName = "ComsLog_";    // Name of Serial coms logfile
        /// <summary>
        /// Appended to GlobalClass.dataPath by bCreateComsLog to form the folder that holds the
        /// daily log files; the folder is created there if it is missing.
        /// </summary>
        public static string sComsLogDir = "\\bin\\logs+\\ComsLog\\";
        /// <summary>
        /// Set only when bCreateComsLog creates a new log file, to the slash-separated date plus
        /// the time with seconds; otherwise it keeps its empty start value.
        /// </summary>
        public static string sDateAndTime = "";

        static public bool bEnableTxLogFiles = false;        // TX logfiles may not be necessary Used for checkfile and other misc functions
        /// <summary>
        /// Full path of the day's log file, set by bCreateComsLog as the log folder plus
        /// sSerLogFileName, the underscore-separated date and ".txt"; every later write appends to
        /// this path.
        /// </summary>
        static public string sComsLogPath;
        /// <summary>
        /// Values for the iTXorRX argument of bAddTimeToFileLog, which prefixes the line with "TX:
        /// " or "RX: "; LogNone or any other value gives "ER: ".
        /// </summary>
        public const Int32 LogNone = 0x00;  // No TX or RX done
        public const Int32 iLogTx = 0x01;  // Transmit flag
        public const Int32 iLogRx = 0x02;  // Receive flag
        /// <summary>
        /// Style codes for sGetDateAsString and sGetTimeAsString. Each method tests for one value
        /// only: the date uses "/" only for STY_FWD_SLASH and "_" for anything else, and the time
        /// uses ":" only for STY_SEMI_COLON and adds seconds only when its second argument is
        /// STY_INCL_SECS.
        /// </summary>
        public const Int32 STY_NO_SECS = 0x00; //time without secs format
        public const Int32 STY_INCL_SECS = 0x01; // time with secs format
        public const Int32 STY_FWD_SLASH = 0x02; //insert "/" between date fields
        public const Int32 STY_UNDERSCORE = 0x03; //insert "_" between date fields
        public const Int32 STY_SEMI_COLON = 0x04; //insert ":" between time fields
        // Looking for a specific string PUT the string to be loaded into the equivelent enter in the array below
        private static string sCom = "// ";

        // command - Transmitting 'XXX' Command
        public const Int32 LOG_TX_START_ELEC = 0;
        public const Int32 LOG_TX_STOP_ELEC = 1;
        public const Int32 LOG_TX_UPLOAD_BLOCK1 = 2;
        public const Int32 LOG_TX_UPLOAD_BLOCK2 = 3;
        public const Int32 LOG_TX_UPLOAD_BLOCK3 = 4;
        public const Int32 LOG_TX_READ_PARAM = 5;
        public const Int32 LOG_TX_WRITE_PARAM = 6;
        // command - Received xxx
        public const Int32 LOG_RX_START_ELEC = 7;
        public const Int32 LOG_RX_STOP_ELEC = 8;
        public const Int32 LOG_RX_DATA_BLOCK1 = 9;
        public const Int32 LOG_RX_DATA_BLOCK2 = 10;
        public const Int32 LOG_RX_DATA_BLOCK3 = 11;
        public const Int32 LOG_RX_READ_PARAM1 = 12;
        public const Int32 LOG_RX_READ_PARAM2 = 13;
        public const Int32 LOG_RX_READ_PARAM3 = 14;
        public const Int32 LOG_RX_READ_PARAM4 = 15;
        public const Int32 LOG_RX_WRITE_PARAM = 16;
        public const Int32 LOG_RX_ACKNOWLEDGE = 17;
        public const Int32 LOG_RX_NO_ACKNOWLEDGE = 18;
        public const Int32 LOG_RX_ELEC_DATA = 19;
        public const Int32 LOG_RX_CRC_ERROR = 20;
        public const Int32 LOG_RX_CONNECT_CMD = 21;
        public const Int32 LOG_RX_DISCONNECT_CMD = 22;
        public const Int32 LOG_RX_RE_CONNECT_CMD = 23;
        public const Int32 LOG_RX_STATUS_CMD = 24;
        /// <summary>
        /// The numbering carries on without gaps up to 41, and each value is the position of its
        /// text in LOG_STRINGS, so a new message needs a new constant and a new array entry at the
        /// same index.
        /// </summary>
        public const Int32 LOG_TX_START_SCAN = 25;
        public const Int32 LOG_TX_STOP_SCAN = 26;
        public const Int32 LOG_TX_CONNECT_TO_DEVICE = 27;
        public const Int32 LOG_TX_START_ANIMATION = 28;
        public const Int32 LOG_TX_STOP_ANIMATION = 29;
        public const Int32 LOG_TX_START_ELECTRODES = 30;
        public const Int32 LOG_TX_STOP_ELECTRODES = 31;
        public const Int32 LOG_RX_STATUS_IDLE = 32;
        public const Int32 LOG_RX_STATUS_SCANNING = 33;
        public const Int32 LOG_RX_STATUS_CONNECTING = 34;
        public const Int32 LOG_RX_STATUS_CONNECTED = 35;
        public const Int32 LOG_RX_STATUS_DISCONNECTING = 36;
        public const Int32 LOG_RX_STATUS_RECONNECTING = 37;
        public const Int32 LOG_RX_STATUS_DROP_OUT = 38;
        public const Int32 LOG_TX_ERROR = 39;
        public const Int32 LOG_TX_KEEP_ALIVE = 40;
        public const Int32 LOG_RX_KEEP_ALIVE = 41;

        /// <summary>
        /// Holds 42 texts, one for each LOG_ constant from 0 to 41, so
        /// LOG_STRINGS[LOG_RX_CRC_ERROR] gives the CRC error text. Each entry starts with sCom.
        /// This works because static field initializers run in textual order and sCom is declared
        /// above; moved below this array, sCom would still be null here and the prefix would be
        /// dropped.
        /// </summary>
        static public readonly string[] LOG_STRINGS = {
            sCom + "Transmitting 'Start Electrodes' Command",                                      // 0
            sCom + "Transmitting 'Stop Electrodes' Command",                                       // 1
            sCom + "Transmitting 'Data Block 1' Command",                                          // 2
            sCom + "Transmitting 'Data Block 2' Command",                                          // 3
            sCom + "Transmitting 'Data Block 3' Command",                                          // 4
            sCom + "Transmitting 'Read Parameter' Command",                                        // 5
            sCom + "Transmitting 'Write Parameter' Command",                                       // 6
            sCom + "Start Electrodes Command Received",                                            // 7
            sCom + "Stop Electrodes Command Received",                                             // 8
            sCom + "Data Block 1 Received",                                                        // 9
            sCom + "Data Block 2 Received",                                                        // 10
            sCom + "Data Block 3 Received",                                                        // 11
            sCom + "Received Parameter 1 data - Serial#",                                          // 12
            sCom + "Received Parameter 2 data - Model#",                                           // 13
            sCom + "Received Parameter 3 data - Firmware Rev#",                                    // 14
            sCom + "Received Parameter 4 data - Hardware Rev#",                                    // 15
            sCom + "Write Parameter Command Received",                                             // 16
            sCom + "Acknowledge Command Received",                                                 // 17
            sCom + "No Acknowledge Command Received",                                              // 18
            sCom + "Electrode Data Received",                                                      // 19
            sCom + "CRC Error",                                                                    // 20
            sCom + "Connected to device",                                                          // 21
            sCom + "Disconnected from device",                                                     // 22
            sCom + "Re-connected to device",                                                       // 23
            sCom + "Status Command Received",                                                      // 24
            sCom + "Start scanning for BLE devices",                                               // 25
            sCom + "Stop scanning for BLE devices",                                                // 26
            sCom + "Atetmpting to Connect to a device",                                            // 27
            sCom + "Start streaming Animation data",                                               // 28
            sCom + "Stop streaming Animation data",                                                // 29
            sCom + "Start streaming Electrode data",                                               // 30
            sCom + "Stop streaming Electrode data",                                                // 31
            sCom + "Received Status Command - Disconnected and Idle",                              // 32
            sCom + "Received Status Command - Disconnected and Scanning for devices",              // 33
            sCom + "Received Status Command - Connecting to device",                               // 34
            sCom + "Received Status Command - Connected to device",                                // 35
            sCom + "Received Status Command - Disconnecting from device",                          // 36
            sCom + "Received Status Command - Disconnected, now in re-connect state",              // 37
            sCom + "Received Status Command - Connection error, dropped out",                      // 38
            sCom + "Transmission error while attempting to transmit command ",                     // 39
            sCom + "Transmit RF Keep Alive",                                                       // 40
            sCom + "Receive RF Keep Alive"                                                         // 41
    };

        /// <summary>
        /// Formats one timestamped line and appends it to sComsLogPath. The line is "[time] " with
        /// seconds and milliseconds, a direction tag, the message padded with spaces to 45
        /// characters so that sAddInfo starts in a fixed column, then sAddInfo when it is not null.
        /// Returns true only when the line was written. A writer still open, a null StreamWriter1
        /// or any I/O error gives false and nothing is written. Unlike vLogConnections, it does not
        /// check GlobalClass.bEnableSerialComsLogging.
        /// </summary>
        static public bool bAddTimeToFileLog(string strString, Int32 iTXorRX, String sAddInfo)
        {
            String sTimeToWrite = "[" + sGetTimeAsString(STY_SEMI_COLON, STY_INCL_SECS) + "] ";
            String spacer = "                                                          ";
            int iStrLen = 0;
            int iPad = 0;

            iStrLen = strString.Length;
            // Example: a 30-character message gets iPad = 15 and becomes 45 characters. A message
            // of 45 or more keeps iPad = 0 and is left as is, so a longer text pushes sAddInfo
            // further right. strString must not be null, because this runs outside the try block.
            if (iStrLen < 45)
            {
                iPad = 45 - iStrLen;
            }

            strString = strString + spacer.Substring(0, iPad);
            if (iTXorRX == iLogTx)
            {
                sTimeToWrite += "TX: " + strString;
            }
            else if (iTXorRX == iLogRx)
            {
                sTimeToWrite += "RX: " + strString;
            }
            else
            {
                sTimeToWrite += "ER: " + strString;
            }

            try
            {
                // Only a writer whose BaseStream is null, as after Close, lets the write go ahead.
                // If an earlier write left the file open, this call gives up instead of opening a
                // second writer on the same file.
                if (StreamWriter1.BaseStream != null)  // Already in use?
                {
                    return false;   // could be dangerous to try to open 2
                }

                // The file is reopened for each line and closed right after it, so the text is on
                // disk once the method returns and no handle is held between calls.
                StreamWriter1 = File.AppendText(sComsLogPath);
                if (StreamWriter1 == null)
                {
                    return false;
                }
                if (sAddInfo != null)
                {
                    sTimeToWrite += sAddInfo;
                }
                StreamWriter1.WriteLine(sTimeToWrite);

                StreamWriter1.Close();

            }
            catch
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Builds the current local date as the year, a two-digit month and a two-digit day, joined
        /// by "/" for STY_FWD_SLASH and by "_" for any other style. The underscore form goes into
        /// the log file name, which gives one file per day.
        /// </summary>
        static public string sGetDateAsString(Int32 style)
        {
            String sRet;
            String sFieldSep;

            System.DateTime TCD = System.DateTime.Now;

            if (style == STY_FWD_SLASH)
            {
                sFieldSep = "/";
            }
            else
            {
                sFieldSep = "_";
            }


            sRet = TCD.Year + sFieldSep;
            sRet += TCD.Month.ToString("D2") + sFieldSep;
            sRet += TCD.Day.ToString("D2");

            return sRet;
        }

        /// <summary>
        /// Builds the current local time as a two-digit hour and minute, joined by ":" for
        /// STY_SEMI_COLON and by "_" otherwise. With STY_INCL_SECS as secs it adds two-digit
        /// seconds and three-digit milliseconds, and the milliseconds always follow a ":". For
        /// 2:05:09.007 PM the log style gives "14:05:09:007" and the underscore style gives
        /// "14_05_09:007".
        /// </summary>
        static public string sGetTimeAsString(Int32 style, Int32 secs)
        {
            String sRet;
            String sFieldSep;

            System.DateTime TCT = System.DateTime.Now;

            if (style == STY_SEMI_COLON)
            {
                sFieldSep = ":";
            }
            else
            {
                sFieldSep = "_";
            }

            sRet = TCT.Hour.ToString("D2") + sFieldSep;
            sRet += TCT.Minute.ToString("D2");

            if (secs == STY_INCL_SECS)
            {
                sRet += sFieldSep + TCT.Second.ToString("D2") + ":" + TCT.Millisecond.ToString("D3");
            }

            return sRet;
        }

        /// <summary>
        /// Appends sLogString to the log file as it is, with no timestamp or direction tag, and
        /// only while GlobalClass.bEnableSerialComsLogging is true. It takes the same open, write
        /// and close steps as bAddTimeToFileLog, but it returns nothing and drops the line on any
        /// failure, including a writer that is still open.
        /// </summary>
        static public void vLogConnections(String sLogString)
        {
            if (GlobalClass.bEnableSerialComsLogging)
            {
                // We want to add the logstring.
                try
                {
                    if (StreamWriter1.BaseStream != null)  // Already in use?
                    {
                        return;   // could be dangerous to try to open 2
                    }

                    StreamWriter1 = File.AppendText(sComsLogPath);
                    if (StreamWriter1 == null)
                    {
                        return;
                    }
                    StreamWriter1.WriteLine(sLogString);
                    StreamWriter1.Close();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Prepares the day's log file and must run before the write methods, since it sets
        /// sComsLogPath and gives StreamWriter1 a value. An existing file for the day gets a new
        /// session marker appended. A missing file is created with a header giving the program
        /// version, operating system, computer and processor, then the session marker, and everyone
        /// is then given Modify rights on it. Returns true on success. Any failure turns off
        /// GlobalClass.bEnableSerialComsLogging and returns false, with a message box for failures
        /// inside either file branch.
        /// </summary>
        static public bool bCreateComsLog()
        {
            String bitValue = null;
            try
            {
                // This also overwrites the shared GlobalClass.sAppPath and sDir, and sDir ends up
                // as the log folder. CreateDirectory does nothing if the folder already exists,
                // and an error here goes to the outer catch, which shows no message.
                GlobalClass.sAppPath = GlobalClass.dataPath;
                GlobalClass.sDir = GlobalClass.dataPath + sComsLogDir;
                Directory.CreateDirectory(@GlobalClass.sDir);

                // The underscore date keeps "/" out of the file name, and every session started on
                // the same day appends to the same ComsLog_ file.
                sComsLogPath = GlobalClass.sDir + sSerLogFileName + sGetDateAsString(STY_UNDERSCORE) + ".txt";

                // Create/open File
                if (System.IO.File.Exists(sComsLogPath))
                {
                    try
                    {
                        StreamWriter1 = File.AppendText(sComsLogPath);
                        if (StreamWriter1 == null)
                        {
                            return false;
                        }
                        // The "\n" at the start of the text adds a blank line before the marker,
                        // which sets the new session apart from earlier ones in the same file.
                        StreamWriter1.WriteLine("\n NEW SESSION [" + sGetTimeAsString(STY_SEMI_COLON, STY_INCL_SECS) + "]");
                        StreamWriter1.WriteLine(Coms.Instance.seperator);
                        StreamWriter1.Close();
                    }
                    catch (Exception ex)
                    {
                        GlobalClass.bEnableSerialComsLogging = false;       // now we disable logging
                        MessageBox.Show(String.Format("An error has occurred opening the file\n{0}\n{1}",sComsLogPath, ex.Message), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                }
                else
                {// File doesn''t exist so create

                    try
                    {
                        StreamWriter1 = new StreamWriter(sComsLogPath);
                        if (StreamWriter1 == null)
                        {
                            return false;
                        }
                        StreamWriter1.WriteLine(Coms.Instance.seperator);
                        StreamWriter1.WriteLine(String.Format("       galnera+ {0} - Serial Coms Log",GlobalClass.sSWVersion));
                        StreamWriter1.WriteLine(Coms.Instance.seperator);

                        StreamWriter1.WriteLine("Operating System Info");
                        if (OSVersionInfo.Name.Length > 0)
                        {
                            StreamWriter1.WriteLine(String.Format("\t{0}",OSVersionInfo.Name));
                        }
                        else
                        {
                            StreamWriter1.WriteLine("\tUnknown Operating System");
                        }

                        if (OSVersionInfo.Edition.Length > 0)
                        {
                            StreamWriter1.WriteLine(String.Format("\t{0}", OSVersionInfo.Edition));
                        }
                        else
                        { 
                            StreamWriter1.WriteLine("\tUnknown Edition");
                        }

                        if (OSVersionInfo.ServicePack.Length > 0)
                        {
                            StreamWriter1.WriteLine(String.Format("\t{0}", OSVersionInfo.ServicePack));
                        }

                        if (OSVersionInfo.OSBits == OSVersionInfo.SoftwareArchitecture.Bit32 )
                        {
                            bitValue = "32";
                        }
                        else if (OSVersionInfo.OSBits == OSVersionInfo.SoftwareArchitecture.Bit64 )
                        {
                            bitValue = "64";
                        }

                        if (bitValue != null)
                        {
                            StreamWriter1.WriteLine(String.Format("\t{0}-bit Operating System", bitValue));
                        }
                        else
                        {
                            StreamWriter1.WriteLine("\tUnknown Architecture");
                        }

                        if (OSVersionInfo.Version != null)
                        {
                            StreamWriter1.WriteLine(String.Format("\t{0}", OSVersionInfo.Version));
                        }

                        StreamWriter1.WriteLine("Computer Info");

                        // GlobalClass.sCompInfo and sProcInfo start as null, so they must be set
                        // before this runs. A null value makes Length throw, and the catch below
                        // then turns off logging and shows the error.
                        if (GlobalClass.sCompInfo.Length > 0)
                        {
                            StreamWriter1.WriteLine(String.Format("\t{0}", GlobalClass.sCompInfo));
                        }

                        if (GlobalClass.sProcInfo.Length > 0)
                        {
                            StreamWriter1.WriteLine(String.Format("\t{0}", GlobalClass.sProcInfo));
                        }

                        StreamWriter1.WriteLine(Coms.Instance.seperator + "\n");
                        // Stored in sDateAndTime and written as the session marker. The
                        // existing-file branch above writes only the time, not the date.
                        sDateAndTime = sGetDateAsString(STY_FWD_SLASH) + ' ' + sGetTimeAsString(STY_SEMI_COLON, STY_INCL_SECS);
                        StreamWriter1.WriteLine("\n\n NEW SESSION [" + sDateAndTime + "]");
                        StreamWriter1.WriteLine(Coms.Instance.seperator);

                        StreamWriter1.Close();
                        // Runs only for a newly created file, and only after Close, so the file
                        // exists and no writer holds it. An existing file keeps whatever rights it
                        // already has.
                        SetAllUserAccessRights(sComsLogPath);

                    }
                    catch (Exception ex)
                    {
                        GlobalClass.bEnableSerialComsLogging = false;       // now we disable logging
                        MessageBox.Show("An error has occurred opening the file\n" + sComsLogPath + "\n" + ex.Message, GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                }

            }
            catch
            {
                GlobalClass.bEnableSerialComsLogging = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Grants the Everyone group Modify rights on a file or, if path is a directory, on that
        /// directory. It adds an allow rule to the current access control list and writes the list
        /// back. A path that is neither a file nor a directory is left unchanged. Any error,
        /// including being refused the right to change the list, is shown in a message box and is
        /// not passed to the caller.
        /// </summary>
        public static void SetAllUserAccessRights(string path)
        {
            try
            {
                // create  SecurityIdentifier  of well known sid for everyone

                SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

                // The group is found through its well-known SID, not by a name string, and is then
                // translated to an account for the access rule.
                NTAccount everyoneAccount = (NTAccount)sid.Translate(typeof(NTAccount));

                if (new FileInfo(path).Exists)
                {
                    FileSecurity fsec = File.GetAccessControl(path);

                    // add  Everyone group to accessrules with  Modify  rights
                    fsec.AddAccessRule(new FileSystemAccessRule(everyoneAccount, FileSystemRights.Modify, AccessControlType.Allow));

                    File.SetAccessControl(path, fsec);//write  back security
                }
                else if (new DirectoryInfo(path).Exists)
                {
                    DirectorySecurity dsec = Directory.GetAccessControl(path);

                    // add  Everyone group to accessrules with  Modify  rights
                    dsec.AddAccessRule(new FileSystemAccessRule(everyoneAccount, FileSystemRights.Modify, AccessControlType.Allow));

                    Directory.SetAccessControl(path, dsec);//write  back security
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(String.Format("An error has occurred reading or writing the file\n{0}\n{1}", path, ex.Message), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
