/*
 * Shows a live diagnostics window for the shared Coms singleton. A 500 ms timer reads port,
 * interface, error-counter, keep-alive and Bluetooth scan or connection state from Coms and writes
 * it into labels. Diag_Load measures two target form heights, resets the Bluetooth labels and
 * subscribes to the hand-disconnect event, which FormClosing unsubscribes again. When the wireless
 * interface changes, the tick animates the form taller to show the Bluetooth group or shorter to
 * cut it off. Each tick stops the timer while it works and restarts it at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace synoRix
{
	public class Diag : Form
	{
		/// <summary>
		/// Options for vGrowShrinkForm; any value other than SHRINK makes it grow.
		/// </summary>
		const int GROW =1;
		const int SHRINK = 2;
		private System.ComponentModel.IContainer components;
		private GroupBox gb_Ports;
		private GroupBox gb_Bluetooth;
		private System.Windows.Forms.Timer tmr_Main;
		private Label lbl_ComStatus;
		private Label lbl_USBName;
		private Label lbl_USBNameLbl;
		private Label lbl_ComStatusLbl;
		private Label lbl_ComName;
		private Label lbl_ComNameLbl;
		private Label lbl_NumPorts;
		private Label lbl_Ports;
		private Label lbl_BTScanning;
		private Label lbl_BTScanningLbl;
		private Label lbl_BTAddr;
		private Label lbl_BTAddrLbl;
		private Label lbl_Bebionic;
		private Label lbl_BebionicLbl;
		private Label lbl_Devices;
		private Label lbl_DevicesLbl;
		private TabControl tab_BTComs;
		private TabPage tab_Scanning;
		private TabPage tab_Connected;
		private Label lbl_DevIDLbl;
		private Label lbl_DevID;
		private GroupBox gb_BebionicStatus;
		private Label lbl_ScanDevName;
		private Label lbl_ScanDevNameLbl;
		private Label lbl_ScanAddr;
		private Label lbl_ScanAddrLbl;
		private Label lbl_ElecStatus;
		private Label lbl_ElecStatusLbl;
		private Label lbl_EcepLbl;
		private Label lbl_Ecep;
		private Label lbl_CRC_ErrorsLbl;
		private Label lbl_CRC_Errors;
		private Label lbl_Interface;
		private Label lbl_InterfaceLbl;
		private Label lbl_KeepAliveLbl;
		private Label lbl_KeepAlive;

		int Form_Height_Start, Form_Height_Midway, Form_Height_End;
		/// <summary>
		/// Interface value seen on the previous tick; comparing against it makes the form resize
		/// only when the interface changes.
		/// </summary>
		private int prev_interface;
		public Diag()
		{
			InitializeComponent();
		}

		private void Diag_Load(object sender, EventArgs e)
		{
			this.Location = new Point(0, 0);
			tmr_Main.Enabled = true;
			lbl_NumPorts.Text = "0";
			lbl_ComName.Text = "N/A";
			lbl_USBName.Text = "N/A";
			lbl_ComStatus.Text = "CLOSED";

			// Frame height (title bar and borders). Control positions are client coordinates but
			// Size.Height includes the frame. With the designer layout and a 39-pixel frame,
			// Midway is 144+100+39+5 = 288 and End is 249+140+39+5 = 433.
			int Offset = (this.Height - this.ClientSize.Height);

			Form_Height_Start = this.Size.Height;

			// Midway ends just below the status group, so the Bluetooth group under it is cut off.
			Form_Height_Midway = gb_BebionicStatus.Location.Y + gb_BebionicStatus.Size.Height + Offset + 5;
			Form_Height_End = gb_Bluetooth.Location.Y + gb_Bluetooth.Size.Height + Offset + 5;

			// Resets the labels before the first tick; the handler ignores both of its arguments,
			// so null is accepted.
			Hand_DisconnectedEventHandler(this, null);
			Coms.Instance.HandDisconnectedEvent += new Coms.HandDisconnectedEventHandler(Hand_DisconnectedEventHandler);

			// 0 is no interface, so the first tick names the current one and sizes the form for it.
			prev_interface = 0;
		}


		private void Diag_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Delegate removal matches on target and method, so this new instance removes the one
			// added in Diag_Load. Without it, Coms would keep calling BeginInvoke on a closed
			// form.
			Coms.Instance.HandDisconnectedEvent -= new Coms.HandDisconnectedEventHandler(Hand_DisconnectedEventHandler);
		}

		private void Hand_DisconnectedEventHandler(object sender, Coms.HandDisconnectedEventArgs e)
		{
			// The event may be raised off the UI thread, so the resets are queued to the form's
			// thread and run after the raiser returns.
			this.BeginInvoke(new System.Action(() =>
			{
				lbl_BTScanning.Text = "DISCONNECTED";
				lbl_Bebionic.Text = "N/A";
				lbl_BTAddr.Text = "N/A";
				lbl_Devices.Text = "0 Available";
				lbl_DevID.Text = "N/A";
				lbl_ScanDevName.Text = "N/A";
				lbl_ScanAddr.Text = "N/A";
				lbl_Bebionic.Text = "N/A";
				lbl_BTAddr.Text = "N/A";
				lbl_ElecStatus.Text = "N/A";
			}
			));
		}

		private void btn_Close_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void tmr_Main_Tick(object sender, EventArgs e)
		{
			// Stopping the timer keeps the tick from re-entering while vGrowShrinkForm pumps
			// messages with DoEvents.
			tmr_Main.Enabled = false;

			if (Coms.Instance.bIsComportOpen())
			{
				lbl_ComName.Text = Coms.Instance.CurPortName;
				lbl_ComStatus.Text = "COMPORT OPEN";

				// An open port on any other interface leaves the dongle name label as it was.
				if (Coms.Instance.WirelessInterface== Coms.WI_BT_DONGLE)
				{
					lbl_USBName.Text = GlobalClass.sBluetooth_Name;
				}
				else if (Coms.Instance.WirelessInterface == Coms.WI_RF_DONGLE)
				{
					lbl_USBName.Text = "USB Serial Port";
				}
			}
			else
			{
				lbl_ComName.Text = "N/A";
				lbl_USBName.Text = "N/A";
				lbl_ComStatus.Text = "COMPORT CLOSED";
			}

			// Any interface other than the Bluetooth dongle is labelled as the RF dongle and
			// shrinks the form.
			if (Coms.Instance.WirelessInterface != prev_interface)
			{
				if (Coms.Instance.WirelessInterface== Coms.WI_BT_DONGLE)
				{
					lbl_Interface.Text = "Bluetooth Dongle";
					vGrowShrinkForm(GROW);
				}
				else
				{
					lbl_Interface.Text = "RF Dongle";
					vGrowShrinkForm(SHRINK);
					
				}
			}
			prev_interface = Coms.Instance.WirelessInterface;
			lbl_Devices.Text = string.Format("{0} Available", Coms.Instance.HandConnections.Count.ToString());
			lbl_Ecep.Text = string.Format("{0} Exceptions", GlobalClass.ParseExcepCnt.ToString());
			lbl_CRC_Errors.Text = GlobalClass.CRCErrorCnt.ToString();
			lbl_KeepAlive.Text = string.Format("{0} Packets", Coms.Instance.iKeepAlive.ToString());
			int i, Num_Ports = 0;
			// Only ports whose status is OK are counted.
			for (i = 0; i < Coms.Instance.COMPORTS.Count; i++)
			{
				if (Coms.Instance.COMPORTS[i].PortStatus == (int)ComProperties.ePortStatus.OK)
				{
					++Num_Ports;
				}
			}
			lbl_NumPorts.Text = Num_Ports.ToString();

			if (Coms.Instance.boConnectedToHand)
			{
				lbl_BTScanning.Text = "CONNECTED";
			}
			else
			{
				lbl_BTScanning.Text = "DISCONNECTED";
			}

			// When the hand is connected and no scan is running, the Connected tab is shown. A
			// connected hand during a scan falls to the next branch only on the Bluetooth dongle,
			// where neither sub-branch matches, so the status keeps "CONNECTED".
			if (!Coms.Instance.boScanning && Coms.Instance.boConnectedToHand)
			{
				tab_BTComs.SelectTab("tab_Connected");

				// Animation streaming is checked first and wins if both flags are set.
				if (Coms.Instance.boAnimationDataIsStreaming)
				{
					lbl_ElecStatus.Text = "Animation - Data Streaming";
				}
				else if (Coms.Instance.boElectrodeDataIsStreaming)
				{
					lbl_ElecStatus.Text = "Electrodes - Data Streaming";
				}
				else
				{
					lbl_ElecStatus.Text = "No data currently streaming";
				}

				bool boFound = false;
				// Holds the list's monitor while enumerating; only the first hand with Connected
				// set is shown.
				lock (Coms.Instance.HandConnections)
				foreach (BionicHand h in Coms.Instance.HandConnections)
				{
					if (h.Connected == true)
					{
						lbl_Bebionic.Text = h.DeviceName;
						lbl_BTAddr.Text = h.AddressString();
						boFound = true;
						break;
					}
				}

				if (!boFound)
				{
					lbl_Bebionic.Text = "N/A";
					lbl_BTAddr.Text = "N/A";
				}
			}
			else if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE)
			{
				if (!Coms.Instance.boScanning && !Coms.Instance.boConnectedToHand)
				{
					lbl_BTScanning.Text = "IDLE";
					tab_BTComs.SelectTab("tab_Scanning");
				}
				else if (Coms.Instance.boScanning && !Coms.Instance.boConnectedToHand)
				{
					lbl_BTScanning.Text = "SCANNING";
					tab_BTComs.SelectTab("tab_Scanning");

				}
				// A DevID of -1 means no selected device. If DevID is out of range, the ID is
				// still shown but the name and address keep their previous text.
				if (Coms.Instance.DevID != -1 && Coms.Instance.HandConnections.Count > 0)
				{
					lbl_DevID.Text = Coms.Instance.DevID.ToString();
					if (Coms.Instance.DevID < Coms.Instance.HandConnections.Count)
					{
						lbl_ScanDevName.Text = Coms.Instance.HandConnections[Coms.Instance.DevID].DeviceName;
						lbl_ScanAddr.Text = Coms.Instance.HandConnections[Coms.Instance.DevID].AddressString();
					}
				}
				else
				{
					lbl_DevID.Text = "N/A";
					lbl_ScanDevName.Text = "N/A";
					lbl_ScanAddr.Text = "N/A";
				}
			}
			tmr_Main.Enabled = true;
		}

		private void vGrowShrinkForm(int option)
		{
			// Moves 5 pixels per step with a 4 ms sleep. Shrinking from 433 to 288 sets 433, 428,
			// … 293 (29 steps), then snaps to 288. DoEvents repaints the form between steps.
			int iStepDelay = 4;
			if (option == SHRINK)
			{
				lbl_EcepLbl.Text = "Parse Errors:";
				for (int i = this.Height; i > Form_Height_Midway; i -= 5)
				{
					this.Size = new Size(Width, i);
					Application.DoEvents();
					Thread.Sleep(iStepDelay);
				}
				// The 5-pixel steps rarely land on the target, so the final size is set exactly.
				this.Size = new Size(Width, Form_Height_Midway);
			}
			else
			{
				lbl_EcepLbl.Text = "Parse Errors:";
				for (int i = this.Height; i < Form_Height_End; i += 5)
				{
					this.Size = new Size(Width, i);
					Application.DoEvents();
					Thread.Sleep(iStepDelay);
				}
				this.Size = new Size(Width, Form_Height_End);
			}
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns tmr_Main, so disposing it also disposes the timer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Diag));
            this.gb_Ports = new System.Windows.Forms.GroupBox();
            this.lbl_Interface = new System.Windows.Forms.Label();
            this.lbl_InterfaceLbl = new System.Windows.Forms.Label();
            this.lbl_ComStatus = new System.Windows.Forms.Label();
            this.lbl_USBName = new System.Windows.Forms.Label();
            this.lbl_USBNameLbl = new System.Windows.Forms.Label();
            this.lbl_ComStatusLbl = new System.Windows.Forms.Label();
            this.lbl_ComName = new System.Windows.Forms.Label();
            this.lbl_ComNameLbl = new System.Windows.Forms.Label();
            this.lbl_NumPorts = new System.Windows.Forms.Label();
            this.lbl_Ports = new System.Windows.Forms.Label();
            this.gb_Bluetooth = new System.Windows.Forms.GroupBox();
            this.tab_BTComs = new System.Windows.Forms.TabControl();
            this.tab_Scanning = new System.Windows.Forms.TabPage();
            this.lbl_ScanAddr = new System.Windows.Forms.Label();
            this.lbl_ScanAddrLbl = new System.Windows.Forms.Label();
            this.lbl_ScanDevName = new System.Windows.Forms.Label();
            this.lbl_ScanDevNameLbl = new System.Windows.Forms.Label();
            this.lbl_DevID = new System.Windows.Forms.Label();
            this.lbl_DevIDLbl = new System.Windows.Forms.Label();
            this.lbl_Devices = new System.Windows.Forms.Label();
            this.lbl_DevicesLbl = new System.Windows.Forms.Label();
            this.tab_Connected = new System.Windows.Forms.TabPage();
            this.lbl_ElecStatus = new System.Windows.Forms.Label();
            this.lbl_ElecStatusLbl = new System.Windows.Forms.Label();
            this.lbl_BTAddr = new System.Windows.Forms.Label();
            this.lbl_BTAddrLbl = new System.Windows.Forms.Label();
            this.lbl_BebionicLbl = new System.Windows.Forms.Label();
            this.lbl_Bebionic = new System.Windows.Forms.Label();
            this.lbl_BTScanning = new System.Windows.Forms.Label();
            this.lbl_BTScanningLbl = new System.Windows.Forms.Label();
            this.tmr_Main = new System.Windows.Forms.Timer(this.components);
            this.gb_BebionicStatus = new System.Windows.Forms.GroupBox();
            this.lbl_KeepAliveLbl = new System.Windows.Forms.Label();
            this.lbl_KeepAlive = new System.Windows.Forms.Label();
            this.lbl_CRC_ErrorsLbl = new System.Windows.Forms.Label();
            this.lbl_CRC_Errors = new System.Windows.Forms.Label();
            this.lbl_EcepLbl = new System.Windows.Forms.Label();
            this.lbl_Ecep = new System.Windows.Forms.Label();
            this.gb_Ports.SuspendLayout();
            this.gb_Bluetooth.SuspendLayout();
            this.tab_BTComs.SuspendLayout();
            this.tab_Scanning.SuspendLayout();
            this.tab_Connected.SuspendLayout();
            this.gb_BebionicStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Ports
            // 
            this.gb_Ports.Controls.Add(this.lbl_Interface);
            this.gb_Ports.Controls.Add(this.lbl_InterfaceLbl);
            this.gb_Ports.Controls.Add(this.lbl_ComStatus);
            this.gb_Ports.Controls.Add(this.lbl_USBName);
            this.gb_Ports.Controls.Add(this.lbl_USBNameLbl);
            this.gb_Ports.Controls.Add(this.lbl_ComStatusLbl);
            this.gb_Ports.Controls.Add(this.lbl_ComName);
            this.gb_Ports.Controls.Add(this.lbl_ComNameLbl);
            this.gb_Ports.Controls.Add(this.lbl_NumPorts);
            this.gb_Ports.Controls.Add(this.lbl_Ports);
            this.gb_Ports.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_Ports.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_Ports.Location = new System.Drawing.Point(9, 10);
            this.gb_Ports.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gb_Ports.Name = "gb_Ports";
            this.gb_Ports.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gb_Ports.Size = new System.Drawing.Size(226, 129);
            this.gb_Ports.TabIndex = 0;
            this.gb_Ports.TabStop = false;
            this.gb_Ports.Text = "Virtual Comports";
            // 
            // lbl_Interface
            // 
            this.lbl_Interface.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Interface.ForeColor = System.Drawing.Color.Black;
            this.lbl_Interface.Location = new System.Drawing.Point(90, 22);
            this.lbl_Interface.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Interface.Name = "lbl_Interface";
            this.lbl_Interface.Size = new System.Drawing.Size(124, 14);
            this.lbl_Interface.TabIndex = 9;
            this.lbl_Interface.Text = "Bluetooth Dongle";
            this.lbl_Interface.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_InterfaceLbl
            // 
            this.lbl_InterfaceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_InterfaceLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_InterfaceLbl.Location = new System.Drawing.Point(3, 22);
            this.lbl_InterfaceLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_InterfaceLbl.Name = "lbl_InterfaceLbl";
            this.lbl_InterfaceLbl.Size = new System.Drawing.Size(78, 14);
            this.lbl_InterfaceLbl.TabIndex = 8;
            this.lbl_InterfaceLbl.Text = "Interface:";
            this.lbl_InterfaceLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ComStatus
            // 
            this.lbl_ComStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ComStatus.ForeColor = System.Drawing.Color.Black;
            this.lbl_ComStatus.Location = new System.Drawing.Point(90, 103);
            this.lbl_ComStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ComStatus.Name = "lbl_ComStatus";
            this.lbl_ComStatus.Size = new System.Drawing.Size(124, 14);
            this.lbl_ComStatus.TabIndex = 7;
            this.lbl_ComStatus.Text = "Connected";
            this.lbl_ComStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_USBName
            // 
            this.lbl_USBName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_USBName.ForeColor = System.Drawing.Color.Black;
            this.lbl_USBName.Location = new System.Drawing.Point(90, 83);
            this.lbl_USBName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_USBName.Name = "lbl_USBName";
            this.lbl_USBName.Size = new System.Drawing.Size(124, 14);
            this.lbl_USBName.TabIndex = 6;
            this.lbl_USBName.Text = "Northwind galnera+";
            this.lbl_USBName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_USBNameLbl
            // 
            this.lbl_USBNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_USBNameLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_USBNameLbl.Location = new System.Drawing.Point(3, 83);
            this.lbl_USBNameLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_USBNameLbl.Name = "lbl_USBNameLbl";
            this.lbl_USBNameLbl.Size = new System.Drawing.Size(78, 14);
            this.lbl_USBNameLbl.TabIndex = 5;
            this.lbl_USBNameLbl.Text = "Dongle Name:";
            this.lbl_USBNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ComStatusLbl
            // 
            this.lbl_ComStatusLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ComStatusLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_ComStatusLbl.Location = new System.Drawing.Point(3, 103);
            this.lbl_ComStatusLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ComStatusLbl.Name = "lbl_ComStatusLbl";
            this.lbl_ComStatusLbl.Size = new System.Drawing.Size(78, 14);
            this.lbl_ComStatusLbl.TabIndex = 4;
            this.lbl_ComStatusLbl.Text = "Status:";
            this.lbl_ComStatusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ComName
            // 
            this.lbl_ComName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ComName.ForeColor = System.Drawing.Color.Black;
            this.lbl_ComName.Location = new System.Drawing.Point(90, 63);
            this.lbl_ComName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ComName.Name = "lbl_ComName";
            this.lbl_ComName.Size = new System.Drawing.Size(124, 14);
            this.lbl_ComName.TabIndex = 3;
            this.lbl_ComName.Text = "COM8";
            this.lbl_ComName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ComNameLbl
            // 
            this.lbl_ComNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ComNameLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_ComNameLbl.Location = new System.Drawing.Point(3, 63);
            this.lbl_ComNameLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ComNameLbl.Name = "lbl_ComNameLbl";
            this.lbl_ComNameLbl.Size = new System.Drawing.Size(78, 14);
            this.lbl_ComNameLbl.TabIndex = 2;
            this.lbl_ComNameLbl.Text = "Comport:";
            this.lbl_ComNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_NumPorts
            // 
            this.lbl_NumPorts.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_NumPorts.ForeColor = System.Drawing.Color.Black;
            this.lbl_NumPorts.Location = new System.Drawing.Point(90, 42);
            this.lbl_NumPorts.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_NumPorts.Name = "lbl_NumPorts";
            this.lbl_NumPorts.Size = new System.Drawing.Size(124, 14);
            this.lbl_NumPorts.TabIndex = 1;
            this.lbl_NumPorts.Text = "0";
            this.lbl_NumPorts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Ports
            // 
            this.lbl_Ports.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ports.ForeColor = System.Drawing.Color.Black;
            this.lbl_Ports.Location = new System.Drawing.Point(3, 42);
            this.lbl_Ports.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Ports.Name = "lbl_Ports";
            this.lbl_Ports.Size = new System.Drawing.Size(78, 14);
            this.lbl_Ports.TabIndex = 0;
            this.lbl_Ports.Text = "Ports:";
            this.lbl_Ports.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gb_Bluetooth
            // 
            this.gb_Bluetooth.Controls.Add(this.tab_BTComs);
            this.gb_Bluetooth.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_Bluetooth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_Bluetooth.Location = new System.Drawing.Point(9, 249);
            this.gb_Bluetooth.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gb_Bluetooth.Name = "gb_Bluetooth";
            this.gb_Bluetooth.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gb_Bluetooth.Size = new System.Drawing.Size(226, 140);
            this.gb_Bluetooth.TabIndex = 1;
            this.gb_Bluetooth.TabStop = false;
            this.gb_Bluetooth.Text = "Bluetooth Communications";
            // 
            // tab_BTComs
            // 
            this.tab_BTComs.Controls.Add(this.tab_Scanning);
            this.tab_BTComs.Controls.Add(this.tab_Connected);
            this.tab_BTComs.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_BTComs.Location = new System.Drawing.Point(4, 17);
            this.tab_BTComs.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tab_BTComs.Name = "tab_BTComs";
            this.tab_BTComs.SelectedIndex = 0;
            this.tab_BTComs.Size = new System.Drawing.Size(218, 118);
            this.tab_BTComs.TabIndex = 3;
            // 
            // tab_Scanning
            // 
            this.tab_Scanning.Controls.Add(this.lbl_ScanAddr);
            this.tab_Scanning.Controls.Add(this.lbl_ScanAddrLbl);
            this.tab_Scanning.Controls.Add(this.lbl_ScanDevName);
            this.tab_Scanning.Controls.Add(this.lbl_ScanDevNameLbl);
            this.tab_Scanning.Controls.Add(this.lbl_DevID);
            this.tab_Scanning.Controls.Add(this.lbl_DevIDLbl);
            this.tab_Scanning.Controls.Add(this.lbl_Devices);
            this.tab_Scanning.Controls.Add(this.lbl_DevicesLbl);
            this.tab_Scanning.Location = new System.Drawing.Point(4, 22);
            this.tab_Scanning.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tab_Scanning.Name = "tab_Scanning";
            this.tab_Scanning.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tab_Scanning.Size = new System.Drawing.Size(210, 92);
            this.tab_Scanning.TabIndex = 0;
            this.tab_Scanning.Text = "Scanning";
            this.tab_Scanning.UseVisualStyleBackColor = true;
            // 
            // lbl_ScanAddr
            // 
            this.lbl_ScanAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanAddr.ForeColor = System.Drawing.Color.Black;
            this.lbl_ScanAddr.Location = new System.Drawing.Point(75, 69);
            this.lbl_ScanAddr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ScanAddr.Name = "lbl_ScanAddr";
            this.lbl_ScanAddr.Size = new System.Drawing.Size(158, 14);
            this.lbl_ScanAddr.TabIndex = 22;
            this.lbl_ScanAddr.Text = "N/A";
            this.lbl_ScanAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ScanAddrLbl
            // 
            this.lbl_ScanAddrLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanAddrLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_ScanAddrLbl.Location = new System.Drawing.Point(8, 69);
            this.lbl_ScanAddrLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ScanAddrLbl.Name = "lbl_ScanAddrLbl";
            this.lbl_ScanAddrLbl.Size = new System.Drawing.Size(60, 14);
            this.lbl_ScanAddrLbl.TabIndex = 21;
            this.lbl_ScanAddrLbl.Text = "Address:";
            this.lbl_ScanAddrLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ScanDevName
            // 
            this.lbl_ScanDevName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanDevName.ForeColor = System.Drawing.Color.Black;
            this.lbl_ScanDevName.Location = new System.Drawing.Point(75, 49);
            this.lbl_ScanDevName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ScanDevName.Name = "lbl_ScanDevName";
            this.lbl_ScanDevName.Size = new System.Drawing.Size(158, 14);
            this.lbl_ScanDevName.TabIndex = 20;
            this.lbl_ScanDevName.Text = "N/A";
            this.lbl_ScanDevName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ScanDevNameLbl
            // 
            this.lbl_ScanDevNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanDevNameLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_ScanDevNameLbl.Location = new System.Drawing.Point(8, 49);
            this.lbl_ScanDevNameLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ScanDevNameLbl.Name = "lbl_ScanDevNameLbl";
            this.lbl_ScanDevNameLbl.Size = new System.Drawing.Size(60, 14);
            this.lbl_ScanDevNameLbl.TabIndex = 19;
            this.lbl_ScanDevNameLbl.Text = "Name:";
            this.lbl_ScanDevNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_DevID
            // 
            this.lbl_DevID.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DevID.ForeColor = System.Drawing.Color.Black;
            this.lbl_DevID.Location = new System.Drawing.Point(75, 28);
            this.lbl_DevID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_DevID.Name = "lbl_DevID";
            this.lbl_DevID.Size = new System.Drawing.Size(158, 14);
            this.lbl_DevID.TabIndex = 18;
            this.lbl_DevID.Text = "N/A";
            this.lbl_DevID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DevIDLbl
            // 
            this.lbl_DevIDLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DevIDLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_DevIDLbl.Location = new System.Drawing.Point(8, 28);
            this.lbl_DevIDLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_DevIDLbl.Name = "lbl_DevIDLbl";
            this.lbl_DevIDLbl.Size = new System.Drawing.Size(60, 14);
            this.lbl_DevIDLbl.TabIndex = 17;
            this.lbl_DevIDLbl.Text = "ID:";
            this.lbl_DevIDLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Devices
            // 
            this.lbl_Devices.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Devices.ForeColor = System.Drawing.Color.Black;
            this.lbl_Devices.Location = new System.Drawing.Point(75, 8);
            this.lbl_Devices.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Devices.Name = "lbl_Devices";
            this.lbl_Devices.Size = new System.Drawing.Size(158, 14);
            this.lbl_Devices.TabIndex = 16;
            this.lbl_Devices.Text = "0 Available";
            this.lbl_Devices.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DevicesLbl
            // 
            this.lbl_DevicesLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DevicesLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_DevicesLbl.Location = new System.Drawing.Point(8, 8);
            this.lbl_DevicesLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_DevicesLbl.Name = "lbl_DevicesLbl";
            this.lbl_DevicesLbl.Size = new System.Drawing.Size(60, 14);
            this.lbl_DevicesLbl.TabIndex = 15;
            this.lbl_DevicesLbl.Text = "Devices:";
            this.lbl_DevicesLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tab_Connected
            // 
            this.tab_Connected.Controls.Add(this.lbl_ElecStatus);
            this.tab_Connected.Controls.Add(this.lbl_ElecStatusLbl);
            this.tab_Connected.Controls.Add(this.lbl_BTAddr);
            this.tab_Connected.Controls.Add(this.lbl_BTAddrLbl);
            this.tab_Connected.Controls.Add(this.lbl_BebionicLbl);
            this.tab_Connected.Controls.Add(this.lbl_Bebionic);
            this.tab_Connected.Location = new System.Drawing.Point(4, 22);
            this.tab_Connected.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tab_Connected.Name = "tab_Connected";
            this.tab_Connected.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tab_Connected.Size = new System.Drawing.Size(210, 92);
            this.tab_Connected.TabIndex = 1;
            this.tab_Connected.Text = "Connected";
            this.tab_Connected.UseVisualStyleBackColor = true;
            // 
            // lbl_ElecStatus
            // 
            this.lbl_ElecStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ElecStatus.ForeColor = System.Drawing.Color.Black;
            this.lbl_ElecStatus.Location = new System.Drawing.Point(75, 49);
            this.lbl_ElecStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ElecStatus.Name = "lbl_ElecStatus";
            this.lbl_ElecStatus.Size = new System.Drawing.Size(132, 14);
            this.lbl_ElecStatus.TabIndex = 16;
            this.lbl_ElecStatus.Text = "None";
            this.lbl_ElecStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ElecStatusLbl
            // 
            this.lbl_ElecStatusLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ElecStatusLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_ElecStatusLbl.Location = new System.Drawing.Point(8, 49);
            this.lbl_ElecStatusLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ElecStatusLbl.Name = "lbl_ElecStatusLbl";
            this.lbl_ElecStatusLbl.Size = new System.Drawing.Size(60, 14);
            this.lbl_ElecStatusLbl.TabIndex = 15;
            this.lbl_ElecStatusLbl.Text = "Electrodes:";
            this.lbl_ElecStatusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BTAddr
            // 
            this.lbl_BTAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BTAddr.ForeColor = System.Drawing.Color.Black;
            this.lbl_BTAddr.Location = new System.Drawing.Point(75, 28);
            this.lbl_BTAddr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_BTAddr.Name = "lbl_BTAddr";
            this.lbl_BTAddr.Size = new System.Drawing.Size(144, 14);
            this.lbl_BTAddr.TabIndex = 14;
            this.lbl_BTAddr.Text = "00:81:7F:34:21:07";
            this.lbl_BTAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_BTAddrLbl
            // 
            this.lbl_BTAddrLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BTAddrLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_BTAddrLbl.Location = new System.Drawing.Point(8, 28);
            this.lbl_BTAddrLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_BTAddrLbl.Name = "lbl_BTAddrLbl";
            this.lbl_BTAddrLbl.Size = new System.Drawing.Size(60, 14);
            this.lbl_BTAddrLbl.TabIndex = 13;
            this.lbl_BTAddrLbl.Text = "Address:";
            this.lbl_BTAddrLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_BebionicLbl
            // 
            this.lbl_BebionicLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BebionicLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_BebionicLbl.Location = new System.Drawing.Point(8, 8);
            this.lbl_BebionicLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_BebionicLbl.Name = "lbl_BebionicLbl";
            this.lbl_BebionicLbl.Size = new System.Drawing.Size(60, 14);
            this.lbl_BebionicLbl.TabIndex = 11;
            this.lbl_BebionicLbl.Text = "Name:";
            this.lbl_BebionicLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Bebionic
            // 
            this.lbl_Bebionic.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Bebionic.ForeColor = System.Drawing.Color.Black;
            this.lbl_Bebionic.Location = new System.Drawing.Point(75, 8);
            this.lbl_Bebionic.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Bebionic.Name = "lbl_Bebionic";
            this.lbl_Bebionic.Size = new System.Drawing.Size(144, 14);
            this.lbl_Bebionic.TabIndex = 12;
            this.lbl_Bebionic.Text = "Small Hand";
            this.lbl_Bebionic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_BTScanning
            // 
            this.lbl_BTScanning.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BTScanning.ForeColor = System.Drawing.Color.Black;
            this.lbl_BTScanning.Location = new System.Drawing.Point(89, 19);
            this.lbl_BTScanning.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_BTScanning.Name = "lbl_BTScanning";
            this.lbl_BTScanning.Size = new System.Drawing.Size(110, 14);
            this.lbl_BTScanning.TabIndex = 8;
            this.lbl_BTScanning.Text = "IDLE";
            this.lbl_BTScanning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_BTScanningLbl
            // 
            this.lbl_BTScanningLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BTScanningLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_BTScanningLbl.Location = new System.Drawing.Point(9, 19);
            this.lbl_BTScanningLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_BTScanningLbl.Name = "lbl_BTScanningLbl";
            this.lbl_BTScanningLbl.Size = new System.Drawing.Size(73, 14);
            this.lbl_BTScanningLbl.TabIndex = 1;
            this.lbl_BTScanningLbl.Text = "Status:";
            this.lbl_BTScanningLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tmr_Main
            // 
            this.tmr_Main.Interval = 500;
            this.tmr_Main.Tick += new System.EventHandler(this.tmr_Main_Tick);
            // 
            // gb_BebionicStatus
            // 
            this.gb_BebionicStatus.Controls.Add(this.lbl_KeepAliveLbl);
            this.gb_BebionicStatus.Controls.Add(this.lbl_KeepAlive);
            this.gb_BebionicStatus.Controls.Add(this.lbl_CRC_ErrorsLbl);
            this.gb_BebionicStatus.Controls.Add(this.lbl_CRC_Errors);
            this.gb_BebionicStatus.Controls.Add(this.lbl_EcepLbl);
            this.gb_BebionicStatus.Controls.Add(this.lbl_Ecep);
            this.gb_BebionicStatus.Controls.Add(this.lbl_BTScanningLbl);
            this.gb_BebionicStatus.Controls.Add(this.lbl_BTScanning);
            this.gb_BebionicStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_BebionicStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_BebionicStatus.Location = new System.Drawing.Point(10, 144);
            this.gb_BebionicStatus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gb_BebionicStatus.Name = "gb_BebionicStatus";
            this.gb_BebionicStatus.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.gb_BebionicStatus.Size = new System.Drawing.Size(226, 100);
            this.gb_BebionicStatus.TabIndex = 3;
            this.gb_BebionicStatus.TabStop = false;
            this.gb_BebionicStatus.Text = "Bebionic Status";
            // 
            // lbl_KeepAliveLbl
            // 
            this.lbl_KeepAliveLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_KeepAliveLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_KeepAliveLbl.Location = new System.Drawing.Point(20, 75);
            this.lbl_KeepAliveLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_KeepAliveLbl.Name = "lbl_KeepAliveLbl";
            this.lbl_KeepAliveLbl.Size = new System.Drawing.Size(60, 14);
            this.lbl_KeepAliveLbl.TabIndex = 20;
            this.lbl_KeepAliveLbl.Text = "Keep Alive:";
            this.lbl_KeepAliveLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_KeepAlive
            // 
            this.lbl_KeepAlive.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_KeepAlive.ForeColor = System.Drawing.Color.Black;
            this.lbl_KeepAlive.Location = new System.Drawing.Point(89, 75);
            this.lbl_KeepAlive.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_KeepAlive.Name = "lbl_KeepAlive";
            this.lbl_KeepAlive.Size = new System.Drawing.Size(110, 14);
            this.lbl_KeepAlive.TabIndex = 19;
            this.lbl_KeepAlive.Text = "0 Packets";
            this.lbl_KeepAlive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_CRC_ErrorsLbl
            // 
            this.lbl_CRC_ErrorsLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CRC_ErrorsLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_CRC_ErrorsLbl.Location = new System.Drawing.Point(7, 37);
            this.lbl_CRC_ErrorsLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_CRC_ErrorsLbl.Name = "lbl_CRC_ErrorsLbl";
            this.lbl_CRC_ErrorsLbl.Size = new System.Drawing.Size(75, 14);
            this.lbl_CRC_ErrorsLbl.TabIndex = 11;
            this.lbl_CRC_ErrorsLbl.Text = "CRC Errors:";
            this.lbl_CRC_ErrorsLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_CRC_Errors
            // 
            this.lbl_CRC_Errors.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CRC_Errors.ForeColor = System.Drawing.Color.Black;
            this.lbl_CRC_Errors.Location = new System.Drawing.Point(89, 37);
            this.lbl_CRC_Errors.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_CRC_Errors.Name = "lbl_CRC_Errors";
            this.lbl_CRC_Errors.Size = new System.Drawing.Size(64, 14);
            this.lbl_CRC_Errors.TabIndex = 12;
            this.lbl_CRC_Errors.Text = "0";
            this.lbl_CRC_Errors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_EcepLbl
            // 
            this.lbl_EcepLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_EcepLbl.ForeColor = System.Drawing.Color.Black;
            this.lbl_EcepLbl.Location = new System.Drawing.Point(7, 56);
            this.lbl_EcepLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_EcepLbl.Name = "lbl_EcepLbl";
            this.lbl_EcepLbl.Size = new System.Drawing.Size(75, 14);
            this.lbl_EcepLbl.TabIndex = 9;
            this.lbl_EcepLbl.Text = "Parse Errors:";
            this.lbl_EcepLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Ecep
            // 
            this.lbl_Ecep.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ecep.ForeColor = System.Drawing.Color.Black;
            this.lbl_Ecep.Location = new System.Drawing.Point(89, 56);
            this.lbl_Ecep.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Ecep.Name = "lbl_Ecep";
            this.lbl_Ecep.Size = new System.Drawing.Size(64, 14);
            this.lbl_Ecep.TabIndex = 10;
            this.lbl_Ecep.Text = "0";
            this.lbl_Ecep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Diag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 395);
            this.Controls.Add(this.gb_BebionicStatus);
            this.Controls.Add(this.gb_Bluetooth);
            this.Controls.Add(this.gb_Ports);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "Diag";
            this.Text = "Diagnostics";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Diag_FormClosing);
            this.Load += new System.EventHandler(this.Diag_Load);
            this.gb_Ports.ResumeLayout(false);
            this.gb_Bluetooth.ResumeLayout(false);
            this.tab_BTComs.ResumeLayout(false);
            this.tab_Scanning.ResumeLayout(false);
            this.tab_Connected.ResumeLayout(false);
            this.gb_BebionicStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
