/*
 * Builds the serial-number parameter packet, enables and disables the main form's controls, and
 * shows hand connect and disconnect events from the Coms singleton in the status label, window
 * title and connection log. The connect and disconnect handlers can run off the UI thread, so they
 * queue control changes with BeginInvoke. vEnableAllButtons and GuiUpdateWrapper remove themselves
 * from the Coms static events, so each runs once per subscription. State is shared through
 * GlobalClass flags: connectionclosed is set on disconnect and cleared on connect, and it is read
 * by SettingsChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Interop;

using System.Resources;

namespace synoRix {
    public partial class BBMainForm : Form {
        #region " BBMAin GUI FORM CONTROLS"

        #region " PARAMETER 1 - ASSEMBLE SERIAL NUMBER "

        /// <summary>
        /// Pads GlobalSerialNo in place to cSerialNumLen, fills bParam1Pkt and returns true. On any
        /// exception it shows an error box and returns false.
        /// </summary>
        private bool bAssembleParameter1() {
            try {
                var idx = 0;
                // Trailing spaces are added until the length reaches cSerialNumLen. For example, a
                // length of 5 with cSerialNumLen 10 makes the loop run for idx 10 down to 6,
                // adding 5 spaces. A longer serial is left as it is, and only its first
                // cSerialNumLen characters are copied below. The padding persists in the global
                // string.
                var i = GlobalClass.GlobalSerialNo.Length;
                if (i < cSerialNumLen) {
                    for (idx = cSerialNumLen; idx > i; idx--) {
                        GlobalClass.GlobalSerialNo += (" ");
                    }
                }

                ///////////////////////////////////////////////////////
                // ASSEMBLE PARAMETERS 1
                //////////////////////////////////////////////////////
                GlobalClass.bParam1Pkt[0] = cbSTART_CHAR;
                // Bytes 0 to 3 form the header: start character, fixed byte, write-parameter
                // command and fixed byte. The serial bytes follow from index 4.
                GlobalClass.bParam1Pkt[1] = 0x0C;
                GlobalClass.bParam1Pkt[2] = cbCMD_WRITE_PARAM;
                GlobalClass.bParam1Pkt[3] = 0x01;
                GlobalClass.bParam1Pkt[14] = 0;

                //SERIAL NUMBER USED TO GUARANTEE HAND IS FROM ORIGINAL SOURCE
                for (idx = 0; idx < cSerialNumLen; idx++) {
                    // Convert.ToByte(char) throws an OverflowException for a character above 255.
                    // The catch then turns that into the error box and a false result.
                    GlobalClass.bParam1Pkt[idx + 4] = Convert.ToByte(GlobalClass.GlobalSerialNo[idx]);
                }

                //COMPUTE CHECKSUM
                var bCheckSum = default(byte);
                // The sum starts at index 1, so the start character is excluded. It wraps modulo
                // 256 through the byte cast, so for example 0xF0 + 0x20 keeps 0x10.
                for (idx = 1; idx < GlobalClass.cPARAM1_LEN; idx++) {
                    bCheckSum = (byte)(bCheckSum + GlobalClass.bParam1Pkt[idx]);
                }
                GlobalClass.bParam1Pkt[14] = bCheckSum;

                string sTmpString = null;
                for (idx = 0; idx < GlobalClass.cPARAM1_LEN; idx++) {
                    sTmpString += GlobalClass.bParam1Pkt[idx].ToString("X2");
                }

            } catch (Exception ex) {
                MessageBox.Show("An error has occurred while assembling Parameter 1 - Serial#\n" + ex.Message, GlobalClass.sProgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        #endregion // PARAMETER 1 - ASSEMBLE SERIAL NUMBER 

        #region " DISABLE GUI "

        /// <summary>
        /// Disable all controls on the form
        /// </summary>
        /// <remarks></remarks>
        public void vDisableAllButtons() {

            // Controls are set directly, with no marshalling, so this method must be called on the
            // UI thread.
            btn_BTCom.Enabled = false;
            btn_SendHand.Enabled = false;
            btn_ReadHand.Enabled = false;
            btn_AdvOptions.Enabled = false;
            btn_DevInfo.Enabled = false;
            btn_ElecScreen.Enabled = false;
            btn_History.Enabled = false;
            btn_RestoreDfts.Enabled = false;
            btn_Save.Enabled = false;
            btn_CoconScreen.Enabled = false;
            cb_Modes.Enabled = false;
            btn_SendhandActive.Enabled = false;
        }
        #endregion // DISABLE GUI

        #region " ENABLE GUI "

        public void vEnableAllButtons() {

            // BeginInvoke queues the changes on the UI thread and returns at once, so this method
            // can be called from a Coms event thread.
            BeginInvoke(new Action(() => {
                btn_BTCom.Enabled = true;
                btn_ReadHand.Enabled = true;
                btn_AdvOptions.Enabled = true;
                btn_History.Enabled = true;
                btn_RestoreDfts.Enabled = true;
                btn_Save.Enabled = true;
                cb_Modes.Enabled = true;
                btn_SendHand.Enabled = true;
                btn_SendhandActive.Enabled = true;

                // These three controls are only ever switched on here. When their condition is
                // false they keep whatever state they had.
                if (!GlobalClass.myonikmode)
                    btn_ElecScreen.Enabled = true;
                if (GlobalClass.GlobalMode == Mode_5)
                    btn_CoconScreen.Enabled = true;
                if (GlobalClass.bHandRead)
                    btn_DevInfo.Enabled = true;
            }));
            // The handler is removed right away, before the queued updates have run.
            Coms.EnableGUIButtonsEvent -= vEnableAllButtons;//only on First Connect to the device.. since this will be done onlycby the Computer if read hand isdone
        }

        #endregion // ENABLE GUI

        #region " DEVICE STATUS INDICATOR "

        /// <summary>
        /// Touches controls directly. Both connection handlers call it inside BeginInvoke for this
        /// reason. The Read Hand button follows the connection state.
        /// </summary>
        private void vConnectionStatusIndicator(bool state) {
            const bool CONNECTED = true;

            if (state == CONNECTED) {
                lbl_ComStatus.BackColor = Color.LimeGreen;
                lbl_ComStatus.Text = LocRM.GetString("COMWIN_Connected");
                btn_ReadHand.Enabled = true;
            } else {
                lbl_ComStatus.BackColor = Color.Red;
                lbl_ComStatus.Text = LocRM.GetString("BBMAIN_Disconnected");
                btn_ReadHand.Enabled = false;
            }
        }
        #endregion // DEVICE STATUS INDICATOR

        #region " ESC EVENT HANDLER "
        /// <summary>
        /// ESCAPE Key Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void BBMainForm_KeyDown(object sender, KeyEventArgs e) {
            // check if the ESC key was pressed
            if (e.KeyCode == Keys.Escape) {
                // EXIT APPLICATION
                Close();
            }
        }
        #endregion // ESC EVENT HANDLER

        #region " SETTINGS CHANGED "

        public void SettingsChanged() {
            // Pending changes are shown only while a hand is connected and readinghand is false.
            // Updates made during a hand read therefore do not light the changes label.
            if (Coms.Instance.boConnectedToHand && !readinghand) {
                GlobalClass.settingschanged = true;
                lbl_Changes.Visible = true;
                btn_SendhandActive.Visible = true;
            }
            //in case its a holder change which disconnects the hand..
            if (GlobalClass.connectionclosed) {
                // After a disconnect the flag is still recorded, but the label stays hidden,
                // because the disconnect handler hid it.
                GlobalClass.settingschanged = true;
            }
        }

        public void NoChanges() {
            // Invoke blocks the caller until the delegate has run on the UI thread, unlike the
            // BeginInvoke calls elsewhere.
            Invoke(new MethodInvoker(delegate {
                GlobalClass.settingschanged = false;
                lbl_Changes.Visible = false;
                btn_SendhandActive.Visible = false;
            }));
        }

        /// <summary>
        /// Refreshes the controls, clears the pending-change state, then clears readinghand. It
        /// then unsubscribes, so a later UpdateBBMainGUIEvent does not run it again until it is
        /// added back.
        /// </summary>
        public void GuiUpdateWrapper() {
            vUpdateMainControls();
            NoChanges();
            readinghand = false;
            Coms.UpdateBBMainGUIEvent -= GuiUpdateWrapper;
        }

        private void BBMainFormHand_ConnectedEventHandler(object sender, Coms.HandConnectedEventArgs e) {
            string sDevType = null;

            try {
                // Any interface other than the Bluetooth dongle is logged as RF.
                if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE) {
                    sDevType = "BT";
                } else {
                    sDevType = "RF";
                }

                string s = $" {sDevType} DEVICE CONNECTED [{Logs.sGetDateAsString(2)} {Logs.sGetTimeAsString(4, 1)}]";
                GlobalClass.connectionclosed = false;
                Logs.vLogConnections(Coms.Instance.seperator);
                Logs.vLogConnections(s);
                Logs.vLogConnections(Coms.Instance.seperator);

                // The device name and address are added to the title only for Bluetooth. For RF
                // the title is left unchanged.
                lbl_ComStatus.BeginInvoke(new Action(() => {
                    vConnectionStatusIndicator(true);

                    if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE) {
                        Text = $"{LocRM.GetString("MAIN_ToolStripMain")} [{Coms.Instance.CurDeviceNameAddr}]";
                    }

                }));

                if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE) {
                    // Each entry is marked connected only if its address equals the address of the
                    // entry at index DevID. Every other entry is marked disconnected. If DevID is
                    // out of range, the exception reaches the catch below.
                    foreach (var bionicHand in Coms.Instance.HandConnections) {
                        if (bionicHand.sAddress == Coms.Instance.HandConnections[Coms.Instance.DevID].AddressString()) {
                            bionicHand.Connected = true;
                        } else {
                            bionicHand.Connected = false;
                        }
                    }
                }

            } catch {
                // This bare catch shows a generic message and drops the exception details.
                MessageBox.Show("An error has occured while trying to connect to a Bebionic device", GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BBMainFormHand_DisconnectedEventHandler(object sender, Coms.HandDisconnectedEventArgs e) {
            string sDevType = null;

            try {
                if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE) {
                    sDevType = "BT";
                } else {
                    sDevType = "RF";
                }

                String s = String.Format(" {0} DEVICE DISCONNECTED [{1} {2}]", sDevType, Logs.sGetDateAsString(2), Logs.sGetTimeAsString(4, 1));
                Logs.vLogConnections(Coms.Instance.seperator);
                Logs.vLogConnections(s);
                Logs.vLogConnections(Coms.Instance.seperator);

                // connectionclosed lets SettingsChanged keep recording edits while no hand is
                // connected.
                GlobalClass.GlobalProgressState = GlobalClass.PS_DISCONNECT;
                GlobalClass.connectionclosed = true;

                // Resets the UI to its disconnected state: red status, Device Info and Send
                // disabled, pending-change indicators hidden, and the plain title restored.
                lbl_ComStatus.BeginInvoke(new Action(() => {
                    vConnectionStatusIndicator(false);
                    btn_DevInfo.Enabled = false;
                    Text = LocRM.GetString("MAIN_ToolStripMain");
                    lbl_Changes.Visible = false;
                    btn_SendhandActive.Visible = false;
                    btn_SendHand.Enabled = false;
                }));
            } catch {
                MessageBox.Show("An error has occured while trying to disconnect from a Bebionic device", GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region " REGISTER COMS EVENTS "
        /// <summary>
        /// Reading Handle creates the window handle if needed. Coms uses it to register for USB
        /// device notifications aimed at this form. Each call adds the handlers again, so it must
        /// be paired with vUnRegisterComsEvents.
        /// </summary>
        private void vRegisterComsEvents() {
            Coms.Instance.HandConnectedEvent += BBMainFormHand_ConnectedEventHandler;
            Coms.Instance.HandDisconnectedEvent += BBMainFormHand_DisconnectedEventHandler;
            Coms.Instance.RegisterUsbDeviceNotification(Handle);
        }
        #endregion // REGISTER COMS EVENTS 

        #region " UNREGISTER COMS EVENTS "
        /// <summary>
        /// Removes the same two handlers and the USB notification registration that
        /// vRegisterComsEvents set up.
        /// </summary>
        private void vUnRegisterComsEvents() {
            Coms.Instance.HandConnectedEvent -= BBMainFormHand_ConnectedEventHandler;
            Coms.Instance.HandDisconnectedEvent -= BBMainFormHand_DisconnectedEventHandler;
            Coms.Instance.UnregisterUsbDeviceNotification();
        }
        #endregion // UNREGISTER COMS EVENTS 

        private void lbl_Language_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// The components container is disposed only when disposing is true. The base Form then
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion

}
