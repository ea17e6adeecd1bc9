/*
 * Turns raw animation bytes from a connected hand into finger and thumb animation frame indices,
 * and also holds patient records, the state of an advertising hand and COM port details. All hand
 * animation state lives in static fields of AnimData. vResetAllValues puts them back to their rest
 * positions, vConvertAnimData fills them from a byte array, and bHaveValuesChanged compares them
 * with the Prev fields. BionicHand names a device from its type byte and address. ComProperties
 * sorts an enumerated port name into a device type and port status.
 */
using synoRix;
using System;
using System.Collections.Generic;

namespace synoRix
{
    public static class AnimData
    {
        /// <summary>
        /// These two constants give the ThumbPos values: true for an opposed thumb and false for a
        /// non-opposed thumb.
        /// </summary>
        public const bool OPPOSED = true;
        public const bool NON_OPPOSED = false;
        private const int FINGER_TRAVEL_RANGE_MM = 20;
        public const int FINGER_ANIM_IMAGES_MAX = 80;
        /// <summary>
        /// A raw finger byte is multiplied by this factor, then rounded to tenths of a frame. For
        /// example, 100 becomes 100 * 4 = 400, and (400 + 5) / 10 gives 40.5.
        /// </summary>
        public const int FINGER_MULTIPLICAND = 4;
        public const int THUMB_ANIM_IMAGES_MAX = 30;
        /// <summary>
        /// vConvertAnimData reassigns this value on every call, to 7.5 for an opposed thumb and 7.0
        /// otherwise.
        /// </summary>
        private static float THUMB_TRAVEL_RANGE_MM = 7.5f;
        /// <summary>
        /// The integer cast drops the fraction, so 30 / 7 gives 4. The result is 4 in both thumb
        /// states.
        /// </summary>
        public static int THUMB_MULTIPLICAND = THUMB_ANIM_IMAGES_MAX / (int)THUMB_TRAVEL_RANGE_MM;

        public static byte ElecEa = 0; // Representation of the electrodes a and b as a byte shifted to the left 2 times
        public static byte ElecEb = 0;
        /// <summary>
        /// Fingers start at frame 4.0 and the thumb at frame 2.0, the same values vResetAllValues
        /// restores.
        /// </summary>
        public static double Finger1 = Finger1_Rst_Pos;
        public static double Finger2 = Finger2_Rst_Pos;
        public static double Finger3 = Finger3_Rst_Pos;
        public static double Finger4 = Finger4_Rst_Pos;
        public static double Thumb = Thumb_Rst_Pos;
        public static bool ThumbPos = true;

        // The OTP data is used to compensate.
        public static double Finger1_Comp = 1.0;
        /// <summary>
        /// These factors are applied before rounding. A Finger2 byte of 100 gives 100 * 4 * 0.96 =
        /// 384, then (384 + 5) / 10 = 38.9. A Finger1 byte of 100 gives 40.5.
        /// </summary>
        public static double Finger2_Comp = 0.96;
        public static double Finger3_Comp = 1.0;
        public static double Finger4_Comp = 1.0;
        public static double Thumb_Comp_Opp = 0.75;
        public static double Thumb_Comp_NonOpp = 0.75;

        public const double Finger1_Rst_Pos = 4.0;
        public const double Finger2_Rst_Pos = 4.0;
        public const double Finger3_Rst_Pos = 4.0;
        public const double Finger4_Rst_Pos = 4.0;
        public const double Thumb_Rst_Pos = 2.0;

        // Depending on the device, these values could be signed or unsigned.
        public static int PrevElecEa = 0xff;
        public static int PrevElecEb = 0xff;
        /// <summary>
        /// The Prev fields start at 255, above every clamped frame index (at most 79 for a finger,
        /// 29 for the thumb) and above the rest positions, so the first comparison reports a
        /// change.
        /// </summary>
        private static double PrevFin1 = 0xff;
        private static double PrevFin2 = 0xff;
        private static double PrevFin3 = 0xff;
        private static double PrevFin4 = 0xff;
        private static double PrevThumb = 0xff;
        private static bool PrevThumbPos = true;


        /// <summary>
        /// Called before a new advertisement process begins.
        /// </summary>
        public static void vResetAllValues()
        {
            ElecEa = 0x0;
            ElecEb = 0x0;

            Finger1 = Finger1_Rst_Pos;
            Finger2 = Finger2_Rst_Pos;
            Finger3 = Finger3_Rst_Pos;
            Finger4 = Finger4_Rst_Pos;
            Thumb = Thumb_Rst_Pos;
            ThumbPos = true;
        }

        /// <summary>
        /// Returns false only when all six current values exactly equal their Prev counterparts.
        /// The comparison uses exact double equality, so any tiny difference counts as a change.
        /// </summary>
        public static bool bHaveValuesChanged()
        {
            if (Finger1 == PrevFin1 && Finger2 == PrevFin2 && 
                Finger3 == PrevFin3 && Finger4 == PrevFin4 && 
                Thumb == PrevThumb && ThumbPos == PrevThumbPos)
                return false;

            return true;
        }

        /// <summary>
        /// Byte 0 and byte 1 are electrodes, bytes 2 to 5 are the four fingers, byte 6 is the thumb
        /// and byte 7 is the thumb state. The array must hold at least 8 bytes, or an index
        /// exception is thrown.
        /// </summary>
        public static void vConvertAnimData(byte[] bAnimData)
        {
            if (GlobalClass.Transducer == (byte)TransducerType.BE_PERS)
            {
                ElecEa = bAnimData[0];
                // Compound shift on a byte truncates back to 8 bits, so the top two bits are lost.
                // For example, 0x41 becomes 0x104 and is stored as 0x04.
                ElecEa <<= 2;
                ElecEb = bAnimData[1];
                ElecEb <<= 2;
            }
            else
            {
                ElecEa = bAnimData[0];
                ElecEb = bAnimData[1];
            }

            Finger1 = (float)((double)(bAnimData[2]) * (double)FINGER_MULTIPLICAND * Finger1_Comp); // Pinch.
            Finger1 = (float)((Finger1 + 5) / 10);
            // A byte of 255 gives 102.5 and is clamped to 79. The clamp is needed because any byte
            // above 197 gives more than 80 frames.
            if (Finger1 >= FINGER_ANIM_IMAGES_MAX) Finger1 = (FINGER_ANIM_IMAGES_MAX - 1); // Ensure in range.

            Finger2 = (float)((double)(bAnimData[3]) * (double)FINGER_MULTIPLICAND * Finger2_Comp); // Middle.
            Finger2 = (float)((Finger2 + 5) / 10);
            if (Finger2 >= FINGER_ANIM_IMAGES_MAX) Finger2 = (FINGER_ANIM_IMAGES_MAX - 1); // Ensure in range.

            Finger3 = (float)((double)(bAnimData[4]) * (double)FINGER_MULTIPLICAND * Finger3_Comp); // Ring.
            Finger3 = (float)((Finger3 + 5) / 10);
            if (Finger3 >= FINGER_ANIM_IMAGES_MAX) Finger3 = (FINGER_ANIM_IMAGES_MAX - 1); // Ensure in range.

            Finger4 = (float)((double)(bAnimData[5]) * (double)FINGER_MULTIPLICAND * Finger4_Comp); // Little.
            Finger4 = (float)((Finger4 + 5) / 10);
            if (Finger4 >= FINGER_ANIM_IMAGES_MAX) Finger4 = (FINGER_ANIM_IMAGES_MAX - 1); // Ensure in range.

            // Any byte-7 value other than 1 is treated as non-opposed.
            if (bAnimData[7] == (byte)ThumbState.Opp)
            {
                ThumbPos = true;

                THUMB_TRAVEL_RANGE_MM = 7.5f;
                THUMB_MULTIPLICAND = THUMB_ANIM_IMAGES_MAX / (int)THUMB_TRAVEL_RANGE_MM;

                // For a byte of 50, this gives 50 * 4 * 0.75 = 150. After rounding, (150 + 5) / 10
                // = 15.5.
                Thumb = (float)((double)(bAnimData[6]) * THUMB_MULTIPLICAND * Thumb_Comp_Opp);
            }
            else
            {
                ThumbPos = false;

                THUMB_TRAVEL_RANGE_MM = 7.0f;
                THUMB_MULTIPLICAND = THUMB_ANIM_IMAGES_MAX / (int)THUMB_TRAVEL_RANGE_MM;

                Thumb = (float)((double)(bAnimData[6]) * THUMB_MULTIPLICAND * Thumb_Comp_NonOpp);
            }

            Thumb = (float)((Thumb + 5) / 10);
            // A thumb byte of 100 gives 300, then 30.5, which is clamped to 29.
            if (Thumb >= THUMB_ANIM_IMAGES_MAX) Thumb = (THUMB_ANIM_IMAGES_MAX - 1); // Ensure in range. (OTP data additions can result in exceeding animation ranges)

            // Additional constraints on the fingers due to the thumb position.
            if (ThumbPos == true)
            {
                // These locals rescale the frame indices back to FINGER_MULTIPLICAND units; writes
                // to the real values go through AnimData.
                double dFinger1Scaled = AnimData.Finger1 / AnimData.FINGER_MULTIPLICAND;
                // dFinger2Scaled is read before Finger1 is changed below, so adjusting Finger1
                // does not affect the Finger2 check.
                double dFinger2Scaled = AnimData.Finger2 / AnimData.FINGER_MULTIPLICAND;
                double dThumbScaled = AnimData.Thumb / AnimData.FINGER_MULTIPLICAND;

                // Finger 1 (IF).
                if (dThumbScaled >= 3 && dThumbScaled < 4.5 && dFinger1Scaled >= 7 && dFinger1Scaled <= 8)
                {
                    AnimData.Finger1 = (dThumbScaled * (AnimData.FINGER_MULTIPLICAND * 2.5));
                }


                // Finger 2 (MF).
                if (dThumbScaled >= 3 && dThumbScaled < 4.5 && dFinger2Scaled >= 8 && dFinger2Scaled <= 9)
                    AnimData.Finger2 = (dThumbScaled * ((AnimData.FINGER_MULTIPLICAND * 2.5) + 0.8));
            }
        }
    }

    public static class RecordDatabase
    {
        /// <summary>
        /// Records are keyed by an int. Adding a duplicate key with Add would throw.
        /// </summary>
        public static Dictionary<int, PatientRecords> cPatientRec = new Dictionary<int, PatientRecords>();
        public static int iRecordNum = 0;
        public static int iMaxRecordNum = 0;
        public static int iLastRecNum = 0;
        public const int DFT_RECORD_NUM = 0;
        public static bool bCurRecDel = false;

        /// <summary>
        /// iLastRecNum is saved before iRecordNum is reset to 0. Swapping the two lines would make
        /// iLastRecNum always 0.
        /// </summary>
        public static void vDestroyRecords()
        {
            cPatientRec.Clear();
            iLastRecNum = iRecordNum;
            iRecordNum = DFT_RECORD_NUM;
        }

        public class PatientRecords
        {
            public int ID { get; set; }

            public string Name { get; set; }

            public string Description { get; set; }

            public string Date { get; set; }

            public byte[] Param1 { get; set; }

            public byte[] Param2 { get; set; }

            public byte[] Param3 { get; set; }

            public byte[] Param4 { get; set; }

            public byte[] DataBlock1 { get; set; }

            public byte[] DataBlock2 { get; set; }

            public byte[] DataBlock3 { get; set; }

            /// <summary>
            /// The arrays are stored as the references passed in. Later changes to them by the
            /// caller show through the record.
            /// </summary>
            public PatientRecords(int id, string name, string descrip, string date,
                byte[] param1, byte[] param2, byte[] param3, byte[] param4,
                byte[] datablock1, byte[] datablock2, byte[] datablock3)
            {
                this.ID = id;
                this.Name = name;
                this.Description = descrip;
                this.Date = date;
                this.Param1 = param1;
                this.Param2 = param2;
                this.Param3 = param3;
                this.Param4 = param4;

                this.DataBlock1 = datablock1;
                this.DataBlock2 = datablock2;
                this.DataBlock3 = datablock3;
            }
        }
    }

    /// <summary>
    /// Holds information regarding the role of the connected com device.
    /// </summary>
    public class BionicHand
    {
        public bool Connected = false;
        public long LastSeen;
        public long FirstSeen;
        public long Active;
        public long Inactive;
        public byte[] Address;
        public string DeviceName;
        public string sAddress;
        public byte RSSI;
        public byte Type;
        /// <summary>
        /// The indices 0 to 5 match the HandTypes values, so a checked type byte always indexes a
        /// valid name.
        /// </summary>
        public string[] BebionicHandTypes = new string[] {"Hand", "Small", "Medium", "Test Dongle", "MCD", "Unknown Device" };
        public byte ConnectionHandle = 0x0;
        public bool Visible = false;
        public int iAdvCntr;
        public bool bHandAdded;

        public BionicHand(byte[] addr, byte type, byte rssi)
        {
            // Any type above 4 maps to 5. For example, type 9 gives the name "Bebionic Unknown
            // Device".
            if (type < (byte)HandTypes.HandTypeHand || type > (byte)HandTypes.HandTypeMCD)
                type = (byte)HandTypes.HandTypeUnknown;

            Address = addr;
            DeviceName = String.Format("Bebionic {0}", BebionicHandTypes[type]);

            // Address must be assigned first, because AddressString reads it.
            sAddress = AddressString();
            RSSI = rssi;
            Type = type;
            bHandAdded = false;
            iAdvCntr = 0;
            Active = 0;
            Inactive = 0;
            ConnectionHandle = 0;
            Connected = false;
            Visible = false;
        }

        /// <summary>
        /// Formats the first six bytes as uppercase hex pairs joined by colons, such as
        /// "0A:1B:2C:3D:4E:5F". Any further bytes are ignored. A null address or one with fewer
        /// than six bytes throws.
        /// </summary>
        public string AddressString()
        {
            return String.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}",
                                 Address[0], Address[1], Address[2], Address[3], Address[4], Address[5]);
        }
    }

    /// <summary>
    /// To hold the com properties. The particular com port needs to be referenced by the GUI.
    /// </summary>
    public class ComProperties
    {
        // Created in the full format: BLK - R&D Board andSTM32VLDiscovery (COM?), RED - RF Dongle (COM?)
        public string FullName;

        // Device names.
        public string DeviceName;

        // Port names.
        public string PortName;

        // Device types.
	    public enum eDeviceType
        {
           Not_Set = 0
          ,BT_Dongle
          ,RF_Dongle
        }

        public int DeviceType;

        public enum ePortStatus
        {
            Inactive = 0
           ,OK
        }
        public int PortStatus;

        // Enabled property, currently used for R&D debugging.
        public bool Enabled;

        // BT Dongle.
        public string BT_MAC_Addr;
        private String _Display_BT_MAC;

        public string Display_BT_MAC
        {
            set { _Display_BT_MAC = value; }
            // For example, "0011223344AA" produces "00:11:22:33:44:AA:", and the first 17
            // characters drop the trailing colon.
            get {
                    try
                    {
                        // Rebuilt on every read, so the setter's value is never returned. Each
                        // pair of characters of BT_MAC_Addr is followed by a colon and the first
                        // 17 characters are kept.
                        _Display_BT_MAC = null;

                        for (int i = 0; i < 6; i++)
                        {
                          _Display_BT_MAC += String.Format("{0}:", BT_MAC_Addr.Substring(i * 2, 2));
                        }

                        return _Display_BT_MAC.Substring(0, 17);
                    }
                    catch
                    {
                        // Returns null when BT_MAC_Addr is null or shorter than 12 characters,
                        // because Substring then throws.
                        return null;
                    }
                }
        }

        public ComProperties(string devname)
        {
            // For an empty name, only DeviceName is set. All other fields keep their default
            // values, so PortStatus is 0 (Inactive) and DeviceType is 0 (Not_Set).
            if (String.IsNullOrEmpty(devname))
            {
                this.DeviceName = null;
                return;
            }

            FullName = devname;
            this.Enabled = false;

            this.BT_MAC_Addr = null;
            this.Display_BT_MAC = null;

            // Port has been enumerated, assume working.
            this.PortStatus = (int)ePortStatus.OK;

            // Extract port name from device name.
            this.PortName = Coms.Instance.ExtractComString(devname);

            // The BLK check comes first and returns early. Such a port keeps status OK and is
            // never checked with bCheckIfPortValid.
            if (devname.Contains(GlobalClass.sRF_Name_BLK))
            {
                // R&D Board, Discovery Board.
                this.DeviceName = GlobalClass.sRF_Name_BLK;
                this.DeviceType = (int)eDeviceType.RF_Dongle;
                return;
            }

            if (devname.Contains(GlobalClass.sRF_Name_RED))
            {
                // RF Dongle.
                this.DeviceName = GlobalClass.sRF_Name_RED;
                this.DeviceType = (int)eDeviceType.RF_Dongle;

                // Does the Com port exist on the controller?
                if (!Coms.Instance.bCheckIfPortValid(PortName))
                {
                    // A RED dongle whose port fails the validity check keeps its name and type but
                    // is marked Inactive.
                    this.PortStatus = (int)ePortStatus.Inactive;
                    return;
                }
            }
            else if (devname.Contains(GlobalClass.sBluetooth_Name))
            {
                // BT Dongle.
                this.DeviceName = GlobalClass.sBluetooth_Name;
                this.DeviceType = (int)eDeviceType.BT_Dongle;
            }
        }
    }

    /// <summary>
    /// These values are compared with a hand's type byte in the BionicHand constructor.
    /// </summary>
    public enum HandTypes { HandTypeHand = 0, Small, Medium, TestDongle, HandTypeMCD = 4, HandTypeUnknown = 5 }

    /// <summary>
    /// Compared with byte 7 of the animation data. Only 1 counts as opposed.
    /// </summary>
    public enum ThumbState { NonOpp = 0, Opp = 1 }

    /// <summary>
    /// Compared with GlobalClass.Transducer. Only this value shifts the electrode bytes left by
    /// two.
    /// </summary>
    public enum TransducerType { BE_PERS = 1 }
}
