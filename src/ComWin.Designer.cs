namespace synoRix
{
    partial class ComWin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComWin));
            this.gb_Ports = new System.Windows.Forms.GroupBox();
            this.pb_Ports = new System.Windows.Forms.PictureBox();
            this.cb_ComList = new System.Windows.Forms.ComboBox();
            this.lbl_Port = new System.Windows.Forms.Label();
            this.gb_BtDevices = new System.Windows.Forms.GroupBox();
            this.pan_Activity = new System.Windows.Forms.Panel();
            this.lb_DevList = new System.Windows.Forms.ListBox();
            this.lbl_Devices = new System.Windows.Forms.Label();
            this.lbl_RFMessage = new System.Windows.Forms.Label();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.btn_Connect = new System.Windows.Forms.Button();
            this.btn_DevScan = new System.Windows.Forms.Button();
            this.ComPort = new System.IO.Ports.SerialPort(this.components);
            this.tmr_DevScan = new System.Windows.Forms.Timer(this.components);
            this.lbl_Inactive = new System.Windows.Forms.Label();
            this.imlst_Activity = new System.Windows.Forms.ImageList(this.components);
            this.tmr_Connect = new System.Windows.Forms.Timer(this.components);
            this.lbl_Hand_ID = new System.Windows.Forms.Label();
            this.lbl_AdvCntr = new System.Windows.Forms.Label();
            this.tmr_Adv = new System.Windows.Forms.Timer(this.components);
            this.lbl_RSSI = new System.Windows.Forms.Label();
            this.imlst_Signal = new System.Windows.Forms.ImageList(this.components);
            this.pan_Signal = new System.Windows.Forms.Panel();
            this.lbl_Active = new System.Windows.Forms.Label();
            this.lbl_DevAddr = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gb_Devices = new System.Windows.Forms.GroupBox();
            this.pb_Dongle = new System.Windows.Forms.PictureBox();
            this.rb_BT_Dongle = new System.Windows.Forms.RadioButton();
            this.rb_RF_Dongle = new System.Windows.Forms.RadioButton();
            this.btn_DevSelect = new System.Windows.Forms.Button();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl_ProgBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsl_Prcnt = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_DevRssi = new System.Windows.Forms.Label();
            this.pan_RSSI = new System.Windows.Forms.Panel();
            this.gb_Ports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Ports)).BeginInit();
            this.gb_BtDevices.SuspendLayout();
            this.pan_Signal.SuspendLayout();
            this.gb_Devices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Dongle)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.pan_RSSI.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Ports
            // 
            this.gb_Ports.Controls.Add(this.pb_Ports);
            this.gb_Ports.Controls.Add(this.cb_ComList);
            this.gb_Ports.Controls.Add(this.lbl_Port);
            this.gb_Ports.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_Ports.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_Ports.Location = new System.Drawing.Point(10, 87);
            this.gb_Ports.Margin = new System.Windows.Forms.Padding(2);
            this.gb_Ports.Name = "gb_Ports";
            this.gb_Ports.Padding = new System.Windows.Forms.Padding(2);
            this.gb_Ports.Size = new System.Drawing.Size(320, 61);
            this.gb_Ports.TabIndex = 1;
            this.gb_Ports.TabStop = false;
            this.gb_Ports.Text = "Virtual Comports";
            // 
            // pb_Ports
            // 
            this.pb_Ports.Enabled = false;
            this.pb_Ports.Image = global::synoRix.Properties.Resources.QM_RASP;
            this.pb_Ports.Location = new System.Drawing.Point(282, 23);
            this.pb_Ports.Margin = new System.Windows.Forms.Padding(2);
            this.pb_Ports.Name = "pb_Ports";
            this.pb_Ports.Size = new System.Drawing.Size(26, 28);
            this.pb_Ports.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Ports.TabIndex = 12;
            this.pb_Ports.TabStop = false;
            this.pb_Ports.Visible = false;
            this.pb_Ports.Click += new System.EventHandler(this.pb_Ports_Click);
            this.pb_Ports.MouseLeave += new System.EventHandler(this.pb_Ports_MouseLeave);
            this.pb_Ports.MouseHover += new System.EventHandler(this.pb_Ports_MouseHover);
            // 
            // cb_ComList
            // 
            this.cb_ComList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ComList.Enabled = false;
            this.cb_ComList.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_ComList.FormattingEnabled = true;
            this.cb_ComList.Location = new System.Drawing.Point(56, 29);
            this.cb_ComList.Margin = new System.Windows.Forms.Padding(2);
            this.cb_ComList.Name = "cb_ComList";
            this.cb_ComList.Size = new System.Drawing.Size(253, 21);
            this.cb_ComList.TabIndex = 11;
            this.cb_ComList.SelectedIndexChanged += new System.EventHandler(this.cb_ComList_SelectedIndexChanged);
            // 
            // lbl_Port
            // 
            this.lbl_Port.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Port.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Port.Location = new System.Drawing.Point(4, 32);
            this.lbl_Port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Port.Name = "lbl_Port";
            this.lbl_Port.Size = new System.Drawing.Size(49, 14);
            this.lbl_Port.TabIndex = 2;
            this.lbl_Port.Text = "Ports:";
            this.lbl_Port.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gb_BtDevices
            // 
            this.gb_BtDevices.Controls.Add(this.pan_Activity);
            this.gb_BtDevices.Controls.Add(this.lb_DevList);
            this.gb_BtDevices.Controls.Add(this.lbl_Devices);
            this.gb_BtDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_BtDevices.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_BtDevices.Location = new System.Drawing.Point(10, 151);
            this.gb_BtDevices.Margin = new System.Windows.Forms.Padding(2);
            this.gb_BtDevices.Name = "gb_BtDevices";
            this.gb_BtDevices.Padding = new System.Windows.Forms.Padding(2);
            this.gb_BtDevices.Size = new System.Drawing.Size(320, 99);
            this.gb_BtDevices.TabIndex = 2;
            this.gb_BtDevices.TabStop = false;
            this.gb_BtDevices.Text = "bebionic Devices";
            this.gb_BtDevices.Paint += new System.Windows.Forms.PaintEventHandler(this.gb_BtDevices_Paint);
            // 
            // pan_Activity
            // 
            this.pan_Activity.Location = new System.Drawing.Point(9, 34);
            this.pan_Activity.Margin = new System.Windows.Forms.Padding(2);
            this.pan_Activity.Name = "pan_Activity";
            this.pan_Activity.Size = new System.Drawing.Size(52, 57);
            this.pan_Activity.TabIndex = 14;
            // 
            // lb_DevList
            // 
            this.lb_DevList.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_DevList.FormattingEnabled = true;
            this.lb_DevList.Location = new System.Drawing.Point(71, 20);
            this.lb_DevList.Margin = new System.Windows.Forms.Padding(2);
            this.lb_DevList.Name = "lb_DevList";
            this.lb_DevList.ScrollAlwaysVisible = true;
            this.lb_DevList.Size = new System.Drawing.Size(238, 69);
            this.lb_DevList.TabIndex = 13;
            this.lb_DevList.SelectedIndexChanged += new System.EventHandler(this.lb_DevList_SelectedIndexChanged);
            // 
            // lbl_Devices
            // 
            this.lbl_Devices.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Devices.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Devices.Location = new System.Drawing.Point(4, 18);
            this.lbl_Devices.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Devices.Name = "lbl_Devices";
            this.lbl_Devices.Size = new System.Drawing.Size(62, 14);
            this.lbl_Devices.TabIndex = 12;
            this.lbl_Devices.Text = "Devices:";
            this.lbl_Devices.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_RFMessage
            // 
            this.lbl_RFMessage.AutoSize = true;
            this.lbl_RFMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.lbl_RFMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_RFMessage.Location = new System.Drawing.Point(7, 151);
            this.lbl_RFMessage.MaximumSize = new System.Drawing.Size(330, 0);
            this.lbl_RFMessage.Name = "lbl_RFMessage";
            this.lbl_RFMessage.Size = new System.Drawing.Size(324, 26);
            this.lbl_RFMessage.TabIndex = 15;
            this.lbl_RFMessage.Text = "This is a testtext to check whether the sizechange works correctly. This is a second Line.";
            this.lbl_RFMessage.Visible = false;
            // 
            // btn_Exit
            // 
            this.btn_Exit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Exit.Location = new System.Drawing.Point(334, 15);
            this.btn_Exit.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(114, 31);
            this.btn_Exit.TabIndex = 3;
            this.btn_Exit.Text = "Close";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // btn_Connect
            // 
            this.btn_Connect.Enabled = false;
            this.btn_Connect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Connect.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Connect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Connect.Location = new System.Drawing.Point(334, 92);
            this.btn_Connect.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Connect.Name = "btn_Connect";
            this.btn_Connect.Size = new System.Drawing.Size(114, 31);
            this.btn_Connect.TabIndex = 2;
            this.btn_Connect.Text = "Connect";
            this.btn_Connect.UseVisualStyleBackColor = true;
            this.btn_Connect.Click += new System.EventHandler(this.btn_BT_Connect_Click);
            // 
            // btn_DevScan
            // 
            this.btn_DevScan.Enabled = false;
            this.btn_DevScan.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_DevScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DevScan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DevScan.Location = new System.Drawing.Point(334, 126);
            this.btn_DevScan.Margin = new System.Windows.Forms.Padding(2);
            this.btn_DevScan.Name = "btn_DevScan";
            this.btn_DevScan.Size = new System.Drawing.Size(114, 31);
            this.btn_DevScan.TabIndex = 4;
            this.btn_DevScan.Tag = "1";
            this.btn_DevScan.Text = "Device Scan";
            this.btn_DevScan.UseVisualStyleBackColor = true;
            this.btn_DevScan.Click += new System.EventHandler(this.btn_BT_Scan_Click);
            // 
            // tmr_DevScan
            // 
            this.tmr_DevScan.Interval = 500;
            this.tmr_DevScan.Tick += new System.EventHandler(this.tmr_DevScan_Tick);
            // 
            // lbl_Inactive
            // 
            this.lbl_Inactive.AutoSize = true;
            this.lbl_Inactive.Location = new System.Drawing.Point(332, 250);
            this.lbl_Inactive.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Inactive.Name = "lbl_Inactive";
            this.lbl_Inactive.Size = new System.Drawing.Size(57, 13);
            this.lbl_Inactive.TabIndex = 8;
            this.lbl_Inactive.Text = "Inactive: 0";
            // 
            // imlst_Activity
            // 
            this.imlst_Activity.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlst_Activity.ImageStream")));
            this.imlst_Activity.TransparentColor = System.Drawing.Color.WhiteSmoke;
            this.imlst_Activity.Images.SetKeyName(0, "001.png");
            this.imlst_Activity.Images.SetKeyName(1, "002.png");
            this.imlst_Activity.Images.SetKeyName(2, "003.png");
            this.imlst_Activity.Images.SetKeyName(3, "004.png");
            this.imlst_Activity.Images.SetKeyName(4, "005.png");
            // 
            // tmr_Connect
            // 
            this.tmr_Connect.Interval = 50;
            this.tmr_Connect.Tick += new System.EventHandler(this.tmr_Connect_Tick);
            // 
            // lbl_Hand_ID
            // 
            this.lbl_Hand_ID.AutoSize = true;
            this.lbl_Hand_ID.Location = new System.Drawing.Point(332, 277);
            this.lbl_Hand_ID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Hand_ID.Name = "lbl_Hand_ID";
            this.lbl_Hand_ID.Size = new System.Drawing.Size(59, 13);
            this.lbl_Hand_ID.TabIndex = 8;
            this.lbl_Hand_ID.Text = "Hand ID: 0";
            // 
            // lbl_AdvCntr
            // 
            this.lbl_AdvCntr.AutoSize = true;
            this.lbl_AdvCntr.Location = new System.Drawing.Point(332, 264);
            this.lbl_AdvCntr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_AdvCntr.Name = "lbl_AdvCntr";
            this.lbl_AdvCntr.Size = new System.Drawing.Size(57, 13);
            this.lbl_AdvCntr.TabIndex = 9;
            this.lbl_AdvCntr.Text = "Adv Cnt: 0";
            // 
            // tmr_Adv
            // 
            this.tmr_Adv.Interval = 600;
            this.tmr_Adv.Tick += new System.EventHandler(this.tmr_Adv_Tick);
            // 
            // lbl_RSSI
            // 
            this.lbl_RSSI.AutoSize = true;
            this.lbl_RSSI.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_RSSI.ForeColor = System.Drawing.Color.Blue;
            this.lbl_RSSI.Location = new System.Drawing.Point(3, 8);
            this.lbl_RSSI.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_RSSI.Name = "lbl_RSSI";
            this.lbl_RSSI.Size = new System.Drawing.Size(40, 9);
            this.lbl_RSSI.TabIndex = 12;
            this.lbl_RSSI.Text = "-63 dbm";
            this.lbl_RSSI.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // imlst_Signal
            // 
            this.imlst_Signal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlst_Signal.ImageStream")));
            this.imlst_Signal.TransparentColor = System.Drawing.Color.Transparent;
            this.imlst_Signal.Images.SetKeyName(0, "SS6_0.png");
            this.imlst_Signal.Images.SetKeyName(1, "SS6_1.png");
            this.imlst_Signal.Images.SetKeyName(2, "SS6_2.png");
            this.imlst_Signal.Images.SetKeyName(3, "SS6_3.png");
            this.imlst_Signal.Images.SetKeyName(4, "SS6_4.png");
            this.imlst_Signal.Images.SetKeyName(5, "SS6_5.png");
            this.imlst_Signal.Images.SetKeyName(6, "SS6_6.png");
            // 
            // pan_Signal
            // 
            this.pan_Signal.Controls.Add(this.lbl_RSSI);
            this.pan_Signal.Location = new System.Drawing.Point(0, 20);
            this.pan_Signal.Margin = new System.Windows.Forms.Padding(2);
            this.pan_Signal.Name = "pan_Signal";
            this.pan_Signal.Size = new System.Drawing.Size(94, 45);
            this.pan_Signal.TabIndex = 14;
            // 
            // lbl_Active
            // 
            this.lbl_Active.AutoSize = true;
            this.lbl_Active.Location = new System.Drawing.Point(338, 236);
            this.lbl_Active.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Active.Name = "lbl_Active";
            this.lbl_Active.Size = new System.Drawing.Size(49, 13);
            this.lbl_Active.TabIndex = 7;
            this.lbl_Active.Text = "Active: 0";
            // 
            // lbl_DevAddr
            // 
            this.lbl_DevAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DevAddr.ForeColor = System.Drawing.Color.Blue;
            this.lbl_DevAddr.Location = new System.Drawing.Point(1, 67);
            this.lbl_DevAddr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_DevAddr.Name = "lbl_DevAddr";
            this.lbl_DevAddr.Size = new System.Drawing.Size(92, 14);
            this.lbl_DevAddr.TabIndex = 15;
            this.lbl_DevAddr.Text = "[11:22:33:44:55:66]";
            this.lbl_DevAddr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gb_Devices
            // 
            this.gb_Devices.Controls.Add(this.pb_Dongle);
            this.gb_Devices.Controls.Add(this.rb_BT_Dongle);
            this.gb_Devices.Controls.Add(this.rb_RF_Dongle);
            this.gb_Devices.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_Devices.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_Devices.Location = new System.Drawing.Point(10, 10);
            this.gb_Devices.Margin = new System.Windows.Forms.Padding(2);
            this.gb_Devices.Name = "gb_Devices";
            this.gb_Devices.Padding = new System.Windows.Forms.Padding(2);
            this.gb_Devices.Size = new System.Drawing.Size(320, 73);
            this.gb_Devices.TabIndex = 16;
            this.gb_Devices.TabStop = false;
            this.gb_Devices.Text = "Wireless Interface";
            // 
            // pb_Dongle
            // 
            this.pb_Dongle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_Dongle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Dongle.Image = global::synoRix.Properties.Resources.BT_Dongle;
            this.pb_Dongle.Location = new System.Drawing.Point(196, 12);
            this.pb_Dongle.Margin = new System.Windows.Forms.Padding(2);
            this.pb_Dongle.Name = "pb_Dongle";
            this.pb_Dongle.Size = new System.Drawing.Size(113, 53);
            this.pb_Dongle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_Dongle.TabIndex = 2;
            this.pb_Dongle.TabStop = false;
            // 
            // rb_BT_Dongle
            // 
            this.rb_BT_Dongle.AutoSize = true;
            this.rb_BT_Dongle.Checked = true;
            this.rb_BT_Dongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_BT_Dongle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_BT_Dongle.Location = new System.Drawing.Point(25, 23);
            this.rb_BT_Dongle.Margin = new System.Windows.Forms.Padding(2);
            this.rb_BT_Dongle.Name = "rb_BT_Dongle";
            this.rb_BT_Dongle.Size = new System.Drawing.Size(107, 17);
            this.rb_BT_Dongle.TabIndex = 1;
            this.rb_BT_Dongle.TabStop = true;
            this.rb_BT_Dongle.Text = "Bluetooth Dongle";
            this.rb_BT_Dongle.UseVisualStyleBackColor = true;
            this.rb_BT_Dongle.CheckedChanged += new System.EventHandler(this.rb_BT_Dongle_CheckedChanged);
            // 
            // rb_RF_Dongle
            // 
            this.rb_RF_Dongle.AutoSize = true;
            this.rb_RF_Dongle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_RF_Dongle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_RF_Dongle.Location = new System.Drawing.Point(25, 45);
            this.rb_RF_Dongle.Margin = new System.Windows.Forms.Padding(2);
            this.rb_RF_Dongle.Name = "rb_RF_Dongle";
            this.rb_RF_Dongle.Size = new System.Drawing.Size(118, 17);
            this.rb_RF_Dongle.TabIndex = 0;
            this.rb_RF_Dongle.Text = "RF Dongle (Classic)";
            this.rb_RF_Dongle.UseVisualStyleBackColor = true;
            this.rb_RF_Dongle.CheckedChanged += new System.EventHandler(this.rb_RF_Dongle_CheckedChanged);
            // 
            // btn_DevSelect
            // 
            this.btn_DevSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_DevSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DevSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DevSelect.Location = new System.Drawing.Point(334, 49);
            this.btn_DevSelect.Margin = new System.Windows.Forms.Padding(2);
            this.btn_DevSelect.Name = "btn_DevSelect";
            this.btn_DevSelect.Size = new System.Drawing.Size(114, 31);
            this.btn_DevSelect.TabIndex = 17;
            this.btn_DevSelect.Tag = "0";
            this.btn_DevSelect.Text = "Use Bluetooth";
            this.btn_DevSelect.UseVisualStyleBackColor = true;
            this.btn_DevSelect.Click += new System.EventHandler(this.btn_DevSelect_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(250, 24);
            this.toolStripStatusLabel1.Text = "Status: Bluetooth Interface";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl_Status,
            this.tsl_ProgBar,
            this.tsl_Prcnt});
            this.statusStrip1.Location = new System.Drawing.Point(0, 87);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(457, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsl_Status
            // 
            this.tsl_Status.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsl_Status.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsl_Status.Name = "tsl_Status";
            this.tsl_Status.Size = new System.Drawing.Size(117, 20);
            this.tsl_Status.Text = "Status: Disconnected";
            this.tsl_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsl_ProgBar
            // 
            this.tsl_ProgBar.Name = "tsl_ProgBar";
            this.tsl_ProgBar.Size = new System.Drawing.Size(150, 19);
            this.tsl_ProgBar.Value = 100;
            // 
            // tsl_Prcnt
            // 
            this.tsl_Prcnt.Name = "tsl_Prcnt";
            this.tsl_Prcnt.Size = new System.Drawing.Size(23, 20);
            this.tsl_Prcnt.Text = "0%";
            this.tsl_Prcnt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DevRssi
            // 
            this.lbl_DevRssi.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DevRssi.ForeColor = System.Drawing.Color.Blue;
            this.lbl_DevRssi.Location = new System.Drawing.Point(1, 4);
            this.lbl_DevRssi.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_DevRssi.Name = "lbl_DevRssi";
            this.lbl_DevRssi.Size = new System.Drawing.Size(90, 14);
            this.lbl_DevRssi.TabIndex = 19;
            this.lbl_DevRssi.Text = "Device RSSI";
            this.lbl_DevRssi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pan_RSSI
            // 
            this.pan_RSSI.Controls.Add(this.pan_Signal);
            this.pan_RSSI.Controls.Add(this.lbl_DevRssi);
            this.pan_RSSI.Controls.Add(this.lbl_DevAddr);
            this.pan_RSSI.Location = new System.Drawing.Point(344, 165);
            this.pan_RSSI.Margin = new System.Windows.Forms.Padding(2);
            this.pan_RSSI.Name = "pan_RSSI";
            this.pan_RSSI.Size = new System.Drawing.Size(94, 83);
            this.pan_RSSI.TabIndex = 20;
            this.pan_RSSI.Visible = false;
            // 
            // ComWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(457, 112);
            this.Controls.Add(this.lbl_RFMessage);
            this.Controls.Add(this.pan_RSSI);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btn_DevSelect);
            this.Controls.Add(this.gb_Devices);
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.lbl_AdvCntr);
            this.Controls.Add(this.lbl_Hand_ID);
            this.Controls.Add(this.lbl_Inactive);
            this.Controls.Add(this.gb_BtDevices);
            this.Controls.Add(this.btn_DevScan);
            this.Controls.Add(this.gb_Ports);
            this.Controls.Add(this.btn_Connect);
            this.Controls.Add(this.lbl_Active);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComWin";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wireless Communications";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ComWin_FormClosing);
            this.Load += new System.EventHandler(this.ComWin_Load);
            this.Shown += new System.EventHandler(this.ComWin_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComWin_KeyDown);
            this.gb_Ports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Ports)).EndInit();
            this.gb_BtDevices.ResumeLayout(false);
            this.pan_Signal.ResumeLayout(false);
            this.pan_Signal.PerformLayout();
            this.gb_Devices.ResumeLayout(false);
            this.gb_Devices.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Dongle)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pan_RSSI.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Ports;
        private System.Windows.Forms.GroupBox gb_BtDevices;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Button btn_Connect;
        private System.Windows.Forms.Button btn_DevScan;
        private System.IO.Ports.SerialPort ComPort;
        private System.Windows.Forms.ComboBox cb_ComList;
        private System.Windows.Forms.Label lbl_Port;
        private System.Windows.Forms.Timer tmr_DevScan;
        private System.Windows.Forms.Label lbl_Devices;
        private System.Windows.Forms.ListBox lb_DevList;
        private System.Windows.Forms.Label lbl_Inactive;
        private System.Windows.Forms.ImageList imlst_Activity;
        private System.Windows.Forms.Timer tmr_Connect;
        private System.Windows.Forms.Label lbl_Hand_ID;
        private System.Windows.Forms.Label lbl_AdvCntr;
        private System.Windows.Forms.Timer tmr_Adv;
        private System.Windows.Forms.Label lbl_RSSI;
        private System.Windows.Forms.ImageList imlst_Signal;
        private System.Windows.Forms.Panel pan_Signal;
        private System.Windows.Forms.Label lbl_Active;
        private System.Windows.Forms.Label lbl_DevAddr;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox gb_Devices;
        private System.Windows.Forms.RadioButton rb_BT_Dongle;
        private System.Windows.Forms.RadioButton rb_RF_Dongle;
        private System.Windows.Forms.Button btn_DevSelect;
        private System.Windows.Forms.PictureBox pb_Dongle;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsl_Status;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar tsl_ProgBar;
        private System.Windows.Forms.ToolStripStatusLabel tsl_Prcnt;
        private System.Windows.Forms.Label lbl_DevRssi;
        private System.Windows.Forms.Panel pan_RSSI;
        private System.Windows.Forms.Panel pan_Activity;
        private System.Windows.Forms.PictureBox pb_Ports;
        private System.Windows.Forms.Label lbl_RFMessage;
    }
}
