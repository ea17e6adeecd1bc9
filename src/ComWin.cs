/*
 * A window for choosing a wireless interface (Bluetooth or RF dongle), picking one of the serial
 * ports that Coms.Instance.COMPORTS lists for it, and connecting to a hand. For Bluetooth it also
 * scans for advertising hands and connects to the one selected. BTService is a small state machine
 * on BT_STATE, serving both interfaces. The Connect button, the interface button and Shown step
 * it, and timers and Coms events move the display along. Advertising events fill
 * Coms.Instance.HandConnections under a lock, and tmr_Adv rebuilds the device list from it on the
 * UI thread. The handlers are registered in Shown and removed in FormClosing, which starts reading
 * hand data when a new connection was made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Management;
using System.IO.Ports;
using synoRix.Properties;
using synoRix;

namespace synoRix
{
    public partial class ComWin : Form
    {
        /// <summary>
        /// Direction of the activity-icon ping-pong in tmr_DevScan_Tick: true while the image index
        /// climbs, false while it falls.
        /// </summary>
        public bool bImageUp = true;
        /// <summary>
        /// Each call to vDrawAcivityIcons disposes these and replaces them. The panel is drawn
        /// through CreateGraphics, so nothing keeps the picture, and gb_BtDevices_Paint has to draw
        /// it again.
        /// </summary>
        public Bitmap bmp_Activity;
        public Graphics gfx_Activity;

        /// <summary>
        /// Rebuilt and disposed the same way by vDrawSignalStrength on each call, then copied onto
        /// pan_Signal.
        /// </summary>
        public Bitmap bmp_Signal;
        public Graphics gfx_Signal;

        /// <summary>
        /// Every visible caption set in ComWin_Load comes from this manager, looked up by key in
        /// the assembly that holds BBMainForm. ResourceManager.GetString returns null for a missing
        /// key.
        /// </summary>
        ResourceManager LocRM = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);

        #region RF_COM_STATES
        /// <summary>
        /// Interface codes written to Settings.Default.LastInterface by the radio-button handlers
        /// and compared with Coms.Instance.WirelessInterface. ComWin_Load treats LI_NONE as
        /// Bluetooth.
        /// </summary>
        private const byte LI_NONE = 0;
        private const byte LI_BT_DONGLE = 1;
        private const byte LI_RF_DONGLE = 2;

        /// <summary>
        /// Percent of cb_ComList_Width given to the port combo box. It gets 72 when no ports exist,
        /// leaving room for the pb_Ports help picture, and 84 otherwise.
        /// </summary>
        private int GROUP_BOX_WIDTH_SMALL = 72;
        private int GROUP_BOX_WIDTH_LARGE = 84;
        /// <summary>
        /// Set in the constructor from the width of gb_Ports, not the combo box, and used as the
        /// base for the percentages above.
        /// </summary>
        private int cb_ComList_Width;

        /// <summary>
        /// Filled in ComWin_Shown. Start is the collapsed height at first show, Midway fits the
        /// port group plus the RF message, and End fits the Bluetooth device group.
        /// </summary>
        private int Form_Height_Start;
        private int Form_Height_Midway;
        private int Form_Height_End;

        public const short FRM_MAX_HEIGHT = 386;
        public const short FRM_MIN_HEIGHT = 210;

        public const short BTN_MAX_Y_POS = 514;
        public const short BTN_MIN_Y_POS = 150;

        public const short BTN_X_POS = 38;

        /// <summary>
        /// selectedPortIdx is set from the combo box when a scan starts and is read by
        /// vBTConnecting to find the port. selectedDeviceIdx is a position in HandConnections, not
        /// in the list box, and is -1 when no hand is selected.
        /// </summary>
        private int selectedPortIdx = -1;
        private int selectedDeviceIdx = -1;

        #endregion
        #region BT_ATC_STATES
        /// <summary>
        /// States stepped through by BTService. The same state variable drives both the Bluetooth
        /// and the RF connection paths.
        /// </summary>
        public const int BTSM_IDLE = 0;
        public const int BTSM_DISCONNECTED = 1;
        public const int BTSM_SCANNING = 2;
        public const int BTSM_CONNECTING = 3;
        public const int BTSM_CONNECTED = 4;

        public int BT_STATE = BTSM_IDLE;
        /// <summary>
        /// Options for FormSize: shrink back to the start height, or grow to the height the current
        /// interface needs.
        /// </summary>
        private const int FS_SHRINK = 1;
        private const int FS_GROW = 2;
        #endregion

        public bool HandFound = false;
        public int iDeviceCnt = 0;
        public int iPortCnt = 0;
        /// <summary>
        /// Current index into imlst_Activity. It is 0 while idle and moves between 1 and the last
        /// image while scanning.
        /// </summary>
        public int iIconImage = 0;
        public int iSignalImage = 0;

        /// <summary>
        /// Count of connect attempts repeated by tmr_Connect_Tick. The attempt is abandoned when a
        /// timeout finds it above 3, so there are at most four retries.
        /// </summary>
        public int iConRetry = 0;

        /// <summary>
        /// Source rectangles cover a whole image-list image. The destination is the full activity
        /// panel for the palm icons and the 60% scaled size for the signal icons.
        /// </summary>
        private Rectangle src_RectPalm;
        private Rectangle dest_RectPalm;
        private Rectangle src_SSImages;
        private Rectangle dest_SSImages;

        #region SIGNAL_STRENGTH_ICON_INDEXES
        /// <summary>
        /// Status codes for vDrawSignalStrength. DISABLED forces a reading of 0 (image 0), ENABLED
        /// forces 1 (image 6), and RSSI uses the hand's own reading.
        /// </summary>
        public const int DISABLED = 0;
        public const int ENABLED = 1;
        public const int RSSI = 2;

        /// <summary>
        /// Scale applied to the signal images before drawing. A 50-pixel image becomes 30 pixels,
        /// truncated by the int cast.
        /// </summary>
        public const double ImgXScale = 0.60;
        public const double ImgYScale = 0.60;

        public int iNewWidth;
        public int iNewHeight;

        /// <summary>
        /// Top-left offset that centres the scaled signal image inside pan_Signal, computed once in
        /// ComWin_Load.
        /// </summary>
        public int iDestX;
        public int iDestY;
        #endregion

        /// <summary>
        /// sStatus holds the localized "Status: " prefix, and sComStatus holds the rest. The
        /// status-bar text is usually the two joined.
        /// </summary>
        public string sStatus;
        public string sComStatus;
        public string sBTStatus;

        public int SM_ACTIVITY = 0;

        /// <summary>
        /// Text in the "Name [address]" form that the list items use. tmr_Adv_Tick matches it to
        /// find the selected hand again after it rebuilds the list.
        /// </summary>
        private string sSelectedDevName = null;
        /// <summary>
        /// Toggles btn_DevSelect between choosing an interface, which grows the form, and changing
        /// it, which shrinks the form.
        /// </summary>
        private bool bInterfaceSelected = false;

        private bool bAlreadyConnected = false;

        /// <summary>
        /// Number of tmr_Connect ticks since the last connection check. It resets to 0 at each
        /// check.
        /// </summary>
        private int iTmr_ConnectCnt = 0;

        private static object syncRoot = new Object();
        /// <summary>
        /// Set when BTService starts a connect attempt. FormClosing reads it together with
        /// boConnectedToHand and then clears it.
        /// </summary>
        private bool newConnection = false; //Whether to read the hand

#region WinForms
        public ComWin()
        {
            InitializeComponent();
            // Captured after InitializeComponent, so it is the designer width of gb_Ports (320),
            // not the combo box's width.
            this.cb_ComList_Width = this.gb_Ports.Size.Width;
        }

        /// <summary>
        /// Localizes every caption and sets the placeholder device list. It then prepares the
        /// drawing rectangles. Finally it either restores the last-used interface or shows the
        /// interface of an existing connection.
        /// </summary>
        private void ComWin_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = LocRM.GetString("COMWIN_FormTitle");
                this.gb_Ports.Text = LocRM.GetString("COMWIN_ComportsTitle");
                this.gb_BtDevices.Text = LocRM.GetString("COMWIN_DeviceListTitle");
                this.gb_Devices.Text = LocRM.GetString("COMWIN_WirelessInt");

                this.rb_BT_Dongle.Text = LocRM.GetString("COMWIN_InfoBT");
                this.rb_RF_Dongle.Text = LocRM.GetString("COMWIN_InfoRF");
                this.tsl_Status.Text = string.Format("{0}: {1}", LocRM.GetString("PROGRESS_LblStatus"), LocRM.GetString("COMWIN_Lbl_Disconnected"));
                this.lbl_Port.Text = LocRM.GetString("COMWIN_PortName");
                this.lbl_Devices.Text = LocRM.GetString("COMWIN_Devices");
                this.lbl_RFMessage.Text = LocRM.GetString("COM_RfMessage");
                this.btn_DevScan.Text = LocRM.GetString("COMWIN_BtnDeviceScan");
                this.btn_Connect.Text = LocRM.GetString("COMWIN_BtnConnect");
                this.btn_Exit.Text = LocRM.GetString("COMMON_Close");
                this.btn_DevSelect.Text = LocRM.GetString("COMWIN_UseBluetooth");
                // The list starts with a single "no devices" line and stays disabled until a scan
                // finds hands.
                lb_DevList.Items.Add(LocRM.GetString("COMWIN_NoDevicesFound"));
                lb_DevList.Enabled = false;

                this.sStatus = String.Format("{0}: ", LocRM.GetString("PROGRESS_LblStatus"));

                this.toolTip.AutoPopDelay = 5000;
                this.toolTip.InitialDelay = 1000;
                this.toolTip.ReshowDelay = 500;
                this.toolTip.ShowAlways = true;


                // Fixed to the client width so the status text fills the strip instead of sizing
                // to its text.
                this.tsl_Status.AutoSize = false;
                this.tsl_Status.Width = this.ClientSize.Width;

                HandFound = false;

                // Clears any scanning flag left in the shared Coms object before this window
                // starts its own scan logic.
                Coms.Instance.boScanning = false;

                //Palm_Activity Image Details
                src_RectPalm = new Rectangle(0, 0, this.imlst_Activity.Images[0].Size.Width, this.imlst_Activity.Images[0].Size.Height);
                // Palm icons are stretched from their full image size into the whole activity
                // panel.
                dest_RectPalm = new Rectangle(0, 0, this.pan_Activity.Size.Width, this.pan_Activity.Size.Height);

                //Signal_Strengh Image Details
                iNewWidth = (int)((float)this.imlst_Signal.Images[0].Size.Width * ImgXScale);
                // Both sides are scaled by 0.6 and truncated. For example, a 50x50 image gives
                // 30x30.
                iNewHeight = (int)((float)this.imlst_Signal.Images[0].Size.Height * ImgYScale);

                // With the designer's 94x45 panel and a 30x30 image, this gives x = 47 - 15 = 32
                // and y = 22 - 15 = 7, using integer division.
                iDestX = (pan_Signal.Size.Width / 2) - iNewWidth / 2;
                iDestY = (pan_Signal.Size.Height / 2) - iNewHeight / 2;

                src_SSImages = new Rectangle(0, 0, this.imlst_Signal.Images[0].Size.Width, this.imlst_Signal.Images[0].Size.Height);
                dest_SSImages = new Rectangle(0, 0, iNewWidth, iNewHeight);

                // Diagnostic counters are kept but hidden.
                lbl_Active.Visible = false;
                lbl_AdvCntr.Visible = false;
                lbl_Inactive.Visible = false;
                lbl_Hand_ID.Visible = false;

                if (!Coms.Instance.boConnectedToHand)
                {
                    // Restores the interface from the previous session. rb_BT_Dongle is already
                    // checked in the designer, so assigning true again raises no CheckedChanged.
                    int lastInterface = Settings.Default.LastInterface;

                    if (lastInterface == LI_BT_DONGLE || lastInterface == LI_NONE)
                    {
                        rb_BT_Dongle.Checked = true;
                    }
                    else
                    {
                        rb_RF_Dongle.Checked = true;
                    }
                }
                else //Dongle already connected
                {
                    // With an RF connection, the Bluetooth device list is replaced by the RF
                    // message label.
                    if (Coms.Instance.boConnectedToHand && Coms.Instance.WirelessInterface == LI_RF_DONGLE)
                    {
                        lbl_RFMessage.Visible = true;
                        gb_BtDevices.Visible = false;
                    }
                    else if (Coms.Instance.boConnectedToHand && Coms.Instance.WirelessInterface == LI_BT_DONGLE)
                    {
                        lbl_RFMessage.Visible = false;
                        gb_BtDevices.Visible = true;
                    }
                }
            }
            catch
            {
                // Any failure while localizing or preparing the images ends here. The form still
                // opens with whatever was set before the failure.
                MessageBox.Show(LocRM.GetString("COMWIN_ERR_UnexpectedProblem"), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ComWin_Shown(object sender, EventArgs e)
        {
            #region FormSize_ForControlsVisibility
            // FBS is the height of the frame and title bar, the gap between the outer height and
            // the client height.
            int FBS = (this.Height - this.ClientSize.Height);
            Form_Height_Start = this.Size.Height;
            // Heights are measured here, once the form has its final size. With the designer
            // values, Midway is 87 + 61 + 26 + 25 + FBS + 5 = 204 + FBS, and End is 151 + 99 + 25
            // + FBS + 5 = 280 + FBS.
            Form_Height_Midway = gb_Ports.Location.Y + gb_Ports.Size.Height + lbl_RFMessage.Size.Height + statusStrip1.Size.Height + FBS + 5;
            Form_Height_End = gb_BtDevices.Location.Y + gb_BtDevices.Size.Height + statusStrip1.Size.Height + FBS + 5;
            #endregion

            // Handlers are registered before BTService runs, so connect and advert events raised
            // from then on reach this window.
            vRegisterComsEvents();

            // From the idle state this either shows the existing connection or moves to the
            // disconnected state, ready for the next Connect click.
            BTService();
        }

        private void ComWin_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Handlers are removed first, so Coms and USB events raised while or after the
                // window closes no longer reach it.
                vUnRegisterComsEvents();
                // A scan left running is stopped, since nothing else in the window would stop it
                // once it is gone.
                if (Coms.Instance.boScanning)
                {
                    Coms.Instance.boScanning = false;
                    Coms.Instance.bStopScan();
                }
            }
            catch
            {
                MessageBox.Show(LocRM.GetString("COMWIN_ERR_UnexpectedProblem"), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The port is closed only when no hand is connected, so an established connection
            // outlives this window.
            if (!Coms.Instance.boConnectedToHand)
                Coms.Instance.Close();
            // Persists LastInterface as written by the radio-button handlers.
            Settings.Default.Save();
            // A hand read starts only when this window began a connection and it succeeded. The
            // main form's buttons are disabled and wired to be re-enabled through
            // Coms.EnableGUIButtonsEvent while vReadHandData runs.
            if (newConnection && Coms.Instance.boConnectedToHand)
            {
                BBMainForm.Instance.vDisableAllButtons();
                Coms.EnableGUIButtonsEvent += BBMainForm.Instance.vEnableAllButtons;
                Coms.UpdateBBMainGUIEvent += BBMainForm.Instance.GuiUpdateWrapper;

                BBMainForm.Instance.readinghand = true;
                GlobalClass.myonikmode = false;
                Coms.Instance.vReadHandData();
            }
            newConnection = false;
        }

        private void btn_BT_Scan_Click(object sender, EventArgs e)
        {
            vToggleBTScan();
        }

        private void btn_BT_Connect_Click(object sender, EventArgs e)
        {
            // The Connect button steps the state machine. From the disconnected state it connects,
            // and from connecting or connected it disconnects.
            BTService();
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Maps the chosen list line back to a hand by looking for each hand's address in the item
        /// text. FindIndex gives -1 when no hand matches, which clears the selection.
        /// </summary>
        private void lb_DevList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list shows only the hands heard lately, so the hand is found by its address.
            selectedDeviceIdx = lb_DevList.SelectedIndex == -1 ? -1 : Coms.Instance.HandConnections.FindIndex(h => lb_DevList.SelectedItem.ToString().Contains(h.sAddress));
            // Coms gets the same HandConnections index, or -1 when nothing is selected.
            Coms.Instance.DevID = selectedDeviceIdx;
            if ((selectedDeviceIdx != -1) && (Coms.Instance.HandConnections.Count > 0))
            {
                this.sSelectedDevName = string.Format("{0} [{1}]", Coms.Instance.HandConnections[selectedDeviceIdx].DeviceName, Coms.Instance.HandConnections[selectedDeviceIdx].sAddress);
            }
            else
            {
                this.sSelectedDevName = null;
            }

            //If Handsets RSSI is gone, then signal images are removed
            if (selectedDeviceIdx == -1)
            {
                // Without a selected hand, the RSSI panel is hidden and the blank signal image is
                // drawn.
                pan_RSSI.Visible = false;
                vDrawSignalStrength(null, DISABLED);
            }
        }

        private void cb_ComList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only when a global port name is set. Choosing a different port drops the device
            // list and disables Connect, because the listed hands belong to the port already in
            // use.
            if (GlobalClass.GlobalComPort != null && !cb_ComList.SelectedItem.ToString().Contains(GlobalClass.GlobalComPort))
            {
                lb_DevList.Items.Clear();
                lb_DevList.Items.Add(LocRM.GetString("COMWIN_NoDevicesFound"));
                lb_DevList.Enabled = false;
                this.btn_Connect.Enabled = false;
                this.sComStatus = LocRM.GetString("COMWIN_Lbl_Disconnected");
                this.tsl_Status.Text = (this.sStatus + this.sComStatus);
            }
        }

        private void btn_BT_Refresh_Click(object sender, EventArgs e)
        {
            lb_DevList.Items.Clear();
            lb_DevList.Items.Add(LocRM.GetString("COMWIN_ScanBTDevices"));
        }

        private void btn_DevSelect_Click(object sender, EventArgs e)
        {
            // Resetting to idle makes the BTService call in the grow branch decide afresh from
            // boConnectedToHand.
            BT_STATE = BTSM_IDLE;

            if (bInterfaceSelected)
            {
                bInterfaceSelected = false;
                rb_BT_Dongle.Enabled = true;
                rb_RF_Dongle.Enabled = true;

                // Shrinking hides the port group and returns the form to its starting height.
                FormSize(FS_SHRINK);

                if (rb_BT_Dongle.Checked)
                {
                    btn_DevSelect.Text = LocRM.GetString("COMWIN_UseBluetooth");
                }
                else
                {
                    btn_DevSelect.Text = LocRM.GetString("COMWIN_UseRF");
                    btn_DevScan.Visible = true;
                }

                tsl_Status.Text = String.Format("{0}: {1}", LocRM.GetString("PROGRESS_LblStatus"), LocRM.GetString("COMWIN_Lbl_Disconnected"));
            }
            else
            {
                bInterfaceSelected = true;
                rb_BT_Dongle.Enabled = false;
                rb_RF_Dongle.Enabled = false;

                // The port list is filled before FormSize, because FormSize's RF branch enables
                // Connect only when ports were found.
                vGetSerialPorts();

                FormSize(FS_GROW);
                btn_DevSelect.Text = LocRM.GetString("COMWIN_ChangeInterface");
                vDrawAcivityIcons(iIconImage);
                // From idle this shows an existing connection, or sets the disconnected state so
                // the next Connect click starts one.
                BTService();
                btn_Connect.Focus();
            }
        }

        /// <summary>
        /// Records RF as the active interface, both in Coms and in the settings that FormClosing
        /// saves. It also swaps the picture and the select-button caption.
        /// </summary>
        private void rb_RF_Dongle_CheckedChanged(object sender, EventArgs e)
        {
            Coms.Instance.WirelessInterface = LI_RF_DONGLE;
            this.pb_Dongle.Image = Resources.RF_Dongle;
            btn_DevSelect.Text = LocRM.GetString("COMWIN_UseRF");
            btn_DevSelect.Focus();
            Settings.Default.LastInterface = LI_RF_DONGLE; 

        }

        /// <summary>
        /// Bluetooth counterpart of the RF handler. vShowBTConnected also calls it directly to
        /// force these values.
        /// </summary>
        private void rb_BT_Dongle_CheckedChanged(object sender, EventArgs e)
        {
            Coms.Instance.WirelessInterface = LI_BT_DONGLE;
            pb_Dongle.Image = Resources.BT_Dongle;
            btn_DevSelect.Text = LocRM.GetString("COMWIN_UseBluetooth");
            btn_DevSelect.Focus();
            Settings.Default.LastInterface = LI_BT_DONGLE; 
        }

        /// <summary>
        /// Repaints the activity icon, since drawing through CreateGraphics is lost whenever the
        /// group box repaints.
        /// </summary>
        private void gb_BtDevices_Paint(object sender, PaintEventArgs e)
        {
            vDrawAcivityIcons(iIconImage);
        }

        void Hand_ConnectedEventHandler(Object sender, Coms.HandConnectedEventArgs e)
        {

            try
            {
                // The event can arrive on another thread, so the UI work is queued to the window's
                // thread. The catch covers BeginInvoke failing, for example when the window handle
                // no longer exists.
                this.BeginInvoke(new Action(() =>
                {
                    if(Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE)
                        vBTConnected();
                    else
                        vLargeConnected();
                    // Closing here runs ComWin_FormClosing, which starts the hand read because
                    // BTService set newConnection.
                    this.Close();
                }));

            }
            catch
            {
                MessageBox.Show(LocRM.GetString("COMWIN_ERR_Connect"), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void Hand_DisconnectedEventHandler(object sender, Coms.HandDisconnectedEventArgs e)
        {
            try
            {
                // Queued to the UI thread like the connected handler. The display is reset for
                // whichever interface is active.
                this.BeginInvoke(new Action(() =>
                {
                    if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE)
                    {
                        vShowBTDisconnected();
                    }
                    else
                    {
                        vLargeDisconnected();
                    }

                }));
            }
            catch
            {
                MessageBox.Show(LocRM.GetString("COMWIN_ERR_Disconnect"), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
 
        }

        /// <summary>
        /// Updates every stored hand whose address matches the advert, or adds a new hand. Active
        /// becomes the whole seconds since the hand was first heard, and LastSeen the time of this
        /// advert.
        /// </summary>
        private void HandAdvertisedEventHandler(object sender, Coms.HandAdvertisingEventArgs e)
        {

            long Time;
            bool bFound = false;

            // Adverts arrive on the serial thread; the list is only used under its lock.
            lock (Coms.Instance.HandConnections)
            {
                foreach (BionicHand h in Coms.Instance.HandConnections)
                {
                    if (h.Address.SequenceEqual(e.mac_addr))
                    {
                        h.iAdvCntr++;
                        h.RSSI = e.RSSI;

                        Time = DateTime.Now.Ticks - h.FirstSeen;
                        // A tick is 100 ns. A hand first seen 25,000,000 ticks ago has Active = 2.
                        h.Active = Time / TimeSpan.TicksPerSecond;

                        h.LastSeen = DateTime.Now.Ticks;
                        if (h.LastSeen < 0)
                            h.LastSeen = 0;

                        bFound = true;
                    }
                }

                // Only adverts with a type from 0 to 5 create a new hand. Other adverts from
                // unknown addresses are ignored.
                if ((bFound == false) && (e.type >= 0) && (e.type <= 5))
                {
                    BionicHand h = new BionicHand(e.mac_addr, e.type, e.RSSI);
                    h.FirstSeen = h.LastSeen = DateTime.Now.Ticks;
                    Coms.Instance.HandConnections.Add(h);
                }
            }
        }

        /// <summary>
        /// Losing a USB device stops any scan and resets its display. It then rebuilds the port
        /// list and empties the device list, since the dongle in use may be gone.
        /// </summary>
        private void Usb_DeviceRemoved()
        {
            try
            {
                if(Coms.Instance.boScanning)
                {
                    Coms.Instance.bStopScan();
                    vToggleBTScan();
                }
                vGetSerialPorts();
                this.lb_DevList.Items.Clear();
                this.btn_Connect.Enabled = false;

            }
            catch
            {
            }
        }

        private void Usb_DeviceAdded()
        {
            try
            {
                // While scanning or connected, the port list is left alone so the port in use
                // stays selected.
                if (Coms.Instance.boScanning || Coms.Instance.boConnectedToHand)
                {

                }
                else
                {
                    vGetSerialPorts();
                }
               
            }
            catch
            {
            }
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Called from ComWin_Shown and paired with vUnRegisterComsEvents in FormClosing. The USB
        /// events are static on BBMainForm, so they need removing to release this window.
        /// </summary>
        private void vRegisterComsEvents()
        {
            Coms.Instance.HandConnectedEvent += new Coms.HandConnectedEventHandler(Hand_ConnectedEventHandler); // register with Coms
            Coms.Instance.HandDisconnectedEvent += new Coms.HandDisconnectedEventHandler(Hand_DisconnectedEventHandler);
            Coms.Instance.HandAdvertisingEvent += HandAdvertisedEventHandler;
            BBMainForm.USBDeviceRemovedEvent += Usb_DeviceRemoved;
            BBMainForm.USBDeviceAddedEvent += Usb_DeviceAdded;
        }

        private void vUnRegisterComsEvents()
        {
            // A new delegate for the same instance method compares equal to the one added, so
            // these removals detach the handlers registered above.
            Coms.Instance.HandConnectedEvent -= new Coms.HandConnectedEventHandler(Hand_ConnectedEventHandler); // unregister with Coms
            Coms.Instance.HandDisconnectedEvent -= new Coms.HandDisconnectedEventHandler(Hand_DisconnectedEventHandler);
            Coms.Instance.HandAdvertisingEvent -= HandAdvertisedEventHandler;
            BBMainForm.USBDeviceRemovedEvent -= Usb_DeviceRemoved;
            BBMainForm.USBDeviceAddedEvent -= Usb_DeviceAdded;
        }
        #endregion

        #region BT_SCAN_NCONNECT_FUNCTIONS
        /// <summary>
        /// Returns the display to the non-scanning state and stops the scan in Coms. When hands
        /// were found, it selects the first list line, whose selection handler sets
        /// selectedDeviceIdx.
        /// </summary>
        private void vStopScanning()
        {
            try
            {
                tmr_Adv.Enabled = false;
                Coms.Instance.boScanning = false;
                tmr_DevScan.Enabled = false;
                this.btn_DevSelect.Enabled = true;

                gb_BtDevices.Text = LocRM.GetString("COMWIN_DeviceListTitle");
                this.iIconImage = 0;
                vDrawAcivityIcons(iIconImage);
                //On No Scan - If No Handset Selected Then No Image Else Range=1
                if(selectedDeviceIdx != -1)
                {
                    // With a hand selected the full-bars image is shown, otherwise the blank one.
                    vDrawSignalStrength(null, ENABLED);
                }
                else
                {
                    vDrawSignalStrength(null, DISABLED);
                }

                btn_DevScan.Text = LocRM.GetString("COMWIN_BtnDeviceScan");
                cb_ComList.Enabled = true;
                this.sComStatus = LocRM.GetString("COMWIN_Lbl_Disconnected");

                //If none of the handsets are discovered even after VirtualComport is correctly selected, but Scanning did not exist with Error.
                if (Coms.Instance.HandConnections.Count == 0)
                {
                    lb_DevList.Items.Clear();
                    lb_DevList.Items.Add(LocRM.GetString("COMWIN_NoDevicesFound"));
                    lb_DevList.Enabled = false;
                    this.sComStatus +=string.Format("[{0}]",LocRM.GetString("COMWIN_NoDevicesFound"));
                }
                else
                {
                    // Connect is offered only when at least one hand was heard.
                    btn_Connect.Enabled = true;
                    lb_DevList.Enabled = true;
                    if (lb_DevList.Items.Count > 0)
                        lb_DevList.SelectedIndex = 0;
                }

                this.tsl_Status.Text = this.sStatus + this.sComStatus;

                // Coms is told to stop only after the display has been reset.
                Coms.Instance.bStopScan();
            }
            catch
            {
                MessageBox.Show("An error has occured while trying to stop Scanning for bebionic devices", GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Switches the display to scanning, points the serial port at the selected combo item, and
        /// opens it. It then starts the scan in Coms and the tmr_Adv refresh.
        /// </summary>
        private void vStartScanning()
        {
            try
            {
                Coms.Instance.boScanning = true;
                tmr_DevScan.Enabled = true;
                SM_ACTIVITY = 0;
                iIconImage = 0;
                btn_DevScan.Text = LocRM.GetString("COMWIN_BtnStopScan");
                btn_Connect.Enabled = false;
                btn_DevSelect.Enabled = false;
                cb_ComList.Enabled = false;

                // Saved for vBTConnecting. With no item selected, indexing with -1 throws and the
                // catch shows the error box.
                selectedPortIdx = cb_ComList.SelectedIndex;
                string portnum = Coms.Instance.ExtractComString(cb_ComList.Items[selectedPortIdx].ToString());
                // When no port name can be taken from the item, the method returns before the list
                // is cleared and before bScan.
                if (portnum != null)
                {
                    ComPort.PortName = portnum;
                    Coms.Instance.CurPortName = ComPort.PortName;
                }
                else
                    return;

                lb_DevList.Enabled = false;
                lb_DevList.Items.Clear();
                lb_DevList.Items.Add(LocRM.GetString("COMWIN_ScanBTDevices"));
                lb_DevList.SetSelected(0, false);
                this.sComStatus = String.Format("{0} [{1}]", LocRM.GetString("COMWIN_Connected"), LocRM.GetString("COMWIN_ScanBTDevices"));
                this.tsl_Status.Text = (this.sStatus + this.sComStatus);
                // If the port cannot be opened, the status shows why and vStopScanning puts the
                // display back.
                if (!Coms.Instance.vSetPortParameters(ComPort.PortName))
                {
                    this.sComStatus = String.Format("{0} [{1}]", LocRM.GetString("COMWIN_Lbl_Disconnected"), LocRM.GetString("COMWIN_ERR_CannotOpenPort"));
                    this.tsl_Status.Text = (this.sStatus + this.sComStatus);
                    MessageBox.Show(String.Format("A communications error has occured.\nUnable to open Port '{0}'", ComPort.PortName), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    vStopScanning();
                }
                else
                {
                    Coms.Instance.bScan();
                    tmr_Adv.Enabled = true;
                }
            }
            catch
            {
                MessageBox.Show("An error has occured while trying to start Scanning for bebionic devices", GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stops any scan, then starts connecting to the hand at selectedDeviceIdx on the port
        /// chosen when the scan began. tmr_Connect checks the result after about 2 s. With no hand
        /// selected nothing happens, and BT_STATE stays connecting, so the next Connect click
        /// disconnects.
        /// </summary>
        private void vBTConnecting()
        {
            string sDevName = null;
            string sDevAddr = null;
            byte[] macAddr = new byte[6];
            try
            {
                if (Coms.Instance.boScanning)
                {
                    Coms.Instance.bStopScan();
                    Coms.Instance.boScanning = false;
                    btn_DevScan.Enabled = false;
                    tmr_Adv.Enabled = false;
                }
                //No connectable Hand is there to be connected to.
                if ((selectedDeviceIdx != -1) && (Coms.Instance.HandConnections.Count > 0))
                {
                    sDevName = Coms.Instance.HandConnections[selectedDeviceIdx].DeviceName;
                    sDevAddr = Coms.Instance.HandConnections[selectedDeviceIdx].AddressString();
                    macAddr = Coms.Instance.HandConnections[selectedDeviceIdx].Address;
                    string strADVDevInfo = string.Format("Device Name:\t{0}\nDevice Addr:\t{1}\n", sDevName, sDevAddr);

                    this.sComStatus = String.Format("{0} [{1}]", LocRM.GetString("COMWIN_Connected"), LocRM.GetString("COMWIN_Connecting"));
                    // Retries from tmr_Connect_Tick show their number, for example "Retry #2".
                    if (iConRetry > 0)
                        tsl_Status.Text = string.Format("{0}{1} Retry #{2}", sStatus, sComStatus, iConRetry.ToString());
                    else
                        tsl_Status.Text = string.Format("{0}{1}", sStatus, sComStatus);

                    btn_Connect.Text = LocRM.GetString("COMWIN_BtnDisconnect");
                    btn_DevScan.Text = LocRM.GetString("COMWIN_BtnDeviceScan");
                    btn_DevScan.Enabled = false;
                    Coms.Instance.CurDeviceNameAddr = String.Format("{0} - {1}", sDevName, sDevAddr);

                    // The port list shows only this interface's dongles, so the port is found by its name.
                    ComProperties port = Coms.Instance.COMPORTS.Find(p => p.FullName == cb_ComList.Items[selectedPortIdx].ToString());
                    Coms.Instance.CurPortName = port.FullName;
                    Coms.Instance.ConnectedToPort = port.PortName;

                    Coms.Instance.bConnect(macAddr);

                    // The chosen hand's 6-byte address is copied into Coms after bConnect is
                    // called.
                    for (int i = 0; i < 6; i++)
                        Coms.Instance.CurDeviceMACAddr[i] = Coms.Instance.HandConnections[selectedDeviceIdx].Address[i];

                    tmr_Connect.Enabled = true;
                }
            }
            catch
            {
                tmr_Connect.Enabled = false;
                MessageBox.Show(LocRM.GetString("COMWIN_ERR_Connect"), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any failure in the attempt resets the display and undoes a connection or scan.
                vBTDisconnect();
            }
        }

        /// <summary>
        /// Rebuilds the Bluetooth view when the window opens while a hand is already connected. The
        /// radio handler is called directly because setting Checked may raise no event. The form
        /// jumps to the full height without animation.
        /// </summary>
        private void vShowBTConnected()
        {
            int i;
            try
            {
                lbl_RSSI.Visible = false;
                pan_RSSI.Visible = true;
                pan_Signal.Visible = true;
                this.Refresh();
                bAlreadyConnected = true;
                bInterfaceSelected = true;
                rb_BT_Dongle_CheckedChanged(null, null);
                rb_BT_Dongle.Checked = true;
                rb_RF_Dongle.Checked = false;
                rb_BT_Dongle.Enabled = false;
                rb_RF_Dongle.Enabled = false;
                btn_DevSelect.Text = LocRM.GetString("COMWIN_ChangeInterface");
                btn_DevSelect.Enabled = false;
                btn_DevSelect.Refresh();

                this.Size = new Size(this.Width, this.Form_Height_End);

                vGetSerialPorts();
                cb_ComList.Enabled = false;

                // Selects the combo item that contains the connected port's name. If none matches,
                // the selection from vGetSerialPorts stays.
                for (i = 0; i < cb_ComList.Items.Count; i++)
                {
                    if (cb_ComList.Items[i].ToString().Contains(Coms.Instance.CurPortName))
                    {
                        cb_ComList.SelectedIndex = i;
                        break;
                    }
                }
                lb_DevList.Items.Clear();

                lb_DevList.Items.Add(Coms.Instance.CurDeviceNameAddr);
                lb_DevList.SelectedIndex = 0;
                lb_DevList.Enabled = true;
                btn_Connect.Text = LocRM.GetString("COMWIN_BtnDisconnect");
                btn_Connect.Enabled = true;
                btn_Connect.Focus();

                this.sComStatus = String.Format("{0} [{1}]",  LocRM.GetString("COMWIN_Connected"), Coms.Instance.CurDeviceNameAddr);
                // The address shown is that of the first stored hand. An empty list throws here,
                // and the silent catch skips the rest of the setup.
                lbl_DevAddr.Text = string.Format("[{0}]", Coms.Instance.HandConnections[0].AddressString());
                tsl_Status.Text = (this.sStatus + this.sComStatus);
                vDrawSignalStrength(null, ENABLED);
                btn_DevScan.Enabled = false;
                this.CenterToScreen();
                tmr_DevScan.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets the Bluetooth view and sets the disconnected state so the next Connect click
        /// connects again. While a scan runs, only the state changes and the scan display is kept.
        /// </summary>
        private void vShowBTDisconnected()
        {
            try
            {
                BT_STATE = BTSM_DISCONNECTED;

                if (Coms.Instance.boScanning)
                    return;

                lb_DevList.Items.Clear();
                lb_DevList.Items.Add(LocRM.GetString("COMWIN_NoDevicesFound"));
                lb_DevList.Enabled = false;
                this.btn_Connect.Enabled = false;
                btn_DevScan.Visible = true;
                btn_DevScan.Enabled = true;
                btn_DevSelect.Enabled = true;
                cb_ComList.Enabled = true;
                this.btn_Connect.Text = LocRM.GetString("COMWIN_BtnConnect");
                this.sComStatus = LocRM.GetString("COMWIN_Lbl_Disconnected");
                this.tsl_Status.Text = (this.sStatus + this.sComStatus);
                tmr_DevScan.Enabled = false;

                iIconImage = 0;
                vDrawAcivityIcons(iIconImage);
                vDrawSignalStrength(null, DISABLED);
                pan_RSSI.Visible = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Updates the display first, then ends the connection, or, with no connection, the scan.
        /// </summary>
        private void vBTDisconnect()
        {
            try
            {
                vShowBTDisconnected();

                // if connected to hand, disconnect
                if (Coms.Instance.boConnectedToHand)
                {
                    Coms.Instance.bDisconnect();
                }
                else if (Coms.Instance.boScanning)
                {
                    Coms.Instance.bStopScan();
                }
            }
            catch
            {
                MessageBox.Show(LocRM.GetString("COMWIN_ERR_UnexpectedProblem"), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reached from the connected event just before the window closes. It only updates the
        /// button and status text, and does nothing when no hands are stored.
        /// </summary>
        private void vBTConnected()
        {
            try
            {
                if(Coms.Instance.HandConnections.Count < 1)
                {
                    return;
                }
               
                this.btn_Connect.Enabled = true;
                this.btn_Connect.Text = LocRM.GetString("COMWIN_BtnDisconnect");
                this.sComStatus = LocRM.GetString("COMWIN_Connected");
                this.tsl_Status.Text = string.Format("{0}{1}[{2}]", this.sStatus, LocRM.GetString("COMWIN_Connected"), Coms.Instance.CurDeviceNameAddr);
            }
            catch
            {
                GlobalClass.ComPortName = null;
            }
        }

        /// <summary>
        /// RF counterpart of vShowBTConnected. It jumps to the Midway height, since RF has no
        /// device list, and selects the connected port in the combo box.
        /// </summary>
        private void vShowLargeConnected()
        {
            int i;

            try
            {
                if (Coms.Instance.boConnectedToHand)
                {
                    this.bAlreadyConnected = true;
                    this.bInterfaceSelected = true;
                    rb_RF_Dongle_CheckedChanged(null, null);
                    rb_BT_Dongle.Checked = false;
                    rb_RF_Dongle.Checked = true;
                    rb_BT_Dongle.Enabled = false;
                    rb_RF_Dongle.Enabled = false;
                    this.btn_DevScan.Visible = false;
                    this.btn_DevSelect.Enabled = false;
                    this.btn_DevSelect.Text = LocRM.GetString("COMWIN_ChangeInterface");
                    this.btn_DevSelect.Refresh();
                    
                    this.Size = new Size(this.Width, this.Form_Height_Midway);

                    vGetSerialPorts();
                    cb_ComList.Enabled = false;
                    for (i = 0; i < cb_ComList.Items.Count; i++)
                    {
                        if (cb_ComList.Items[i].ToString().Contains(Coms.Instance.CurPortName))
                        {
                            cb_ComList.SelectedIndex = i;
                            break;
                        }
                    }
                    this.btn_Connect.Text = LocRM.GetString("COMWIN_BtnDisconnect");
                    this.btn_Connect.Enabled = true;
                    this.btn_Connect.Focus();

                    this.sComStatus = String.Format("{0}", LocRM.GetString("COMWIN_Connected"));
                    tsl_Status.Text = (this.sStatus + this.sComStatus);
                    this.CenterToScreen();
                }
                else
                {
                    btn_DevSelect.Focus();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the connection flag itself after asking Coms to disconnect.
        /// </summary>
        private void vLargeDisconnect()
        {
            Coms.Instance.bDisconnect();
            Coms.Instance.boConnectedToHand = false;
            bAlreadyConnected = false;
        }

        /// <summary>
        /// Re-enables port and interface choice. The status shows the port count, reads the
        /// progress bar as 0 and resets the connect tick counter.
        /// </summary>
        private void vLargeDisconnected()
        {
            try
            {
                this.cb_ComList.Enabled = true;
                this.btn_DevSelect.Enabled = true;
                this.btn_Connect.Text = LocRM.GetString("COMWIN_BtnConnect");
                // Counts the ports listed for this interface, as vGetSerialPorts does, not every dongle.
                this.tsl_Status.Text = String.Format("{0}: {1} [{2} {3}]", LocRM.GetString("PROGRESS_LblStatus"), LocRM.GetString("COMWIN_Lbl_Disconnected"), cb_ComList.Items.Count.ToString(), LocRM.GetString("COMWIN_PortsAvailable"));
                    iTmr_ConnectCnt = 0;
                    tsl_ProgBar.Value = 0;
                    this.tsl_Status.AutoSize = false;
                    this.tsl_Status.Width = this.ClientSize.Width;
                    this.statusStrip1.Refresh();
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the selected port, waits 500 ms, then sends a keep-alive. It starts tmr_Connect,
        /// which decides after about 2 s whether the hand answered.
        /// </summary>
        private void vLargeConnecting()
        {
            try
            {
                if(cb_ComList.SelectedIndex == -1)
                {//Just wait until the connect button is clicked again.
                    return;
                }
              
                Coms.Instance.CurPortName = Coms.Instance.ExtractComString(cb_ComList.Items[cb_ComList.SelectedIndex].ToString());
                tsl_Status.Text = string.Format("{0}: Attempting to connect to {1}", LocRM.GetString("PROGRESS_LblStatus"), Coms.Instance.CurPortName);
                // On success, port and interface choice are locked and the progress bar starts
                // from 0.
                if (Coms.Instance.vSetPortParameters(Coms.Instance.CurPortName))
                {
                    this.cb_ComList.Enabled = false;
                    this.btn_DevSelect.Enabled = false;
                    this.btn_Connect.Text = LocRM.GetString("COMWIN_BtnDisconnect");
                    this.tsl_Status.AutoSize = true;
                    tsl_ProgBar.Value = 0;
                    tsl_Prcnt.Text = "0%";
                    this.Refresh();
                    System.Threading.Thread.Sleep(500);
                    Coms.Instance.bSend_RF_KeepAlive();
                    tmr_Connect.Enabled = true;
                }
                else
                {
                    MessageBox.Show(String.Format("Cannot open Port '{0}'", Coms.Instance.CurPortName), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.cb_ComList.Enabled = true;
                    this.btn_DevSelect.Enabled = true;
                    // On failure, idle lets the next BTService call re-evaluate the connection.
                    BT_STATE = BTSM_IDLE;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the bar at 100%. It then keeps the UI responsive for about 1 s (10 × 100 ms)
        /// before the connected handler closes the window.
        /// </summary>
        private void vLargeConnected()
        {
            tsl_ProgBar.Value = 100;
            tsl_Prcnt.Text = String.Format("{0}%", tsl_ProgBar.Value);
            for (int i = 10; i > 0; i--)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
        }
        #endregion

        #region STATE_MACHINES
        /// <summary>
        /// Advanced once per call. A call from idle reads the connection and interface. From the
        /// disconnected state it starts connecting. From connecting or connected it disconnects.
        /// The scanning state, like any other value, does nothing.
        /// </summary>
        private void BTService()
        {
            switch (BT_STATE)
            {
                case (BTSM_IDLE):
                    if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE)
                    {
                        if (Coms.Instance.boConnectedToHand)
                        {
                            BT_STATE = BTSM_CONNECTED;
                            vShowBTConnected();
                        }
                        else
                        {
                            BT_STATE = BTSM_DISCONNECTED;
                            pan_RSSI.Visible = false;
                            vDrawSignalStrength(null, DISABLED);
                        }
                    }
                    else
                    {
                        if (Coms.Instance.boConnectedToHand)
                        {
                            BT_STATE = BTSM_CONNECTED;
                            vShowLargeConnected();
                        }
                        else
                        {
                            BT_STATE = BTSM_DISCONNECTED;
                        }
                    }
                    break;

                case (BTSM_DISCONNECTED):
                    // Moving to connecting before the attempt means the next click from this state
                    // disconnects, even if the attempt has not finished.
                    BT_STATE = BTSM_CONNECTING;
                    this.newConnection = true;
                    if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE)
                        vBTConnecting();
                    else
                    {
                        vLargeConnecting();
                    }
                    break;

                case (BTSM_CONNECTING):
                case (BTSM_CONNECTED):
                    // For Bluetooth, vBTDisconnect in turn sets the disconnected state unless a
                    // scan is running. RF is set straight to disconnected so the next click
                    // connects again.
                    BT_STATE = BTSM_IDLE;
                    if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE)
                    {
                        vBTDisconnect();
                    }
                    else
                    {
                        vLargeDisconnect();
                        BT_STATE = BTSM_DISCONNECTED;
                    }
                    break;

                case (BTSM_SCANNING):
                default:
                    break;
            }
        }
#endregion

        /// <summary>
        /// Refills the combo box with the ports whose full name matches the current interface. It
        /// updates the port count in the status and sizes the combo box around the help picture.
        /// </summary>
        private void vGetSerialPorts()
        {
            string portname =null;
            try
            {
                cb_ComList.Items.Clear();
                cb_ComList.Text = LocRM.GetString("COMWIN_SearchingForPorts");
                cb_ComList.Enabled = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                int iNdx;
                for (iNdx = 0; iNdx < Coms.Instance.COMPORTS.Count; iNdx++)// check and fill port check list box
                {
                    portname = Coms.Instance.COMPORTS[iNdx].FullName; // get the readably port name and it's index
                    if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE)
                    {
                        if (portname.Contains(GlobalClass.sBluetooth_Name))
                            cb_ComList.Items.Add(portname);
                    }
                    else
                    {
                        // For RF, ports named with sRF_Name_BLK are always listed. Ports named
                        // with sRF_Name_RED are listed only if their status is OK.
                        if ((portname.Contains(GlobalClass.sRF_Name_BLK) || (portname.Contains(GlobalClass.sRF_Name_RED) && (Coms.Instance.COMPORTS[iNdx].PortStatus == (int)ComProperties.ePortStatus.OK))))
                            cb_ComList.Items.Add(portname);
                    }
                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.sComStatus = String.Format("{0} [{1} {2}]", LocRM.GetString("COMWIN_Lbl_Disconnected"), cb_ComList.Items.Count.ToString(), LocRM.GetString("COMWIN_PortsAvailable"));
                // With no ports, the help picture is shown and the scan and connect buttons are
                // disabled.
                if (cb_ComList.Items.Count == 0)
                {
                    cb_ComList.Items.Clear();
                    cb_ComList.Text = LocRM.GetString("COMWIN_NoPorts");
                    cb_ComList.Enabled = false;
                    this.btn_DevScan.Enabled = false;
                    this.btn_Connect.Enabled = false;
                    pb_Ports.Enabled = true;
                    pb_Ports.Visible = true;
                    pb_Ports.Image = Resources.QM_RASP;
                    // Integer maths divides first. With a base width of 320, this gives 320 / 100
                    // = 3 and 3 × 72 = 216 pixels.
                    iNdx = cb_ComList_Width / 100 * GROUP_BOX_WIDTH_SMALL;
                    cb_ComList.Size = new Size(iNdx, cb_ComList.Size.Height);
                    this.sComStatus = string.Format("{0} [{1}]", LocRM.GetString("COMWIN_Lbl_Disconnected"), LocRM.GetString("COMWIN_NoPorts"));
                }
                else
                {// select the first serial port so long as any are found
                    // The first port is selected automatically, so a scan or connect can start
                    // without picking one.
                    cb_ComList.SelectedIndex = 0;
                    cb_ComList.Enabled = true;
                    this.btn_DevScan.Enabled = true;
                    if (Coms.Instance.WirelessInterface ==  Coms.WI_RF_DONGLE)
                    {
                        btn_Connect.Enabled = true;
                    }
                    pb_Ports.Enabled = false;
                    pb_Ports.Visible = false;
                    pb_Ports.Image = Resources.QM_GREY;

                    //Expand for dropdown to be visible fully.
                    iNdx = cb_ComList_Width / 100 * GROUP_BOX_WIDTH_LARGE;
                    cb_ComList.Size = new Size(iNdx, cb_ComList.Size.Height);
                }
                tsl_Status.Text = (this.sStatus + this.sComStatus);
            }
            catch
            {
                MessageBox.Show(LocRM.GetString("COMWIN_ERR_UnexpectedProblem"), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The scan button toggles between starting and stopping according to the shared boScanning
        /// flag.
        /// </summary>
        private void vToggleBTScan()
        {
            if (Coms.Instance.boScanning)
            {
                vStopScanning();
            }
            else
            {
                vStartScanning();
            }
        }

        private void ComWin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Draws activity image iImg stretched over the whole panel, on a fresh white bitmap copied
        /// onto the panel. Errors such as an index outside the image list are swallowed.
        /// </summary>
        private void vDrawAcivityIcons(int iImg)
        {
            try
            {
                gfx_Activity?.Dispose();
                bmp_Activity?.Dispose();
                bmp_Activity = new Bitmap(pan_Activity.Size.Width, pan_Activity.Size.Height);
                gfx_Activity = Graphics.FromImage(bmp_Activity);
                gfx_Activity.Clear(Color.White); //Erase the old image first.
                gfx_Activity.DrawImage(imlst_Activity.Images[iImg], dest_RectPalm, src_RectPalm, GraphicsUnit.Pixel);
                using (Graphics g = pan_Activity.CreateGraphics()) g.DrawImage(bmp_Activity, 0, 0);
            }
            catch
            {
            }
        }

        private void pb_Ports_MouseHover(object sender, EventArgs e)
        {
            pb_Ports.Image = Resources.QM_ORANGE;
        }

        private void pb_Ports_MouseLeave(object sender, EventArgs e)
        {
            pb_Ports.Image = Resources.QM_RASP;
        }

        /// <summary>
        /// The help text appears only when no port was found. The text differs between the
        /// Bluetooth and RF interfaces.
        /// </summary>
        private void pb_Ports_Click(object sender, EventArgs e)
        {
            string title = null;
            string extra="";

            if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE)
            {
                title = LocRM.GetString("COMWIN_InfoTitleBT");
                extra = LocRM.GetString("COMWIN_InfoBT");
            }
            else
            {
                title = LocRM.GetString("COMWIN_InfoTitleRF");
                extra = LocRM.GetString("COMWIN_InfoRF");
            }

            if (cb_ComList.Items.Count == 0)
            {
                string content = string.Format(LocRM.GetString("COMWIN_InfoText"), extra);
                MessageForm.Show(GlobalClass.sProgTitle, title, content);
            }
        }

        /// <summary>
        /// Turns a status, or a hand's reading, into a signal image index and draws it. For RF it
        /// returns before drawing.
        /// </summary>
        private void vDrawSignalStrength(BionicHand Hand, int status)
        {
            int rssi;
            int iState = 0;

            if (Hand != null)
                rssi = Hand.RSSI;
            else
                rssi = 0;
                    
            if (status == DISABLED)
            {
                rssi = 0;
            }
            else if (status == ENABLED)
            {
                rssi = 1;
            }

            if (Coms.Instance.WirelessInterface == Coms.WI_RF_DONGLE)
            {
                return;
            }

            // A reading of 0 or 1 takes the DISABLED or ENABLED image. Larger readings take the
            // hand's bars only while a hand is selected, and otherwise image 0.
            switch (rssi)
            {
                case 0: iState = 0; lbl_DevAddr.Visible = false; break;
                case 1: iState = 6; lbl_DevAddr.Visible = false; break;
                default:
                    if (selectedDeviceIdx != -1)
                    {
                        // Readings are used as positive magnitudes. For example, 65 falls in the
                        // 60–69 band, giving image 4 and the label "-65 dbm". Over 89 or under 20
                        // gives image 1.
                        if (rssi > 89) iState = 1;
                        else if (rssi > 79) iState = 2;
                        else if (rssi > 69) iState = 3;
                        else if (rssi > 59) iState = 4;
                        else if (rssi > 49) iState = 5;
                        else if (rssi > 19) iState = 6;
                        else iState = 1;

                        // In this branch Hand is not null, because a null hand gives a reading of
                        // 0. Readings of 70 and above are coloured red.
                        if (Hand.RSSI >= 70)
                            lbl_RSSI.ForeColor = Color.Red;
                        else
                            lbl_RSSI.ForeColor = Color.Blue;

                        try
                        {
                            lbl_DevAddr.Text = string.Format("[{0}]", Hand.AddressString());
                            lbl_RSSI.Text = string.Format("-{0} dbm", rssi.ToString());
                            lbl_DevAddr.Visible = true;
                            lbl_RSSI.Visible = true;
                        }
                        catch
                        {
                            lbl_DevAddr.Text = null;
                            lbl_DevAddr.Visible = false;
                        }
                    }
                    break;
            }

            // The image is drawn scaled into the top-left of a full-size bitmap, which is copied
            // onto pan_Signal at the centring offset.
            try
            {
                gfx_Signal?.Dispose();
                bmp_Signal?.Dispose();
                bmp_Signal = new Bitmap(this.imlst_Signal.Images[0].Size.Width, this.imlst_Signal.Images[0].Size.Height);
                gfx_Signal = Graphics.FromImage(bmp_Signal);
                gfx_Signal.Clear(Color.White); //Erase the old image first.
                gfx_Signal.DrawImage(imlst_Signal.Images[iState], dest_SSImages, src_SSImages, GraphicsUnit.Pixel);
                using (Graphics g = pan_Signal.CreateGraphics()) g.DrawImage(bmp_Signal, iDestX, iDestY);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Animates the height in 5-pixel steps with a 3 ms pause, keeping the window centred on
        /// its starting position and clamped to the primary screen. For example, with a starting
        /// top of 300 and growth of 40, the top moves to 280.
        /// </summary>
        private void FormSize(int option)
        {
            int iStepDelay = 3;
            int iValue = 0;
            int FH, TFH; //Form Height
            int y;
            int px = Location.Y;
            TFH = Size.Height;
            if (option == FS_SHRINK)
            {
                for (int i = (this.Height); i > Form_Height_Start; i -= 5)
                {
                    Size = new Size(this.Width, i);
                    // FH is the change in height from the start, and half of it is taken off the
                    // top so the form grows equally up and down.
                    FH = (Size.Height - TFH); //calculate the difference of the current height with temporally assigned Form Height
                    y = (px - (FH / 2));
                    if (y < 0)
                        y = 0;
                    else if (y > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - Size.Height)
                        y = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - Size.Height;

                    Location = new System.Drawing.Point(Location.X, y);
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(iStepDelay);
                }
                // The loop stops above the target, so the exact starting height is set afterwards.
                Size = new Size(this.Width, Form_Height_Start);

                gb_Ports.Visible = false;
                gb_BtDevices.Visible = true;
            }
            else
            {//grow
                // Controls are made visible before growing, so they show up during the animation.
                gb_Ports.Visible = true;
                if (Coms.Instance.WirelessInterface == Coms.WI_RF_DONGLE)
                {
                    iValue = Form_Height_Midway;
                    btn_DevScan.Visible = false;
                    lbl_RFMessage.Visible = true;
                    lb_DevList.Visible = false;
                    gb_BtDevices.Visible = false;
					if (cb_ComList.Items.Count > 0)
                    {
                        btn_Connect.Enabled = true;
                    }
               }
               else
               {
                    iValue = Form_Height_End;
                    btn_Connect.Enabled = false;
                    lbl_RFMessage.Visible = false;
                    lb_DevList.Visible = true;
                }

                for (int i = (this.Height); i < iValue; i += 5)
                {
                    Size = new Size(this.Width, i);
                    FH = (Size.Height - TFH);
                    y = (px - (FH / 2));
                    if (y < 0)
                        y = 0;
                    else if (y > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - Size.Height)
                        y = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - Size.Height;

                    Location = new System.Drawing.Point(Location.X, y);
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(iStepDelay);
                }

            }
        }

        #region TIMERS
        /// <summary>
        /// Steps the activity icon up to the last image and back down to 1. With five images the
        /// order is 1,2,3,4,4,3,2,1,2, and so on. The icon is drawn here only on the tick that
        /// first reveals pan_RSSI.
        /// </summary>
        private void tmr_DevScan_Tick(object sender, EventArgs e)
        {
            if (bImageUp)
            {
                iIconImage++;
                if (iIconImage >= imlst_Activity.Images.Count)
                {
                    iIconImage = imlst_Activity.Images.Count - 1;

                    bImageUp = false;
                }
            }
            else
            {
                iIconImage--;
                if (iIconImage <= 1)
                {
                    iIconImage = 1;
                    bImageUp = true;
                }
            }

            if ((pan_RSSI.Visible == false) && (lb_DevList.SelectedIndex != -1))
            {
                pan_RSSI.Visible = true;
                vDrawAcivityIcons(iIconImage);
            }
        }

        /// <summary>
        /// Each 50 ms tick adds 3 to the progress bar. It goes 0, 3, …, 96, 99, then jumps to 100.
        /// After every 40 ticks the next tick checks whether the hand has connected.
        /// </summary>
        private void tmr_Connect_Tick(object sender, EventArgs e)
        {
            if (tsl_ProgBar.Value < 98)
            {
                tsl_ProgBar.Value += 3;
            }
            else
            {
                tsl_ProgBar.Value = 100;
            }

            tsl_Prcnt.Text = String.Format("{0}%", tsl_ProgBar.Value);

            // The counter is checked before it increments. Values 0 to 39 pass, and the check runs
            // on the 41st tick, about 2.05 s after the timer starts.
            if (iTmr_ConnectCnt++ < 40) // 50 ms per tick - 2 seconds
            {
            }
            else
            {
                iTmr_ConnectCnt = 0;
                if (Coms.Instance.WirelessInterface == Coms.WI_RF_DONGLE)
                {
                    // An RF hand that has not connected by the check is dropped and its port is
                    // closed. The disconnected state lets the next click try again.
                    if (!Coms.Instance.boConnectedToHand)
                    {
                        tmr_Connect.Enabled = false;
                        MessageBox.Show(String.Format(LocRM.GetString("COMWIN_RFConnectLost"), Coms.Instance.CurPortName), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        vLargeDisconnect();
                        Coms.Instance.Close();
                        BT_STATE = BTSM_DISCONNECTED;
                    }
                }
                else
                {
                    if (!Coms.Instance.boConnectedToHand)
                    {
                        // Bluetooth retries the connection up to four times, each followed by
                        // another 2-second wait. When a check finds the counter above 3, it resets
                        // the counter and disconnects.
                        if (iConRetry > 3)
                        {
                            iConRetry = 0;
                            vBTDisconnect();
                        }
                        else
                        {
                            iConRetry++;
                            vBTConnecting();
                            // Returning keeps the timer running for the retry, which vBTConnecting
                            // also re-enables.
                            return;
                        }
                    }
                    else
                    {
                        // stop the timer
                    }
                }
                // Reached after a connection succeeds or an attempt is abandoned.
                tmr_Connect.Enabled = false;
            }
        }

        /// <summary>
        /// Every 600 ms it rebuilds the device list from HandConnections. A hand is listed if it
        /// has been heard for at least 1 s and was last heard under 2 s ago. A hand silent for 2 s
        /// is dropped. The selection is restored by name, and Connect is enabled only if the
        /// selected hand was found again.
        /// </summary>
        private void tmr_Adv_Tick(object sender, EventArgs e)
        {
            long Time;
            int i;
            int iIndex = -1;
            bool bFound = false;
            bool bClear = false;

            try
            {
                // The same lock as the advert handler, so adverts wait while the list is read and
                // changed.
                lock (Coms.Instance.HandConnections)
                foreach (BionicHand h in Coms.Instance.HandConnections)
                {
                    iIndex++;

                    // A hand last heard 15,000,000 ticks ago has Inactive = 1, so it is still
                    // listed if Active is at least 1.
                    Time = DateTime.Now.Ticks - h.LastSeen;
                    h.Inactive = Time / TimeSpan.TicksPerSecond;
                    if (h.Inactive < 0)
                        h.Inactive = 0;

                    if ((h.Active >= 1) && (h.Inactive < 2))
                    {
                        string sListItem = string.Format("{0} [{1}]", h.DeviceName, h.AddressString());

                        if (sListItem == sSelectedDevName)
                        vDrawSignalStrength(h, RSSI);

                        // The list is cleared only when the first live hand is found. With no live
                        // hands, the old lines stay.
                        if (bClear == false)
                        {
                            if(Coms.Instance.HandConnections.Count>0)
                                lb_DevList.Items.Clear();
                            bClear = true;
                        }
                        lb_DevList.Items.Add(sListItem);
                        lb_DevList.Enabled = true;

                        if (sListItem == sSelectedDevName)
                        {
                            bFound = false;
                            for (i = 0; i < lb_DevList.Items.Count; i++)
                            {
                                // SetSelected raises the list's SelectedIndexChanged, which sets
                                // selectedDeviceIdx by address. The two assignments below then set
                                // it again to this hand's position.
                                if (lb_DevList.Items[i].ToString().Contains(this.sSelectedDevName))
                                {
                                    // Both indexes are positions in HandConnections, which can
                                    // differ from the list-box index when a hand is not listed.
                                    lb_DevList.SetSelected(i, true);
                                    selectedDeviceIdx = iIndex;
                                    Coms.Instance.DevID = iIndex;
                                    bFound = true;
                                    break;
                                }
                            }
                        }
                    }
                    else if (h.Inactive >= 2)
                    {
                        // Removing from the list that foreach is walking makes the enumerator
                        // throw on its next step, so the loop breaks at once. Any later stale
                        // hands wait for the next tick.
                        Coms.Instance.HandConnections.Remove(h);
                        for (i = 0; i < lb_DevList.Items.Count; i++)
                        {
                            if (lb_DevList.Items[i].ToString().Contains(h.sAddress))
                            {
                                lb_DevList.Items.RemoveAt(i);
                                break;
                            }
                        }
                        break;
                    }
                }
                // Connect is disabled and the RSSI panel hidden whenever the selected hand was not
                // listed on this tick, including when nothing is selected.
                if (bFound)
                {
                    btn_Connect.Enabled = true;
                }
                else
                {
                    btn_Connect.Enabled = false;
                    pan_RSSI.Visible = false;
                }
            }
            catch
            {
            }
        }

        #endregion

    }
}
