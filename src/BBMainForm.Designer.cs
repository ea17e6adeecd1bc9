#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace synoRix {
	public partial class BBMainForm : System.Windows.Forms.Form {

		/// <summary>
		/// Designer-built layout; radio groups are exclusive per panel, so each Dft/Alt column
		/// needs its own panel.
		/// </summary>
		private void InitializeComponent()
		{
   this.components = new System.ComponentModel.Container();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(synoRix.BBMainForm));
   this.btn_Save = new System.Windows.Forms.Button();
   this.btn_ReadHand = new System.Windows.Forms.Button();
   this.btn_SendHand = new System.Windows.Forms.Button();
   this.btn_History = new System.Windows.Forms.Button();
   this.btn_RestoreDfts = new System.Windows.Forms.Button();
   this.btn_ElecScreen = new System.Windows.Forms.Button();
   this.pb_MainImage = new System.Windows.Forms.PictureBox();
   this.rb_DualSite = new System.Windows.Forms.RadioButton();
   this.lbl_OppPri_PrecClose = new System.Windows.Forms.Label();
   this.lbl_OppPri_PrecOpen = new System.Windows.Forms.Label();
   this.lbl_OppPri_Trigger = new System.Windows.Forms.Label();
   this.lbl_OppPri_Power = new System.Windows.Forms.Label();
   this.lbl_OppPri_Tripod = new System.Windows.Forms.Label();
   this.lbl_OppPri_Alternate = new System.Windows.Forms.Label();
   this.rb_OppPriAlt_Tripod = new System.Windows.Forms.RadioButton();
   this.rb_OppPriAlt_Power = new System.Windows.Forms.RadioButton();
   this.rb_OppPriAlt_PrecClose = new System.Windows.Forms.RadioButton();
   this.rb_OppPriAlt_Trigger = new System.Windows.Forms.RadioButton();
   this.rb_OppPriAlt_PrecOpen = new System.Windows.Forms.RadioButton();
   this.lbl_OppPri_Default = new System.Windows.Forms.Label();
   this.rb_OppPriDft_Trigger = new System.Windows.Forms.RadioButton();
   this.rb_OppPriDft_PrecClose = new System.Windows.Forms.RadioButton();
   this.rb_OppPriDft_Tripod = new System.Windows.Forms.RadioButton();
   this.rb_OppPriDft_PrecOpen = new System.Windows.Forms.RadioButton();
   this.rb_OppPriDft_Power = new System.Windows.Forms.RadioButton();
   this.rb_SingleSite = new System.Windows.Forms.RadioButton();
   this.rb_Electrode_B = new System.Windows.Forms.RadioButton();
   this.rb_Electrode_A = new System.Windows.Forms.RadioButton();
   this.cb_Modes = new System.Windows.Forms.ComboBox();
   this.lbl_OppSec_PrecClose = new System.Windows.Forms.Label();
   this.lbl_OppSec_Alternate = new System.Windows.Forms.Label();
   this.rb_OppSecAlt_Tripod = new System.Windows.Forms.RadioButton();
   this.rb_OppSecAlt_Power = new System.Windows.Forms.RadioButton();
   this.rb_OppSecAlt_Trigger = new System.Windows.Forms.RadioButton();
   this.rb_OppSecAlt_PrecOpen = new System.Windows.Forms.RadioButton();
   this.rb_OppSecAlt_PrecClose = new System.Windows.Forms.RadioButton();
   this.rb_OppSecDft_Tripod = new System.Windows.Forms.RadioButton();
   this.rb_OppSecDft_Power = new System.Windows.Forms.RadioButton();
   this.rb_OppSecDft_Trigger = new System.Windows.Forms.RadioButton();
   this.rb_OppSecDft_PrecOpen = new System.Windows.Forms.RadioButton();
   this.rb_OppSecDft_PrecClose = new System.Windows.Forms.RadioButton();
   this.lbl_OppSec_Default = new System.Windows.Forms.Label();
   this.lbl_OppSec_PrecOpen = new System.Windows.Forms.Label();
   this.lbl_OppSec_Trigger = new System.Windows.Forms.Label();
   this.lbl_OppSec_Power = new System.Windows.Forms.Label();
   this.lbl_OppSec_Tripod = new System.Windows.Forms.Label();
   this.lbl_OppSecTitle = new System.Windows.Forms.Label();
   this.lbl_NonOppPriTitle = new System.Windows.Forms.Label();
   this.lbl_NonOppPri_Relaxed = new System.Windows.Forms.Label();
   this.lbl_NonOppPri_Column = new System.Windows.Forms.Label();
   this.lbl_NonOppPri_Mouse = new System.Windows.Forms.Label();
   this.lbl_NonOppPri_Finger = new System.Windows.Forms.Label();
   this.lbl_NonOppPri_Key = new System.Windows.Forms.Label();
   this.lbl_NonOppPri_Alternate = new System.Windows.Forms.Label();
   this.rb_NonOppPriAlt_Mouse = new System.Windows.Forms.RadioButton();
   this.rb_NonOppPriAlt_Key = new System.Windows.Forms.RadioButton();
   this.rb_NonOppPriAlt_Relaxed = new System.Windows.Forms.RadioButton();
   this.rb_NonOppPriAlt_Column = new System.Windows.Forms.RadioButton();
   this.rb_NonOppPriAlt_Finger = new System.Windows.Forms.RadioButton();
   this.lbl_NonOppPri_Default = new System.Windows.Forms.Label();
   this.rb_NonOppPriDft_Key = new System.Windows.Forms.RadioButton();
   this.rb_NonOppPriDft_Finger = new System.Windows.Forms.RadioButton();
   this.rb_NonOppPriDft_Mouse = new System.Windows.Forms.RadioButton();
   this.rb_NonOppPriDft_Column = new System.Windows.Forms.RadioButton();
   this.rb_NonOppPriDft_Relaxed = new System.Windows.Forms.RadioButton();
   this.lbl_NonOppSecTitle = new System.Windows.Forms.Label();
   this.lbl_NonOppSec_Relaxed = new System.Windows.Forms.Label();
   this.lbl_NonOppSec_Column = new System.Windows.Forms.Label();
   this.lbl_NonOppSec_Mouse = new System.Windows.Forms.Label();
   this.lbl_NonOppSec_Finger = new System.Windows.Forms.Label();
   this.lbl_NonOppSec_Key = new System.Windows.Forms.Label();
   this.pan_NonOppSecAlt = new System.Windows.Forms.Panel();
   this.rb_NonOppSecAlt_Key = new System.Windows.Forms.RadioButton();
   this.rb_NonOppSecAlt_Relaxed = new System.Windows.Forms.RadioButton();
   this.rb_NonOppSecAlt_Column = new System.Windows.Forms.RadioButton();
   this.rb_NonOppSecAlt_Mouse = new System.Windows.Forms.RadioButton();
   this.rb_NonOppSecAlt_Finger = new System.Windows.Forms.RadioButton();
   this.lbl_NonOppSec_Alternate = new System.Windows.Forms.Label();
   this.pan_NonOppSecDft = new System.Windows.Forms.Panel();
   this.rb_NonOppSecDft_Key = new System.Windows.Forms.RadioButton();
   this.rb_NonOppSecDft_Finger = new System.Windows.Forms.RadioButton();
   this.rb_NonOppSecDft_Mouse = new System.Windows.Forms.RadioButton();
   this.rb_NonOppSecDft_Column = new System.Windows.Forms.RadioButton();
   this.rb_NonOppSecDft_Relaxed = new System.Windows.Forms.RadioButton();
   this.lbl_NonOppSec_Default = new System.Windows.Forms.Label();
   this.cb_Vibrate = new System.Windows.Forms.CheckBox();
   this.cb_Beep = new System.Windows.Forms.CheckBox();
   this.btn_AdvOptions = new System.Windows.Forms.Button();
   this.btn_CoconScreen = new System.Windows.Forms.Button();
   this.btn_BTCom = new System.Windows.Forms.Button();
   this.btn_DevInfo = new System.Windows.Forms.Button();
   this.lbl_ComStatus = new System.Windows.Forms.Label();
   this.gb_OppPri = new System.Windows.Forms.GroupBox();
   this.lbl_OppPriTitle = new System.Windows.Forms.Label();
   this.pan_OppPriAlt = new System.Windows.Forms.Panel();
   this.pan_OppPriDft = new System.Windows.Forms.Panel();
   this.gb_ChangeInd = new System.Windows.Forms.GroupBox();
   this.gb_NonOppPri = new System.Windows.Forms.GroupBox();
   this.pan_NonOppPriAlt = new System.Windows.Forms.Panel();
   this.pan_NonOppPriDft = new System.Windows.Forms.Panel();
   this.gb_ControlOptions = new System.Windows.Forms.GroupBox();
   this.btn_ChangeElectrodes = new System.Windows.Forms.Button();
   this.lbl_Transducer = new System.Windows.Forms.Label();
   this.gb_OppSec = new System.Windows.Forms.GroupBox();
   this.pan_OppSecDft = new System.Windows.Forms.Panel();
   this.pan_OppSecAlt = new System.Windows.Forms.Panel();
   this.gb_RecordInfo = new System.Windows.Forms.GroupBox();
   this.lbl_RecIdData = new System.Windows.Forms.Label();
   this.lbl_RecId = new System.Windows.Forms.Label();
   this.lbl_RecSerialData = new System.Windows.Forms.Label();
   this.lbl_RecSerial = new System.Windows.Forms.Label();
   this.lbl_RecDateData = new System.Windows.Forms.Label();
   this.lbl_RecDescrData = new System.Windows.Forms.Label();
   this.lbl_RecNameData = new System.Windows.Forms.Label();
   this.lbl_RecDate = new System.Windows.Forms.Label();
   this.lbl_RecDescr = new System.Windows.Forms.Label();
   this.lbl_RecName = new System.Windows.Forms.Label();
   this.lbl_Myonik = new System.Windows.Forms.Label();
   this.cb_LanguageBox = new System.Windows.Forms.ComboBox();
   this.gb_NonOppSec = new System.Windows.Forms.GroupBox();
   this.gb_ControlStrategy = new System.Windows.Forms.GroupBox();
   this.gb_Myonik = new System.Windows.Forms.GroupBox();
   this.gb_Modes = new System.Windows.Forms.GroupBox();
   this.lbl_GripChangeTxt = new System.Windows.Forms.Label();
   this.lbl_GripChange = new System.Windows.Forms.Label();
   this.lbl_Mode = new System.Windows.Forms.Label();
   this.gb_OpenCloseStrat = new System.Windows.Forms.GroupBox();
   this.panel2 = new System.Windows.Forms.Panel();
   this.panel3 = new System.Windows.Forms.Panel();
   this.gb_ControlResponse = new System.Windows.Forms.GroupBox();
   this.rb_Threshold = new System.Windows.Forms.RadioButton();
   this.rb_Proportional = new System.Windows.Forms.RadioButton();
   this.pan_Line = new System.Windows.Forms.Panel();
   this.imlst_Flags = new System.Windows.Forms.ImageList(this.components);
   this.lbl_Language = new System.Windows.Forms.Label();
   this.label1 = new System.Windows.Forms.Label();
   this.lbl_Changes = new System.Windows.Forms.Label();
   this.btn_SendhandActive = new System.Windows.Forms.Button();
   ((System.ComponentModel.ISupportInitialize)(this.pb_MainImage)).BeginInit();
   this.pan_NonOppSecAlt.SuspendLayout();
   this.pan_NonOppSecDft.SuspendLayout();
   this.gb_OppPri.SuspendLayout();
   this.pan_OppPriAlt.SuspendLayout();
   this.pan_OppPriDft.SuspendLayout();
   this.gb_ChangeInd.SuspendLayout();
   this.gb_NonOppPri.SuspendLayout();
   this.pan_NonOppPriAlt.SuspendLayout();
   this.pan_NonOppPriDft.SuspendLayout();
   this.gb_ControlOptions.SuspendLayout();
   this.gb_OppSec.SuspendLayout();
   this.pan_OppSecDft.SuspendLayout();
   this.pan_OppSecAlt.SuspendLayout();
   this.gb_RecordInfo.SuspendLayout();
   this.gb_NonOppSec.SuspendLayout();
   this.gb_ControlStrategy.SuspendLayout();
   this.gb_Myonik.SuspendLayout();
   this.gb_Modes.SuspendLayout();
   this.gb_OpenCloseStrat.SuspendLayout();
   this.gb_ControlResponse.SuspendLayout();
   this.SuspendLayout();
			// 
			// btn_Save
			// 
			this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Save.Location = new System.Drawing.Point(422, 21);
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.Size = new System.Drawing.Size(122, 40);
			this.btn_Save.TabIndex = 7;
			this.btn_Save.Text = "Save";
			this.btn_Save.UseVisualStyleBackColor = true;
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// btn_ReadHand
			// 
			this.btn_ReadHand.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_ReadHand.ForeColor = System.Drawing.Color.Coral;
			this.btn_ReadHand.Location = new System.Drawing.Point(815, 21);
			this.btn_ReadHand.Name = "btn_ReadHand";
			this.btn_ReadHand.Size = new System.Drawing.Size(122, 40);
			this.btn_ReadHand.TabIndex = 5;
			this.btn_ReadHand.Text = "Read Hand";
			this.btn_ReadHand.UseVisualStyleBackColor = true;
			this.btn_ReadHand.Click += new System.EventHandler(this.btn_ReadHand_Click);
			// 
			// btn_SendHand
			// 
			this.btn_SendHand.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_SendHand.Enabled = false;
			this.btn_SendHand.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_SendHand.ForeColor = System.Drawing.Color.Black;
			this.btn_SendHand.Location = new System.Drawing.Point(687, 21);
			this.btn_SendHand.Name = "btn_SendHand";
			this.btn_SendHand.Size = new System.Drawing.Size(122, 40);
			this.btn_SendHand.TabIndex = 4;
			this.btn_SendHand.Text = "Send to Hand";
			this.btn_SendHand.UseVisualStyleBackColor = true;
			this.btn_SendHand.Click += new System.EventHandler(this.btn_SendHand_Click);
			// 
			// btn_History
			// 
			this.btn_History.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_History.Location = new System.Drawing.Point(550, 21);
			this.btn_History.Name = "btn_History";
			this.btn_History.Size = new System.Drawing.Size(122, 40);
			this.btn_History.TabIndex = 3;
			this.btn_History.Text = "History";
			this.btn_History.UseVisualStyleBackColor = true;
			this.btn_History.Click += new System.EventHandler(this.btn_History_Click);
			// 
			// btn_RestoreDfts
			// 
			this.btn_RestoreDfts.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_RestoreDfts.Location = new System.Drawing.Point(285, 21);
			this.btn_RestoreDfts.Name = "btn_RestoreDfts";
			this.btn_RestoreDfts.Size = new System.Drawing.Size(122, 40);
			this.btn_RestoreDfts.TabIndex = 1;
			this.btn_RestoreDfts.Text = "Restore Defaults";
			this.btn_RestoreDfts.UseVisualStyleBackColor = true;
			this.btn_RestoreDfts.Click += new System.EventHandler(this.btn_RestoreDfts_Click);
			// 
			// btn_ElecScreen
			// 
			this.btn_ElecScreen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_ElecScreen.Location = new System.Drawing.Point(1077, 91);
			this.btn_ElecScreen.Name = "btn_ElecScreen";
			this.btn_ElecScreen.Size = new System.Drawing.Size(122, 40);
			this.btn_ElecScreen.TabIndex = 64;
			this.btn_ElecScreen.Text = "Electrode Screen";
			this.btn_ElecScreen.UseVisualStyleBackColor = true;
			this.btn_ElecScreen.Click += new System.EventHandler(this.btn_ElecScreen_Click);
			// 
			// pb_MainImage
			// 
			this.pb_MainImage.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pb_MainImage.ErrorImage")));
			this.pb_MainImage.Image = ((System.Drawing.Image)(resources.GetObject("pb_MainImage.Image")));
			this.pb_MainImage.Location = new System.Drawing.Point(10, 10);
			this.pb_MainImage.Name = "pb_MainImage";
			this.pb_MainImage.Size = new System.Drawing.Size(264, 60);
			this.pb_MainImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pb_MainImage.TabIndex = 11;
			this.pb_MainImage.TabStop = false;
			// 
			// rb_DualSite
			// 
			this.rb_DualSite.AutoSize = true;
			this.rb_DualSite.Checked = true;
			this.rb_DualSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rb_DualSite.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rb_DualSite.Location = new System.Drawing.Point(22, 29);
			this.rb_DualSite.Name = "rb_DualSite";
			this.rb_DualSite.Size = new System.Drawing.Size(68, 17);
			this.rb_DualSite.TabIndex = 8;
			this.rb_DualSite.TabStop = true;
			this.rb_DualSite.Text = "Dual Site";
			this.rb_DualSite.UseVisualStyleBackColor = true;
			this.rb_DualSite.CheckedChanged += new System.EventHandler(this.rb_DualSite_CheckedChanged);
			// 
			// lbl_OppPri_PrecClose
			// 
			this.lbl_OppPri_PrecClose.Location = new System.Drawing.Point(104, 120);
			this.lbl_OppPri_PrecClose.Name = "lbl_OppPri_PrecClose";
			this.lbl_OppPri_PrecClose.Size = new System.Drawing.Size(220, 14);
			this.lbl_OppPri_PrecClose.TabIndex = 4;
			this.lbl_OppPri_PrecClose.Text = "Precision Close";
			this.lbl_OppPri_PrecClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_OppPri_PrecOpen
			// 
			this.lbl_OppPri_PrecOpen.Location = new System.Drawing.Point(104, 100);
			this.lbl_OppPri_PrecOpen.Name = "lbl_OppPri_PrecOpen";
			this.lbl_OppPri_PrecOpen.Size = new System.Drawing.Size(220, 14);
			this.lbl_OppPri_PrecOpen.TabIndex = 3;
			this.lbl_OppPri_PrecOpen.Text = "Precision Open";
			this.lbl_OppPri_PrecOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_OppPri_Trigger
			// 
			this.lbl_OppPri_Trigger.Location = new System.Drawing.Point(104, 80);
			this.lbl_OppPri_Trigger.Name = "lbl_OppPri_Trigger";
			this.lbl_OppPri_Trigger.Size = new System.Drawing.Size(220, 14);
			this.lbl_OppPri_Trigger.TabIndex = 2;
			this.lbl_OppPri_Trigger.Text = "Active Index";
			this.lbl_OppPri_Trigger.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_OppPri_Power
			// 
			this.lbl_OppPri_Power.Location = new System.Drawing.Point(104, 60);
			this.lbl_OppPri_Power.Name = "lbl_OppPri_Power";
			this.lbl_OppPri_Power.Size = new System.Drawing.Size(220, 14);
			this.lbl_OppPri_Power.TabIndex = 1;
			this.lbl_OppPri_Power.Text = "Power";
			this.lbl_OppPri_Power.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_OppPri_Tripod
			// 
			this.lbl_OppPri_Tripod.Location = new System.Drawing.Point(104, 40);
			this.lbl_OppPri_Tripod.Name = "lbl_OppPri_Tripod";
			this.lbl_OppPri_Tripod.Size = new System.Drawing.Size(220, 14);
			this.lbl_OppPri_Tripod.TabIndex = 0;
			this.lbl_OppPri_Tripod.Text = "Tripod / Pinch";
			this.lbl_OppPri_Tripod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_OppPri_Alternate
			// 
			this.lbl_OppPri_Alternate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_OppPri_Alternate.ForeColor = System.Drawing.Color.Black;
			this.lbl_OppPri_Alternate.Location = new System.Drawing.Point(332, 11);
			this.lbl_OppPri_Alternate.Name = "lbl_OppPri_Alternate";
			this.lbl_OppPri_Alternate.Size = new System.Drawing.Size(90, 14);
			this.lbl_OppPri_Alternate.TabIndex = 7;
			this.lbl_OppPri_Alternate.Text = "Alternate";
			this.lbl_OppPri_Alternate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// rb_OppPriAlt_Tripod
			// 
			this.rb_OppPriAlt_Tripod.AutoSize = true;
			this.rb_OppPriAlt_Tripod.Location = new System.Drawing.Point(12, 10);
			this.rb_OppPriAlt_Tripod.Name = "rb_OppPriAlt_Tripod";
			this.rb_OppPriAlt_Tripod.Size = new System.Drawing.Size(14, 13);
			this.rb_OppPriAlt_Tripod.TabIndex = 25;
			this.rb_OppPriAlt_Tripod.TabStop = true;
			this.rb_OppPriAlt_Tripod.UseVisualStyleBackColor = true;
			this.rb_OppPriAlt_Tripod.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppPriAlt_Power
			// 
			this.rb_OppPriAlt_Power.AutoSize = true;
			this.rb_OppPriAlt_Power.Checked = true;
			this.rb_OppPriAlt_Power.Location = new System.Drawing.Point(12, 30);
			this.rb_OppPriAlt_Power.Name = "rb_OppPriAlt_Power";
			this.rb_OppPriAlt_Power.Size = new System.Drawing.Size(14, 13);
			this.rb_OppPriAlt_Power.TabIndex = 26;
			this.rb_OppPriAlt_Power.TabStop = true;
			this.rb_OppPriAlt_Power.UseVisualStyleBackColor = true;
			this.rb_OppPriAlt_Power.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppPriAlt_PrecClose
			// 
			this.rb_OppPriAlt_PrecClose.AutoSize = true;
			this.rb_OppPriAlt_PrecClose.Location = new System.Drawing.Point(12, 90);
			this.rb_OppPriAlt_PrecClose.Name = "rb_OppPriAlt_PrecClose";
			this.rb_OppPriAlt_PrecClose.Size = new System.Drawing.Size(14, 13);
			this.rb_OppPriAlt_PrecClose.TabIndex = 29;
			this.rb_OppPriAlt_PrecClose.TabStop = true;
			this.rb_OppPriAlt_PrecClose.UseVisualStyleBackColor = true;
			this.rb_OppPriAlt_PrecClose.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppPriAlt_Trigger
			// 
			this.rb_OppPriAlt_Trigger.AutoSize = true;
			this.rb_OppPriAlt_Trigger.Location = new System.Drawing.Point(12, 50);
			this.rb_OppPriAlt_Trigger.Name = "rb_OppPriAlt_Trigger";
			this.rb_OppPriAlt_Trigger.Size = new System.Drawing.Size(14, 13);
			this.rb_OppPriAlt_Trigger.TabIndex = 27;
			this.rb_OppPriAlt_Trigger.TabStop = true;
			this.rb_OppPriAlt_Trigger.UseVisualStyleBackColor = true;
			this.rb_OppPriAlt_Trigger.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppPriAlt_PrecOpen
			// 
			this.rb_OppPriAlt_PrecOpen.AutoSize = true;
			this.rb_OppPriAlt_PrecOpen.Location = new System.Drawing.Point(12, 70);
			this.rb_OppPriAlt_PrecOpen.Name = "rb_OppPriAlt_PrecOpen";
			this.rb_OppPriAlt_PrecOpen.Size = new System.Drawing.Size(14, 13);
			this.rb_OppPriAlt_PrecOpen.TabIndex = 28;
			this.rb_OppPriAlt_PrecOpen.TabStop = true;
			this.rb_OppPriAlt_PrecOpen.UseVisualStyleBackColor = true;
			this.rb_OppPriAlt_PrecOpen.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// lbl_OppPri_Default
			// 
			this.lbl_OppPri_Default.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_OppPri_Default.ForeColor = System.Drawing.Color.Black;
			this.lbl_OppPri_Default.Location = new System.Drawing.Point(5, 8);
			this.lbl_OppPri_Default.Name = "lbl_OppPri_Default";
			this.lbl_OppPri_Default.Size = new System.Drawing.Size(90, 14);
			this.lbl_OppPri_Default.TabIndex = 6;
			this.lbl_OppPri_Default.Text = "Default";
			this.lbl_OppPri_Default.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// rb_OppPriDft_Trigger
			// 
			this.rb_OppPriDft_Trigger.AutoSize = true;
			this.rb_OppPriDft_Trigger.Location = new System.Drawing.Point(12, 50);
			this.rb_OppPriDft_Trigger.Name = "rb_OppPriDft_Trigger";
			this.rb_OppPriDft_Trigger.Size = new System.Drawing.Size(14, 13);
			this.rb_OppPriDft_Trigger.TabIndex = 22;
			this.rb_OppPriDft_Trigger.TabStop = true;
			this.rb_OppPriDft_Trigger.UseVisualStyleBackColor = true;
			this.rb_OppPriDft_Trigger.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppPriDft_PrecClose
			// 
			this.rb_OppPriDft_PrecClose.AutoSize = true;
			this.rb_OppPriDft_PrecClose.Location = new System.Drawing.Point(12, 90);
			this.rb_OppPriDft_PrecClose.Name = "rb_OppPriDft_PrecClose";
			this.rb_OppPriDft_PrecClose.Size = new System.Drawing.Size(14, 13);
			this.rb_OppPriDft_PrecClose.TabIndex = 24;
			this.rb_OppPriDft_PrecClose.TabStop = true;
			this.rb_OppPriDft_PrecClose.UseVisualStyleBackColor = true;
			this.rb_OppPriDft_PrecClose.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppPriDft_Tripod
			// 
			this.rb_OppPriDft_Tripod.AutoSize = true;
			this.rb_OppPriDft_Tripod.Checked = true;
			this.rb_OppPriDft_Tripod.Location = new System.Drawing.Point(12, 10);
			this.rb_OppPriDft_Tripod.Name = "rb_OppPriDft_Tripod";
			this.rb_OppPriDft_Tripod.Size = new System.Drawing.Size(14, 13);
			this.rb_OppPriDft_Tripod.TabIndex = 20;
			this.rb_OppPriDft_Tripod.TabStop = true;
			this.rb_OppPriDft_Tripod.UseVisualStyleBackColor = true;
			this.rb_OppPriDft_Tripod.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppPriDft_PrecOpen
			// 
			this.rb_OppPriDft_PrecOpen.AutoSize = true;
			this.rb_OppPriDft_PrecOpen.Location = new System.Drawing.Point(12, 70);
			this.rb_OppPriDft_PrecOpen.Name = "rb_OppPriDft_PrecOpen";
			this.rb_OppPriDft_PrecOpen.Size = new System.Drawing.Size(14, 13);
			this.rb_OppPriDft_PrecOpen.TabIndex = 23;
			this.rb_OppPriDft_PrecOpen.TabStop = true;
			this.rb_OppPriDft_PrecOpen.UseVisualStyleBackColor = true;
			this.rb_OppPriDft_PrecOpen.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppPriDft_Power
			// 
			this.rb_OppPriDft_Power.AutoSize = true;
			this.rb_OppPriDft_Power.Location = new System.Drawing.Point(12, 30);
			this.rb_OppPriDft_Power.Name = "rb_OppPriDft_Power";
			this.rb_OppPriDft_Power.Size = new System.Drawing.Size(14, 13);
			this.rb_OppPriDft_Power.TabIndex = 21;
			this.rb_OppPriDft_Power.TabStop = true;
			this.rb_OppPriDft_Power.UseVisualStyleBackColor = true;
			this.rb_OppPriDft_Power.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_SingleSite
			// 
			this.rb_SingleSite.AutoSize = true;
			this.rb_SingleSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rb_SingleSite.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rb_SingleSite.Location = new System.Drawing.Point(22, 62);
			this.rb_SingleSite.Name = "rb_SingleSite";
			this.rb_SingleSite.Size = new System.Drawing.Size(75, 17);
			this.rb_SingleSite.TabIndex = 9;
			this.rb_SingleSite.Text = "Single Site";
			this.rb_SingleSite.UseVisualStyleBackColor = true;
			this.rb_SingleSite.CheckedChanged += new System.EventHandler(this.rb_SingleSite_CheckedChanged);
			// 
			// rb_Electrode_B
			// 
			this.rb_Electrode_B.AutoSize = true;
			this.rb_Electrode_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rb_Electrode_B.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rb_Electrode_B.Location = new System.Drawing.Point(22, 62);
			this.rb_Electrode_B.Name = "rb_Electrode_B";
			this.rb_Electrode_B.Size = new System.Drawing.Size(96, 17);
			this.rb_Electrode_B.TabIndex = 13;
			this.rb_Electrode_B.TabStop = true;
			this.rb_Electrode_B.Text = "Electrode: B, A";
			this.rb_Electrode_B.UseVisualStyleBackColor = true;
			this.rb_Electrode_B.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_Electrode_A
			// 
			this.rb_Electrode_A.AutoSize = true;
			this.rb_Electrode_A.BackColor = System.Drawing.Color.Transparent;
			this.rb_Electrode_A.Checked = true;
			this.rb_Electrode_A.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rb_Electrode_A.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rb_Electrode_A.Location = new System.Drawing.Point(22, 29);
			this.rb_Electrode_A.Name = "rb_Electrode_A";
			this.rb_Electrode_A.Size = new System.Drawing.Size(96, 17);
			this.rb_Electrode_A.TabIndex = 12;
			this.rb_Electrode_A.TabStop = true;
			this.rb_Electrode_A.Text = "Electrode: A, B";
			this.rb_Electrode_A.UseVisualStyleBackColor = false;
			this.rb_Electrode_A.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// cb_Modes
			// 
			this.cb_Modes.BackColor = System.Drawing.SystemColors.Control;
			this.cb_Modes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_Modes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Modes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cb_Modes.FormattingEnabled = true;
			this.cb_Modes.ItemHeight = 15;
			this.cb_Modes.Location = new System.Drawing.Point(67, 26);
			this.cb_Modes.Name = "cb_Modes";
			this.cb_Modes.Size = new System.Drawing.Size(320, 23);
			this.cb_Modes.TabIndex = 10;
			// 
			// lbl_OppSec_PrecClose
			// 
			this.lbl_OppSec_PrecClose.Location = new System.Drawing.Point(106, 118);
			this.lbl_OppSec_PrecClose.Name = "lbl_OppSec_PrecClose";
			this.lbl_OppSec_PrecClose.Size = new System.Drawing.Size(219, 14);
			this.lbl_OppSec_PrecClose.TabIndex = 4;
			this.lbl_OppSec_PrecClose.Text = "Precision Close";
			this.lbl_OppSec_PrecClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_OppSec_Alternate
			// 
			this.lbl_OppSec_Alternate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_OppSec_Alternate.ForeColor = System.Drawing.Color.Black;
			this.lbl_OppSec_Alternate.Location = new System.Drawing.Point(332, 10);
			this.lbl_OppSec_Alternate.Name = "lbl_OppSec_Alternate";
			this.lbl_OppSec_Alternate.Size = new System.Drawing.Size(90, 14);
			this.lbl_OppSec_Alternate.TabIndex = 6;
			this.lbl_OppSec_Alternate.Text = "Alternate";
			this.lbl_OppSec_Alternate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// rb_OppSecAlt_Tripod
			// 
			this.rb_OppSecAlt_Tripod.AutoSize = true;
			this.rb_OppSecAlt_Tripod.Checked = true;
			this.rb_OppSecAlt_Tripod.Location = new System.Drawing.Point(12, 10);
			this.rb_OppSecAlt_Tripod.Name = "rb_OppSecAlt_Tripod";
			this.rb_OppSecAlt_Tripod.Size = new System.Drawing.Size(14, 13);
			this.rb_OppSecAlt_Tripod.TabIndex = 35;
			this.rb_OppSecAlt_Tripod.TabStop = true;
			this.rb_OppSecAlt_Tripod.UseVisualStyleBackColor = true;
			this.rb_OppSecAlt_Tripod.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppSecAlt_Power
			// 
			this.rb_OppSecAlt_Power.AutoSize = true;
			this.rb_OppSecAlt_Power.Location = new System.Drawing.Point(12, 30);
			this.rb_OppSecAlt_Power.Name = "rb_OppSecAlt_Power";
			this.rb_OppSecAlt_Power.Size = new System.Drawing.Size(14, 13);
			this.rb_OppSecAlt_Power.TabIndex = 36;
			this.rb_OppSecAlt_Power.UseVisualStyleBackColor = true;
			this.rb_OppSecAlt_Power.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppSecAlt_Trigger
			// 
			this.rb_OppSecAlt_Trigger.AutoSize = true;
			this.rb_OppSecAlt_Trigger.Location = new System.Drawing.Point(12, 50);
			this.rb_OppSecAlt_Trigger.Name = "rb_OppSecAlt_Trigger";
			this.rb_OppSecAlt_Trigger.Size = new System.Drawing.Size(14, 13);
			this.rb_OppSecAlt_Trigger.TabIndex = 37;
			this.rb_OppSecAlt_Trigger.UseVisualStyleBackColor = true;
			this.rb_OppSecAlt_Trigger.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppSecAlt_PrecOpen
			// 
			this.rb_OppSecAlt_PrecOpen.AutoSize = true;
			this.rb_OppSecAlt_PrecOpen.Location = new System.Drawing.Point(12, 70);
			this.rb_OppSecAlt_PrecOpen.Name = "rb_OppSecAlt_PrecOpen";
			this.rb_OppSecAlt_PrecOpen.Size = new System.Drawing.Size(14, 13);
			this.rb_OppSecAlt_PrecOpen.TabIndex = 38;
			this.rb_OppSecAlt_PrecOpen.UseVisualStyleBackColor = true;
			this.rb_OppSecAlt_PrecOpen.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppSecAlt_PrecClose
			// 
			this.rb_OppSecAlt_PrecClose.AutoSize = true;
			this.rb_OppSecAlt_PrecClose.Location = new System.Drawing.Point(12, 90);
			this.rb_OppSecAlt_PrecClose.Name = "rb_OppSecAlt_PrecClose";
			this.rb_OppSecAlt_PrecClose.Size = new System.Drawing.Size(14, 13);
			this.rb_OppSecAlt_PrecClose.TabIndex = 39;
			this.rb_OppSecAlt_PrecClose.UseVisualStyleBackColor = true;
			this.rb_OppSecAlt_PrecClose.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppSecDft_Tripod
			// 
			this.rb_OppSecDft_Tripod.AutoSize = true;
			this.rb_OppSecDft_Tripod.Location = new System.Drawing.Point(12, 10);
			this.rb_OppSecDft_Tripod.Name = "rb_OppSecDft_Tripod";
			this.rb_OppSecDft_Tripod.Size = new System.Drawing.Size(14, 13);
			this.rb_OppSecDft_Tripod.TabIndex = 30;
			this.rb_OppSecDft_Tripod.UseVisualStyleBackColor = true;
			this.rb_OppSecDft_Tripod.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppSecDft_Power
			// 
			this.rb_OppSecDft_Power.AutoSize = true;
			this.rb_OppSecDft_Power.Location = new System.Drawing.Point(12, 30);
			this.rb_OppSecDft_Power.Name = "rb_OppSecDft_Power";
			this.rb_OppSecDft_Power.Size = new System.Drawing.Size(14, 13);
			this.rb_OppSecDft_Power.TabIndex = 31;
			this.rb_OppSecDft_Power.UseVisualStyleBackColor = true;
			this.rb_OppSecDft_Power.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppSecDft_Trigger
			// 
			this.rb_OppSecDft_Trigger.AutoSize = true;
			this.rb_OppSecDft_Trigger.Checked = true;
			this.rb_OppSecDft_Trigger.Location = new System.Drawing.Point(12, 50);
			this.rb_OppSecDft_Trigger.Name = "rb_OppSecDft_Trigger";
			this.rb_OppSecDft_Trigger.Size = new System.Drawing.Size(14, 13);
			this.rb_OppSecDft_Trigger.TabIndex = 32;
			this.rb_OppSecDft_Trigger.TabStop = true;
			this.rb_OppSecDft_Trigger.UseVisualStyleBackColor = true;
			this.rb_OppSecDft_Trigger.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppSecDft_PrecOpen
			// 
			this.rb_OppSecDft_PrecOpen.AutoSize = true;
			this.rb_OppSecDft_PrecOpen.Location = new System.Drawing.Point(12, 70);
			this.rb_OppSecDft_PrecOpen.Name = "rb_OppSecDft_PrecOpen";
			this.rb_OppSecDft_PrecOpen.Size = new System.Drawing.Size(14, 13);
			this.rb_OppSecDft_PrecOpen.TabIndex = 33;
			this.rb_OppSecDft_PrecOpen.UseVisualStyleBackColor = true;
			this.rb_OppSecDft_PrecOpen.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_OppSecDft_PrecClose
			// 
			this.rb_OppSecDft_PrecClose.AutoSize = true;
			this.rb_OppSecDft_PrecClose.Location = new System.Drawing.Point(12, 90);
			this.rb_OppSecDft_PrecClose.Name = "rb_OppSecDft_PrecClose";
			this.rb_OppSecDft_PrecClose.Size = new System.Drawing.Size(14, 13);
			this.rb_OppSecDft_PrecClose.TabIndex = 34;
			this.rb_OppSecDft_PrecClose.UseVisualStyleBackColor = true;
			this.rb_OppSecDft_PrecClose.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// lbl_OppSec_Default
			// 
			this.lbl_OppSec_Default.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_OppSec_Default.ForeColor = System.Drawing.Color.Black;
			this.lbl_OppSec_Default.Location = new System.Drawing.Point(5, 10);
			this.lbl_OppSec_Default.Name = "lbl_OppSec_Default";
			this.lbl_OppSec_Default.Size = new System.Drawing.Size(90, 13);
			this.lbl_OppSec_Default.TabIndex = 7;
			this.lbl_OppSec_Default.Text = "Default";
			this.lbl_OppSec_Default.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_OppSec_PrecOpen
			// 
			this.lbl_OppSec_PrecOpen.Location = new System.Drawing.Point(106, 98);
			this.lbl_OppSec_PrecOpen.Name = "lbl_OppSec_PrecOpen";
			this.lbl_OppSec_PrecOpen.Size = new System.Drawing.Size(219, 14);
			this.lbl_OppSec_PrecOpen.TabIndex = 3;
			this.lbl_OppSec_PrecOpen.Text = "Precision Open";
			this.lbl_OppSec_PrecOpen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_OppSec_Trigger
			// 
			this.lbl_OppSec_Trigger.Location = new System.Drawing.Point(106, 78);
			this.lbl_OppSec_Trigger.Name = "lbl_OppSec_Trigger";
			this.lbl_OppSec_Trigger.Size = new System.Drawing.Size(219, 14);
			this.lbl_OppSec_Trigger.TabIndex = 2;
			this.lbl_OppSec_Trigger.Text = "Active Index";
			this.lbl_OppSec_Trigger.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_OppSec_Power
			// 
			this.lbl_OppSec_Power.Location = new System.Drawing.Point(106, 58);
			this.lbl_OppSec_Power.Name = "lbl_OppSec_Power";
			this.lbl_OppSec_Power.Size = new System.Drawing.Size(219, 14);
			this.lbl_OppSec_Power.TabIndex = 1;
			this.lbl_OppSec_Power.Text = "Power";
			this.lbl_OppSec_Power.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_OppSec_Tripod
			// 
			this.lbl_OppSec_Tripod.Location = new System.Drawing.Point(106, 38);
			this.lbl_OppSec_Tripod.Name = "lbl_OppSec_Tripod";
			this.lbl_OppSec_Tripod.Size = new System.Drawing.Size(219, 14);
			this.lbl_OppSec_Tripod.TabIndex = 0;
			this.lbl_OppSec_Tripod.Text = "Tripod / Pinch";
			this.lbl_OppSec_Tripod.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_OppSecTitle
			// 
			this.lbl_OppSecTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_OppSecTitle.ForeColor = System.Drawing.Color.Black;
			this.lbl_OppSecTitle.Location = new System.Drawing.Point(102, 8);
			this.lbl_OppSecTitle.Name = "lbl_OppSecTitle";
			this.lbl_OppSecTitle.Size = new System.Drawing.Size(223, 28);
			this.lbl_OppSecTitle.TabIndex = 8;
			this.lbl_OppSecTitle.Text = "Opposed Secondary";
			this.lbl_OppSecTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppPriTitle
			// 
			this.lbl_NonOppPriTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_NonOppPriTitle.ForeColor = System.Drawing.Color.Black;
			this.lbl_NonOppPriTitle.Location = new System.Drawing.Point(103, 9);
			this.lbl_NonOppPriTitle.Name = "lbl_NonOppPriTitle";
			this.lbl_NonOppPriTitle.Size = new System.Drawing.Size(223, 28);
			this.lbl_NonOppPriTitle.TabIndex = 8;
			this.lbl_NonOppPriTitle.Text = "Non-Opposed Primary";
			this.lbl_NonOppPriTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppPri_Relaxed
			// 
			this.lbl_NonOppPri_Relaxed.Location = new System.Drawing.Point(107, 120);
			this.lbl_NonOppPri_Relaxed.Name = "lbl_NonOppPri_Relaxed";
			this.lbl_NonOppPri_Relaxed.Size = new System.Drawing.Size(217, 14);
			this.lbl_NonOppPri_Relaxed.TabIndex = 4;
			this.lbl_NonOppPri_Relaxed.Text = "Relaxed";
			this.lbl_NonOppPri_Relaxed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppPri_Column
			// 
			this.lbl_NonOppPri_Column.Location = new System.Drawing.Point(107, 100);
			this.lbl_NonOppPri_Column.Name = "lbl_NonOppPri_Column";
			this.lbl_NonOppPri_Column.Size = new System.Drawing.Size(217, 14);
			this.lbl_NonOppPri_Column.TabIndex = 3;
			this.lbl_NonOppPri_Column.Text = "Column";
			this.lbl_NonOppPri_Column.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppPri_Mouse
			// 
			this.lbl_NonOppPri_Mouse.Location = new System.Drawing.Point(107, 80);
			this.lbl_NonOppPri_Mouse.Name = "lbl_NonOppPri_Mouse";
			this.lbl_NonOppPri_Mouse.Size = new System.Drawing.Size(217, 14);
			this.lbl_NonOppPri_Mouse.TabIndex = 2;
			this.lbl_NonOppPri_Mouse.Text = "Mouse";
			this.lbl_NonOppPri_Mouse.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppPri_Finger
			// 
			this.lbl_NonOppPri_Finger.Location = new System.Drawing.Point(107, 60);
			this.lbl_NonOppPri_Finger.Name = "lbl_NonOppPri_Finger";
			this.lbl_NonOppPri_Finger.Size = new System.Drawing.Size(217, 14);
			this.lbl_NonOppPri_Finger.TabIndex = 1;
			this.lbl_NonOppPri_Finger.Text = "Finger Point";
			this.lbl_NonOppPri_Finger.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppPri_Key
			// 
			this.lbl_NonOppPri_Key.Location = new System.Drawing.Point(107, 40);
			this.lbl_NonOppPri_Key.Name = "lbl_NonOppPri_Key";
			this.lbl_NonOppPri_Key.Size = new System.Drawing.Size(217, 14);
			this.lbl_NonOppPri_Key.TabIndex = 0;
			this.lbl_NonOppPri_Key.Text = "Key";
			this.lbl_NonOppPri_Key.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppPri_Alternate
			// 
			this.lbl_NonOppPri_Alternate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_NonOppPri_Alternate.ForeColor = System.Drawing.Color.Black;
			this.lbl_NonOppPri_Alternate.Location = new System.Drawing.Point(332, 11);
			this.lbl_NonOppPri_Alternate.Name = "lbl_NonOppPri_Alternate";
			this.lbl_NonOppPri_Alternate.Size = new System.Drawing.Size(90, 14);
			this.lbl_NonOppPri_Alternate.TabIndex = 6;
			this.lbl_NonOppPri_Alternate.Text = "Alternate";
			this.lbl_NonOppPri_Alternate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// rb_NonOppPriAlt_Mouse
			// 
			this.rb_NonOppPriAlt_Mouse.AutoSize = true;
			this.rb_NonOppPriAlt_Mouse.Location = new System.Drawing.Point(12, 50);
			this.rb_NonOppPriAlt_Mouse.Name = "rb_NonOppPriAlt_Mouse";
			this.rb_NonOppPriAlt_Mouse.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppPriAlt_Mouse.TabIndex = 47;
			this.rb_NonOppPriAlt_Mouse.UseVisualStyleBackColor = true;
			this.rb_NonOppPriAlt_Mouse.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppPriAlt_Key
			// 
			this.rb_NonOppPriAlt_Key.AutoSize = true;
			this.rb_NonOppPriAlt_Key.Location = new System.Drawing.Point(12, 10);
			this.rb_NonOppPriAlt_Key.Name = "rb_NonOppPriAlt_Key";
			this.rb_NonOppPriAlt_Key.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppPriAlt_Key.TabIndex = 45;
			this.rb_NonOppPriAlt_Key.UseVisualStyleBackColor = true;
			this.rb_NonOppPriAlt_Key.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppPriAlt_Relaxed
			// 
			this.rb_NonOppPriAlt_Relaxed.AutoSize = true;
			this.rb_NonOppPriAlt_Relaxed.Location = new System.Drawing.Point(12, 90);
			this.rb_NonOppPriAlt_Relaxed.Name = "rb_NonOppPriAlt_Relaxed";
			this.rb_NonOppPriAlt_Relaxed.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppPriAlt_Relaxed.TabIndex = 49;
			this.rb_NonOppPriAlt_Relaxed.UseVisualStyleBackColor = true;
			this.rb_NonOppPriAlt_Relaxed.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppPriAlt_Column
			// 
			this.rb_NonOppPriAlt_Column.AutoSize = true;
			this.rb_NonOppPriAlt_Column.Location = new System.Drawing.Point(12, 70);
			this.rb_NonOppPriAlt_Column.Name = "rb_NonOppPriAlt_Column";
			this.rb_NonOppPriAlt_Column.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppPriAlt_Column.TabIndex = 48;
			this.rb_NonOppPriAlt_Column.UseVisualStyleBackColor = true;
			this.rb_NonOppPriAlt_Column.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppPriAlt_Finger
			// 
			this.rb_NonOppPriAlt_Finger.AutoSize = true;
			this.rb_NonOppPriAlt_Finger.Checked = true;
			this.rb_NonOppPriAlt_Finger.Location = new System.Drawing.Point(12, 30);
			this.rb_NonOppPriAlt_Finger.Name = "rb_NonOppPriAlt_Finger";
			this.rb_NonOppPriAlt_Finger.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppPriAlt_Finger.TabIndex = 46;
			this.rb_NonOppPriAlt_Finger.TabStop = true;
			this.rb_NonOppPriAlt_Finger.UseVisualStyleBackColor = true;
			this.rb_NonOppPriAlt_Finger.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// lbl_NonOppPri_Default
			// 
			this.lbl_NonOppPri_Default.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_NonOppPri_Default.ForeColor = System.Drawing.Color.Black;
			this.lbl_NonOppPri_Default.Location = new System.Drawing.Point(5, 10);
			this.lbl_NonOppPri_Default.Name = "lbl_NonOppPri_Default";
			this.lbl_NonOppPri_Default.Size = new System.Drawing.Size(90, 14);
			this.lbl_NonOppPri_Default.TabIndex = 7;
			this.lbl_NonOppPri_Default.Text = "Default";
			this.lbl_NonOppPri_Default.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// rb_NonOppPriDft_Key
			// 
			this.rb_NonOppPriDft_Key.AutoSize = true;
			this.rb_NonOppPriDft_Key.Checked = true;
			this.rb_NonOppPriDft_Key.Location = new System.Drawing.Point(12, 10);
			this.rb_NonOppPriDft_Key.Name = "rb_NonOppPriDft_Key";
			this.rb_NonOppPriDft_Key.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppPriDft_Key.TabIndex = 41;
			this.rb_NonOppPriDft_Key.TabStop = true;
			this.rb_NonOppPriDft_Key.UseVisualStyleBackColor = true;
			this.rb_NonOppPriDft_Key.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppPriDft_Finger
			// 
			this.rb_NonOppPriDft_Finger.AutoSize = true;
			this.rb_NonOppPriDft_Finger.Location = new System.Drawing.Point(12, 30);
			this.rb_NonOppPriDft_Finger.Name = "rb_NonOppPriDft_Finger";
			this.rb_NonOppPriDft_Finger.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppPriDft_Finger.TabIndex = 41;
			this.rb_NonOppPriDft_Finger.UseVisualStyleBackColor = true;
			this.rb_NonOppPriDft_Finger.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppPriDft_Mouse
			// 
			this.rb_NonOppPriDft_Mouse.AutoSize = true;
			this.rb_NonOppPriDft_Mouse.Location = new System.Drawing.Point(12, 50);
			this.rb_NonOppPriDft_Mouse.Name = "rb_NonOppPriDft_Mouse";
			this.rb_NonOppPriDft_Mouse.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppPriDft_Mouse.TabIndex = 42;
			this.rb_NonOppPriDft_Mouse.UseVisualStyleBackColor = true;
			this.rb_NonOppPriDft_Mouse.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppPriDft_Column
			// 
			this.rb_NonOppPriDft_Column.AutoSize = true;
			this.rb_NonOppPriDft_Column.Location = new System.Drawing.Point(12, 70);
			this.rb_NonOppPriDft_Column.Name = "rb_NonOppPriDft_Column";
			this.rb_NonOppPriDft_Column.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppPriDft_Column.TabIndex = 43;
			this.rb_NonOppPriDft_Column.UseVisualStyleBackColor = true;
			this.rb_NonOppPriDft_Column.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppPriDft_Relaxed
			// 
			this.rb_NonOppPriDft_Relaxed.AutoSize = true;
			this.rb_NonOppPriDft_Relaxed.Location = new System.Drawing.Point(12, 90);
			this.rb_NonOppPriDft_Relaxed.Name = "rb_NonOppPriDft_Relaxed";
			this.rb_NonOppPriDft_Relaxed.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppPriDft_Relaxed.TabIndex = 44;
			this.rb_NonOppPriDft_Relaxed.UseVisualStyleBackColor = true;
			this.rb_NonOppPriDft_Relaxed.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// lbl_NonOppSecTitle
			// 
			this.lbl_NonOppSecTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_NonOppSecTitle.ForeColor = System.Drawing.Color.Black;
			this.lbl_NonOppSecTitle.Location = new System.Drawing.Point(102, 9);
			this.lbl_NonOppSecTitle.Name = "lbl_NonOppSecTitle";
			this.lbl_NonOppSecTitle.Size = new System.Drawing.Size(223, 28);
			this.lbl_NonOppSecTitle.TabIndex = 8;
			this.lbl_NonOppSecTitle.Text = "Non-Opposed Secondary";
			this.lbl_NonOppSecTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppSec_Relaxed
			// 
			this.lbl_NonOppSec_Relaxed.Location = new System.Drawing.Point(106, 119);
			this.lbl_NonOppSec_Relaxed.Name = "lbl_NonOppSec_Relaxed";
			this.lbl_NonOppSec_Relaxed.Size = new System.Drawing.Size(219, 14);
			this.lbl_NonOppSec_Relaxed.TabIndex = 4;
			this.lbl_NonOppSec_Relaxed.Text = "Relaxed";
			this.lbl_NonOppSec_Relaxed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppSec_Column
			// 
			this.lbl_NonOppSec_Column.Location = new System.Drawing.Point(106, 99);
			this.lbl_NonOppSec_Column.Name = "lbl_NonOppSec_Column";
			this.lbl_NonOppSec_Column.Size = new System.Drawing.Size(219, 14);
			this.lbl_NonOppSec_Column.TabIndex = 3;
			this.lbl_NonOppSec_Column.Text = "Column";
			this.lbl_NonOppSec_Column.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppSec_Mouse
			// 
			this.lbl_NonOppSec_Mouse.Location = new System.Drawing.Point(106, 79);
			this.lbl_NonOppSec_Mouse.Name = "lbl_NonOppSec_Mouse";
			this.lbl_NonOppSec_Mouse.Size = new System.Drawing.Size(219, 14);
			this.lbl_NonOppSec_Mouse.TabIndex = 2;
			this.lbl_NonOppSec_Mouse.Text = "Mouse";
			this.lbl_NonOppSec_Mouse.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppSec_Finger
			// 
			this.lbl_NonOppSec_Finger.Location = new System.Drawing.Point(106, 59);
			this.lbl_NonOppSec_Finger.Name = "lbl_NonOppSec_Finger";
			this.lbl_NonOppSec_Finger.Size = new System.Drawing.Size(219, 14);
			this.lbl_NonOppSec_Finger.TabIndex = 1;
			this.lbl_NonOppSec_Finger.Text = "Finger Point";
			this.lbl_NonOppSec_Finger.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl_NonOppSec_Key
			// 
			this.lbl_NonOppSec_Key.Location = new System.Drawing.Point(106, 39);
			this.lbl_NonOppSec_Key.Name = "lbl_NonOppSec_Key";
			this.lbl_NonOppSec_Key.Size = new System.Drawing.Size(219, 14);
			this.lbl_NonOppSec_Key.TabIndex = 0;
			this.lbl_NonOppSec_Key.Text = "Key";
			this.lbl_NonOppSec_Key.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pan_NonOppSecAlt
			// 
			this.pan_NonOppSecAlt.Controls.Add(this.rb_NonOppSecAlt_Key);
			this.pan_NonOppSecAlt.Controls.Add(this.rb_NonOppSecAlt_Relaxed);
			this.pan_NonOppSecAlt.Controls.Add(this.rb_NonOppSecAlt_Column);
			this.pan_NonOppSecAlt.Controls.Add(this.rb_NonOppSecAlt_Mouse);
			this.pan_NonOppSecAlt.Controls.Add(this.rb_NonOppSecAlt_Finger);
			this.pan_NonOppSecAlt.Location = new System.Drawing.Point(361, 30);
			this.pan_NonOppSecAlt.Name = "pan_NonOppSecAlt";
			this.pan_NonOppSecAlt.Size = new System.Drawing.Size(37, 112);
			this.pan_NonOppSecAlt.TabIndex = 6;
			// 
			// rb_NonOppSecAlt_Key
			// 
			this.rb_NonOppSecAlt_Key.AutoSize = true;
			this.rb_NonOppSecAlt_Key.Location = new System.Drawing.Point(12, 10);
			this.rb_NonOppSecAlt_Key.Name = "rb_NonOppSecAlt_Key";
			this.rb_NonOppSecAlt_Key.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppSecAlt_Key.TabIndex = 54;
			this.rb_NonOppSecAlt_Key.TabStop = true;
			this.rb_NonOppSecAlt_Key.UseVisualStyleBackColor = true;
			this.rb_NonOppSecAlt_Key.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppSecAlt_Relaxed
			// 
			this.rb_NonOppSecAlt_Relaxed.AutoSize = true;
			this.rb_NonOppSecAlt_Relaxed.Location = new System.Drawing.Point(12, 90);
			this.rb_NonOppSecAlt_Relaxed.Name = "rb_NonOppSecAlt_Relaxed";
			this.rb_NonOppSecAlt_Relaxed.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppSecAlt_Relaxed.TabIndex = 58;
			this.rb_NonOppSecAlt_Relaxed.TabStop = true;
			this.rb_NonOppSecAlt_Relaxed.UseVisualStyleBackColor = true;
			this.rb_NonOppSecAlt_Relaxed.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppSecAlt_Column
			// 
			this.rb_NonOppSecAlt_Column.AutoSize = true;
			this.rb_NonOppSecAlt_Column.Location = new System.Drawing.Point(12, 70);
			this.rb_NonOppSecAlt_Column.Name = "rb_NonOppSecAlt_Column";
			this.rb_NonOppSecAlt_Column.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppSecAlt_Column.TabIndex = 57;
			this.rb_NonOppSecAlt_Column.TabStop = true;
			this.rb_NonOppSecAlt_Column.UseVisualStyleBackColor = true;
			this.rb_NonOppSecAlt_Column.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppSecAlt_Mouse
			// 
			this.rb_NonOppSecAlt_Mouse.AutoSize = true;
			this.rb_NonOppSecAlt_Mouse.Checked = true;
			this.rb_NonOppSecAlt_Mouse.Location = new System.Drawing.Point(12, 50);
			this.rb_NonOppSecAlt_Mouse.Name = "rb_NonOppSecAlt_Mouse";
			this.rb_NonOppSecAlt_Mouse.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppSecAlt_Mouse.TabIndex = 56;
			this.rb_NonOppSecAlt_Mouse.TabStop = true;
			this.rb_NonOppSecAlt_Mouse.UseVisualStyleBackColor = true;
			this.rb_NonOppSecAlt_Mouse.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppSecAlt_Finger
			// 
			this.rb_NonOppSecAlt_Finger.AutoSize = true;
			this.rb_NonOppSecAlt_Finger.Location = new System.Drawing.Point(12, 30);
			this.rb_NonOppSecAlt_Finger.Name = "rb_NonOppSecAlt_Finger";
			this.rb_NonOppSecAlt_Finger.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppSecAlt_Finger.TabIndex = 55;
			this.rb_NonOppSecAlt_Finger.TabStop = true;
			this.rb_NonOppSecAlt_Finger.UseVisualStyleBackColor = true;
			this.rb_NonOppSecAlt_Finger.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// lbl_NonOppSec_Alternate
			// 
			this.lbl_NonOppSec_Alternate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_NonOppSec_Alternate.ForeColor = System.Drawing.Color.Black;
			this.lbl_NonOppSec_Alternate.Location = new System.Drawing.Point(332, 11);
			this.lbl_NonOppSec_Alternate.Name = "lbl_NonOppSec_Alternate";
			this.lbl_NonOppSec_Alternate.Size = new System.Drawing.Size(90, 14);
			this.lbl_NonOppSec_Alternate.TabIndex = 6;
			this.lbl_NonOppSec_Alternate.Text = "Alternate";
			this.lbl_NonOppSec_Alternate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pan_NonOppSecDft
			// 
			this.pan_NonOppSecDft.Controls.Add(this.rb_NonOppSecDft_Key);
			this.pan_NonOppSecDft.Controls.Add(this.rb_NonOppSecDft_Finger);
			this.pan_NonOppSecDft.Controls.Add(this.rb_NonOppSecDft_Mouse);
			this.pan_NonOppSecDft.Controls.Add(this.rb_NonOppSecDft_Column);
			this.pan_NonOppSecDft.Controls.Add(this.rb_NonOppSecDft_Relaxed);
			this.pan_NonOppSecDft.Location = new System.Drawing.Point(34, 30);
			this.pan_NonOppSecDft.Name = "pan_NonOppSecDft";
			this.pan_NonOppSecDft.Size = new System.Drawing.Size(37, 112);
			this.pan_NonOppSecDft.TabIndex = 5;
			// 
			// rb_NonOppSecDft_Key
			// 
			this.rb_NonOppSecDft_Key.AutoSize = true;
			this.rb_NonOppSecDft_Key.Location = new System.Drawing.Point(12, 10);
			this.rb_NonOppSecDft_Key.Name = "rb_NonOppSecDft_Key";
			this.rb_NonOppSecDft_Key.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppSecDft_Key.TabIndex = 50;
			this.rb_NonOppSecDft_Key.TabStop = true;
			this.rb_NonOppSecDft_Key.UseVisualStyleBackColor = true;
			this.rb_NonOppSecDft_Key.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppSecDft_Finger
			// 
			this.rb_NonOppSecDft_Finger.AutoSize = true;
			this.rb_NonOppSecDft_Finger.Location = new System.Drawing.Point(12, 30);
			this.rb_NonOppSecDft_Finger.Name = "rb_NonOppSecDft_Finger";
			this.rb_NonOppSecDft_Finger.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppSecDft_Finger.TabIndex = 51;
			this.rb_NonOppSecDft_Finger.TabStop = true;
			this.rb_NonOppSecDft_Finger.UseVisualStyleBackColor = true;
			this.rb_NonOppSecDft_Finger.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppSecDft_Mouse
			// 
			this.rb_NonOppSecDft_Mouse.AutoSize = true;
			this.rb_NonOppSecDft_Mouse.Location = new System.Drawing.Point(12, 50);
			this.rb_NonOppSecDft_Mouse.Name = "rb_NonOppSecDft_Mouse";
			this.rb_NonOppSecDft_Mouse.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppSecDft_Mouse.TabIndex = 52;
			this.rb_NonOppSecDft_Mouse.TabStop = true;
			this.rb_NonOppSecDft_Mouse.UseVisualStyleBackColor = true;
			this.rb_NonOppSecDft_Mouse.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppSecDft_Column
			// 
			this.rb_NonOppSecDft_Column.AutoSize = true;
			this.rb_NonOppSecDft_Column.Checked = true;
			this.rb_NonOppSecDft_Column.Location = new System.Drawing.Point(12, 70);
			this.rb_NonOppSecDft_Column.Name = "rb_NonOppSecDft_Column";
			this.rb_NonOppSecDft_Column.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppSecDft_Column.TabIndex = 53;
			this.rb_NonOppSecDft_Column.TabStop = true;
			this.rb_NonOppSecDft_Column.UseVisualStyleBackColor = true;
			this.rb_NonOppSecDft_Column.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_NonOppSecDft_Relaxed
			// 
			this.rb_NonOppSecDft_Relaxed.AutoSize = true;
			this.rb_NonOppSecDft_Relaxed.Location = new System.Drawing.Point(12, 90);
			this.rb_NonOppSecDft_Relaxed.Name = "rb_NonOppSecDft_Relaxed";
			this.rb_NonOppSecDft_Relaxed.Size = new System.Drawing.Size(14, 13);
			this.rb_NonOppSecDft_Relaxed.TabIndex = 53;
			this.rb_NonOppSecDft_Relaxed.TabStop = true;
			this.rb_NonOppSecDft_Relaxed.UseVisualStyleBackColor = true;
			this.rb_NonOppSecDft_Relaxed.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// lbl_NonOppSec_Default
			// 
			this.lbl_NonOppSec_Default.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_NonOppSec_Default.ForeColor = System.Drawing.Color.Black;
			this.lbl_NonOppSec_Default.Location = new System.Drawing.Point(5, 11);
			this.lbl_NonOppSec_Default.Name = "lbl_NonOppSec_Default";
			this.lbl_NonOppSec_Default.Size = new System.Drawing.Size(90, 13);
			this.lbl_NonOppSec_Default.TabIndex = 7;
			this.lbl_NonOppSec_Default.Text = "Default";
			this.lbl_NonOppSec_Default.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cb_Vibrate
			// 
			this.cb_Vibrate.AutoSize = true;
			this.cb_Vibrate.Checked = true;
			this.cb_Vibrate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_Vibrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cb_Vibrate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cb_Vibrate.Location = new System.Drawing.Point(13, 45);
			this.cb_Vibrate.Name = "cb_Vibrate";
			this.cb_Vibrate.Size = new System.Drawing.Size(59, 17);
			this.cb_Vibrate.TabIndex = 60;
			this.cb_Vibrate.Text = "Vibrate";
			this.cb_Vibrate.UseVisualStyleBackColor = true;
			this.cb_Vibrate.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// cb_Beep
			// 
			this.cb_Beep.AutoSize = true;
			this.cb_Beep.Checked = true;
			this.cb_Beep.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_Beep.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cb_Beep.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cb_Beep.Location = new System.Drawing.Point(13, 22);
			this.cb_Beep.Name = "cb_Beep";
			this.cb_Beep.Size = new System.Drawing.Size(51, 17);
			this.cb_Beep.TabIndex = 59;
			this.cb_Beep.Text = "Beep";
			this.cb_Beep.UseVisualStyleBackColor = true;
			this.cb_Beep.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// btn_AdvOptions
			// 
			this.btn_AdvOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_AdvOptions.Location = new System.Drawing.Point(1077, 184);
			this.btn_AdvOptions.Name = "btn_AdvOptions";
			this.btn_AdvOptions.Size = new System.Drawing.Size(122, 40);
			this.btn_AdvOptions.TabIndex = 66;
			this.btn_AdvOptions.Text = "Advanced Options";
			this.btn_AdvOptions.UseVisualStyleBackColor = true;
			this.btn_AdvOptions.Click += new System.EventHandler(this.btn_Advanced_Click);
			// 
			// btn_CoconScreen
			// 
			this.btn_CoconScreen.Enabled = false;
			this.btn_CoconScreen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_CoconScreen.Location = new System.Drawing.Point(1077, 137);
			this.btn_CoconScreen.Name = "btn_CoconScreen";
			this.btn_CoconScreen.Size = new System.Drawing.Size(122, 40);
			this.btn_CoconScreen.TabIndex = 65;
			this.btn_CoconScreen.Text = "Co-contraction";
			this.btn_CoconScreen.UseVisualStyleBackColor = true;
			this.btn_CoconScreen.Click += new System.EventHandler(this.btn_CoconScreen_Click);
			// 
			// btn_BTCom
			// 
			this.btn_BTCom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_BTCom.Location = new System.Drawing.Point(943, 21);
			this.btn_BTCom.Name = "btn_BTCom";
			this.btn_BTCom.Size = new System.Drawing.Size(122, 40);
			this.btn_BTCom.TabIndex = 6;
			this.btn_BTCom.Text = "Communications";
			this.btn_BTCom.UseVisualStyleBackColor = true;
			this.btn_BTCom.Click += new System.EventHandler(this.btn_Coms_Click);
			// 
			// btn_DevInfo
			// 
			this.btn_DevInfo.Enabled = false;
			this.btn_DevInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_DevInfo.Location = new System.Drawing.Point(1077, 230);
			this.btn_DevInfo.Name = "btn_DevInfo";
			this.btn_DevInfo.Size = new System.Drawing.Size(122, 40);
			this.btn_DevInfo.TabIndex = 73;
			this.btn_DevInfo.Text = "Device Information";
			this.btn_DevInfo.UseVisualStyleBackColor = true;
			this.btn_DevInfo.Click += new System.EventHandler(this.btn_DevInfo_Click);
			// 
			// lbl_ComStatus
			// 
			this.lbl_ComStatus.BackColor = System.Drawing.Color.Red;
			this.lbl_ComStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_ComStatus.Location = new System.Drawing.Point(1077, 319);
			this.lbl_ComStatus.Name = "lbl_ComStatus";
			this.lbl_ComStatus.Size = new System.Drawing.Size(122, 38);
			this.lbl_ComStatus.TabIndex = 1;
			this.lbl_ComStatus.Text = "disconnected";
			this.lbl_ComStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_ComStatus.Click += new System.EventHandler(this.lbl_ComStatus_Click);
			// 
			// gb_OppPri
			// 
			this.gb_OppPri.Controls.Add(this.lbl_OppPriTitle);
			this.gb_OppPri.Controls.Add(this.pan_OppPriAlt);
			this.gb_OppPri.Controls.Add(this.pan_OppPriDft);
			this.gb_OppPri.Controls.Add(this.lbl_OppPri_Alternate);
			this.gb_OppPri.Controls.Add(this.lbl_OppPri_Default);
			this.gb_OppPri.Controls.Add(this.lbl_OppPri_PrecClose);
			this.gb_OppPri.Controls.Add(this.lbl_OppPri_PrecOpen);
			this.gb_OppPri.Controls.Add(this.lbl_OppPri_Tripod);
			this.gb_OppPri.Controls.Add(this.lbl_OppPri_Trigger);
			this.gb_OppPri.Controls.Add(this.lbl_OppPri_Power);
			this.gb_OppPri.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gb_OppPri.ForeColor = System.Drawing.Color.Black;
			this.gb_OppPri.Location = new System.Drawing.Point(10, 204);
			this.gb_OppPri.Margin = new System.Windows.Forms.Padding(2);
			this.gb_OppPri.Name = "gb_OppPri";
			this.gb_OppPri.Padding = new System.Windows.Forms.Padding(2);
			this.gb_OppPri.Size = new System.Drawing.Size(427, 150);
			this.gb_OppPri.TabIndex = 74;
			this.gb_OppPri.TabStop = false;
			// 
			// lbl_OppPriTitle
			// 
			this.lbl_OppPriTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_OppPriTitle.ForeColor = System.Drawing.Color.Black;
			this.lbl_OppPriTitle.Location = new System.Drawing.Point(101, 9);
			this.lbl_OppPriTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_OppPriTitle.Name = "lbl_OppPriTitle";
			this.lbl_OppPriTitle.Size = new System.Drawing.Size(223, 28);
			this.lbl_OppPriTitle.TabIndex = 86;
			this.lbl_OppPriTitle.Text = "Opposed Primary";
			this.lbl_OppPriTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pan_OppPriAlt
			// 
			this.pan_OppPriAlt.Controls.Add(this.rb_OppPriAlt_Tripod);
			this.pan_OppPriAlt.Controls.Add(this.rb_OppPriAlt_PrecOpen);
			this.pan_OppPriAlt.Controls.Add(this.rb_OppPriAlt_Trigger);
			this.pan_OppPriAlt.Controls.Add(this.rb_OppPriAlt_PrecClose);
			this.pan_OppPriAlt.Controls.Add(this.rb_OppPriAlt_Power);
			this.pan_OppPriAlt.Location = new System.Drawing.Point(360, 30);
			this.pan_OppPriAlt.Margin = new System.Windows.Forms.Padding(2);
			this.pan_OppPriAlt.Name = "pan_OppPriAlt";
			this.pan_OppPriAlt.Size = new System.Drawing.Size(37, 112);
			this.pan_OppPriAlt.TabIndex = 85;
			// 
			// pan_OppPriDft
			// 
			this.pan_OppPriDft.Controls.Add(this.rb_OppPriDft_PrecClose);
			this.pan_OppPriDft.Controls.Add(this.rb_OppPriDft_Power);
			this.pan_OppPriDft.Controls.Add(this.rb_OppPriDft_PrecOpen);
			this.pan_OppPriDft.Controls.Add(this.rb_OppPriDft_Tripod);
			this.pan_OppPriDft.Controls.Add(this.rb_OppPriDft_Trigger);
			this.pan_OppPriDft.Location = new System.Drawing.Point(32, 30);
			this.pan_OppPriDft.Margin = new System.Windows.Forms.Padding(2);
			this.pan_OppPriDft.Name = "pan_OppPriDft";
			this.pan_OppPriDft.Size = new System.Drawing.Size(37, 112);
			this.pan_OppPriDft.TabIndex = 84;
			// 
			// gb_ChangeInd
			// 
			this.gb_ChangeInd.Controls.Add(this.cb_Vibrate);
			this.gb_ChangeInd.Controls.Add(this.cb_Beep);
			this.gb_ChangeInd.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gb_ChangeInd.ForeColor = System.Drawing.Color.Black;
			this.gb_ChangeInd.Location = new System.Drawing.Point(872, 280);
			this.gb_ChangeInd.Margin = new System.Windows.Forms.Padding(2);
			this.gb_ChangeInd.Name = "gb_ChangeInd";
			this.gb_ChangeInd.Padding = new System.Windows.Forms.Padding(2);
			this.gb_ChangeInd.Size = new System.Drawing.Size(200, 74);
			this.gb_ChangeInd.TabIndex = 75;
			this.gb_ChangeInd.TabStop = false;
			this.gb_ChangeInd.Text = "Change Indication";
			// 
			// gb_NonOppPri
			// 
			this.gb_NonOppPri.Controls.Add(this.pan_NonOppPriAlt);
			this.gb_NonOppPri.Controls.Add(this.pan_NonOppPriDft);
			this.gb_NonOppPri.Controls.Add(this.lbl_NonOppPri_Alternate);
			this.gb_NonOppPri.Controls.Add(this.lbl_NonOppPriTitle);
			this.gb_NonOppPri.Controls.Add(this.lbl_NonOppPri_Relaxed);
			this.gb_NonOppPri.Controls.Add(this.lbl_NonOppPri_Column);
			this.gb_NonOppPri.Controls.Add(this.lbl_NonOppPri_Default);
			this.gb_NonOppPri.Controls.Add(this.lbl_NonOppPri_Mouse);
			this.gb_NonOppPri.Controls.Add(this.lbl_NonOppPri_Finger);
			this.gb_NonOppPri.Controls.Add(this.lbl_NonOppPri_Key);
			this.gb_NonOppPri.Location = new System.Drawing.Point(10, 359);
			this.gb_NonOppPri.Margin = new System.Windows.Forms.Padding(2);
			this.gb_NonOppPri.Name = "gb_NonOppPri";
			this.gb_NonOppPri.Padding = new System.Windows.Forms.Padding(2);
			this.gb_NonOppPri.Size = new System.Drawing.Size(427, 150);
			this.gb_NonOppPri.TabIndex = 78;
			this.gb_NonOppPri.TabStop = false;
			// 
			// pan_NonOppPriAlt
			// 
			this.pan_NonOppPriAlt.Controls.Add(this.rb_NonOppPriAlt_Relaxed);
			this.pan_NonOppPriAlt.Controls.Add(this.rb_NonOppPriAlt_Finger);
			this.pan_NonOppPriAlt.Controls.Add(this.rb_NonOppPriAlt_Column);
			this.pan_NonOppPriAlt.Controls.Add(this.rb_NonOppPriAlt_Key);
			this.pan_NonOppPriAlt.Controls.Add(this.rb_NonOppPriAlt_Mouse);
			this.pan_NonOppPriAlt.Location = new System.Drawing.Point(360, 30);
			this.pan_NonOppPriAlt.Margin = new System.Windows.Forms.Padding(2);
			this.pan_NonOppPriAlt.Name = "pan_NonOppPriAlt";
			this.pan_NonOppPriAlt.Size = new System.Drawing.Size(37, 112);
			this.pan_NonOppPriAlt.TabIndex = 86;
			// 
			// pan_NonOppPriDft
			// 
			this.pan_NonOppPriDft.Controls.Add(this.rb_NonOppPriDft_Relaxed);
			this.pan_NonOppPriDft.Controls.Add(this.rb_NonOppPriDft_Mouse);
			this.pan_NonOppPriDft.Controls.Add(this.rb_NonOppPriDft_Finger);
			this.pan_NonOppPriDft.Controls.Add(this.rb_NonOppPriDft_Column);
			this.pan_NonOppPriDft.Controls.Add(this.rb_NonOppPriDft_Key);
			this.pan_NonOppPriDft.Location = new System.Drawing.Point(32, 34);
			this.pan_NonOppPriDft.Margin = new System.Windows.Forms.Padding(2);
			this.pan_NonOppPriDft.Name = "pan_NonOppPriDft";
			this.pan_NonOppPriDft.Size = new System.Drawing.Size(37, 112);
			this.pan_NonOppPriDft.TabIndex = 85;
			// 
			// gb_ControlOptions
			// 
			this.gb_ControlOptions.Controls.Add(this.btn_ChangeElectrodes);
			this.gb_ControlOptions.Controls.Add(this.lbl_Transducer);
			this.gb_ControlOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gb_ControlOptions.ForeColor = System.Drawing.Color.Black;
			this.gb_ControlOptions.Location = new System.Drawing.Point(872, 90);
			this.gb_ControlOptions.Margin = new System.Windows.Forms.Padding(2);
			this.gb_ControlOptions.Name = "gb_ControlOptions";
			this.gb_ControlOptions.Padding = new System.Windows.Forms.Padding(2);
			this.gb_ControlOptions.Size = new System.Drawing.Size(200, 109);
			this.gb_ControlOptions.TabIndex = 79;
			this.gb_ControlOptions.TabStop = false;
			this.gb_ControlOptions.Text = "Control Options";
			this.gb_ControlOptions.Visible = false;
			// 
			// btn_ChangeElectrodes
			// 
			this.btn_ChangeElectrodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.btn_ChangeElectrodes.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_ChangeElectrodes.Location = new System.Drawing.Point(15, 50);
			this.btn_ChangeElectrodes.Name = "btn_ChangeElectrodes";
			this.btn_ChangeElectrodes.Size = new System.Drawing.Size(118, 40);
			this.btn_ChangeElectrodes.TabIndex = 1;
			this.btn_ChangeElectrodes.Text = "Change to Electrodes";
			this.btn_ChangeElectrodes.UseVisualStyleBackColor = true;
			this.btn_ChangeElectrodes.Click += new System.EventHandler(this.btn_ChangeElectrodes_Click);
			// 
			// lbl_Transducer
			// 
			this.lbl_Transducer.AutoSize = true;
			this.lbl_Transducer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.lbl_Transducer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_Transducer.Location = new System.Drawing.Point(12, 31);
			this.lbl_Transducer.Name = "lbl_Transducer";
			this.lbl_Transducer.Size = new System.Drawing.Size(87, 13);
			this.lbl_Transducer.TabIndex = 0;
			this.lbl_Transducer.Text = "- Transducertype";
			// 
			// gb_OppSec
			// 
			this.gb_OppSec.Controls.Add(this.pan_OppSecDft);
			this.gb_OppSec.Controls.Add(this.lbl_OppSec_Alternate);
			this.gb_OppSec.Controls.Add(this.pan_OppSecAlt);
			this.gb_OppSec.Controls.Add(this.lbl_OppSec_Default);
			this.gb_OppSec.Controls.Add(this.lbl_OppSec_PrecClose);
			this.gb_OppSec.Controls.Add(this.lbl_OppSec_PrecOpen);
			this.gb_OppSec.Controls.Add(this.lbl_OppSecTitle);
			this.gb_OppSec.Controls.Add(this.lbl_OppSec_Trigger);
			this.gb_OppSec.Controls.Add(this.lbl_OppSec_Power);
			this.gb_OppSec.Controls.Add(this.lbl_OppSec_Tripod);
			this.gb_OppSec.Location = new System.Drawing.Point(441, 204);
			this.gb_OppSec.Margin = new System.Windows.Forms.Padding(2);
			this.gb_OppSec.Name = "gb_OppSec";
			this.gb_OppSec.Padding = new System.Windows.Forms.Padding(2);
			this.gb_OppSec.Size = new System.Drawing.Size(427, 150);
			this.gb_OppSec.TabIndex = 81;
			this.gb_OppSec.TabStop = false;
			// 
			// pan_OppSecDft
			// 
			this.pan_OppSecDft.Controls.Add(this.rb_OppSecDft_PrecClose);
			this.pan_OppSecDft.Controls.Add(this.rb_OppSecDft_Trigger);
			this.pan_OppSecDft.Controls.Add(this.rb_OppSecDft_PrecOpen);
			this.pan_OppSecDft.Controls.Add(this.rb_OppSecDft_Tripod);
			this.pan_OppSecDft.Controls.Add(this.rb_OppSecDft_Power);
			this.pan_OppSecDft.Location = new System.Drawing.Point(34, 29);
			this.pan_OppSecDft.Margin = new System.Windows.Forms.Padding(2);
			this.pan_OppSecDft.Name = "pan_OppSecDft";
			this.pan_OppSecDft.Size = new System.Drawing.Size(37, 112);
			this.pan_OppSecDft.TabIndex = 83;
			// 
			// pan_OppSecAlt
			// 
			this.pan_OppSecAlt.Controls.Add(this.rb_OppSecAlt_Trigger);
			this.pan_OppSecAlt.Controls.Add(this.rb_OppSecAlt_Power);
			this.pan_OppSecAlt.Controls.Add(this.rb_OppSecAlt_PrecOpen);
			this.pan_OppSecAlt.Controls.Add(this.rb_OppSecAlt_Tripod);
			this.pan_OppSecAlt.Controls.Add(this.rb_OppSecAlt_PrecClose);
			this.pan_OppSecAlt.Location = new System.Drawing.Point(361, 29);
			this.pan_OppSecAlt.Margin = new System.Windows.Forms.Padding(2);
			this.pan_OppSecAlt.Name = "pan_OppSecAlt";
			this.pan_OppSecAlt.Size = new System.Drawing.Size(37, 112);
			this.pan_OppSecAlt.TabIndex = 82;
			// 
			// gb_RecordInfo
			// 
			this.gb_RecordInfo.Controls.Add(this.lbl_RecIdData);
			this.gb_RecordInfo.Controls.Add(this.lbl_RecId);
			this.gb_RecordInfo.Controls.Add(this.lbl_RecSerialData);
			this.gb_RecordInfo.Controls.Add(this.lbl_RecSerial);
			this.gb_RecordInfo.Controls.Add(this.lbl_RecDateData);
			this.gb_RecordInfo.Controls.Add(this.lbl_RecDescrData);
			this.gb_RecordInfo.Controls.Add(this.lbl_RecNameData);
			this.gb_RecordInfo.Controls.Add(this.lbl_RecDate);
			this.gb_RecordInfo.Controls.Add(this.lbl_RecDescr);
			this.gb_RecordInfo.Controls.Add(this.lbl_RecName);
			this.gb_RecordInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gb_RecordInfo.ForeColor = System.Drawing.Color.Black;
			this.gb_RecordInfo.Location = new System.Drawing.Point(872, 359);
			this.gb_RecordInfo.Margin = new System.Windows.Forms.Padding(2);
			this.gb_RecordInfo.Name = "gb_RecordInfo";
			this.gb_RecordInfo.Padding = new System.Windows.Forms.Padding(2);
			this.gb_RecordInfo.Size = new System.Drawing.Size(327, 150);
			this.gb_RecordInfo.TabIndex = 89;
			this.gb_RecordInfo.TabStop = false;
			this.gb_RecordInfo.Text = "Current Record Info.";
			this.gb_RecordInfo.Visible = false;
			// 
			// lbl_RecIdData
			// 
			this.lbl_RecIdData.AutoSize = true;
			this.lbl_RecIdData.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_RecIdData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_RecIdData.Location = new System.Drawing.Point(122, 116);
			this.lbl_RecIdData.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_RecIdData.Name = "lbl_RecIdData";
			this.lbl_RecIdData.Size = new System.Drawing.Size(35, 13);
			this.lbl_RecIdData.TabIndex = 9;
			this.lbl_RecIdData.Text = "1 / 6";
			// 
			// lbl_RecId
			// 
			this.lbl_RecId.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_RecId.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_RecId.Location = new System.Drawing.Point(20, 116);
			this.lbl_RecId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_RecId.Name = "lbl_RecId";
			this.lbl_RecId.Size = new System.Drawing.Size(98, 13);
			this.lbl_RecId.TabIndex = 8;
			this.lbl_RecId.Text = "Record:";
			this.lbl_RecId.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbl_RecSerialData
			// 
			this.lbl_RecSerialData.AutoSize = true;
			this.lbl_RecSerialData.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_RecSerialData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_RecSerialData.Location = new System.Drawing.Point(122, 133);
			this.lbl_RecSerialData.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_RecSerialData.Name = "lbl_RecSerialData";
			this.lbl_RecSerialData.Size = new System.Drawing.Size(81, 13);
			this.lbl_RecSerialData.TabIndex = 7;
			this.lbl_RecSerialData.Text = "2E00EB4F8B";
			this.lbl_RecSerialData.Visible = false;
			// 
			// lbl_RecSerial
			// 
			this.lbl_RecSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_RecSerial.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_RecSerial.Location = new System.Drawing.Point(15, 132);
			this.lbl_RecSerial.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_RecSerial.Name = "lbl_RecSerial";
			this.lbl_RecSerial.Size = new System.Drawing.Size(103, 14);
			this.lbl_RecSerial.TabIndex = 6;
			this.lbl_RecSerial.Text = "Serial#:";
			this.lbl_RecSerial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbl_RecSerial.Visible = false;
			// 
			// lbl_RecDateData
			// 
			this.lbl_RecDateData.AutoSize = true;
			this.lbl_RecDateData.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_RecDateData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_RecDateData.Location = new System.Drawing.Point(122, 89);
			this.lbl_RecDateData.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_RecDateData.Name = "lbl_RecDateData";
			this.lbl_RecDateData.Size = new System.Drawing.Size(118, 13);
			this.lbl_RecDateData.TabIndex = 5;
			this.lbl_RecDateData.Text = "10:42 08/01/20015";
			// 
			// lbl_RecDescrData
			// 
			this.lbl_RecDescrData.AutoSize = true;
			this.lbl_RecDescrData.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_RecDescrData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_RecDescrData.Location = new System.Drawing.Point(122, 61);
			this.lbl_RecDescrData.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_RecDescrData.Name = "lbl_RecDescrData";
			this.lbl_RecDescrData.Size = new System.Drawing.Size(184, 13);
			this.lbl_RecDescrData.TabIndex = 4;
			this.lbl_RecDescrData.Text = "Mode 4 settings, beep disabled";
			// 
			// lbl_RecNameData
			// 
			this.lbl_RecNameData.AutoSize = true;
			this.lbl_RecNameData.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_RecNameData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_RecNameData.Location = new System.Drawing.Point(122, 33);
			this.lbl_RecNameData.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_RecNameData.Name = "lbl_RecNameData";
			this.lbl_RecNameData.Size = new System.Drawing.Size(61, 13);
			this.lbl_RecNameData.TabIndex = 3;
			this.lbl_RecNameData.Text = "John Doe";
			// 
			// lbl_RecDate
			// 
			this.lbl_RecDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_RecDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_RecDate.Location = new System.Drawing.Point(15, 88);
			this.lbl_RecDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_RecDate.Name = "lbl_RecDate";
			this.lbl_RecDate.Size = new System.Drawing.Size(103, 14);
			this.lbl_RecDate.TabIndex = 2;
			this.lbl_RecDate.Text = "Date:";
			this.lbl_RecDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_RecDescr
			// 
			this.lbl_RecDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_RecDescr.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_RecDescr.Location = new System.Drawing.Point(15, 60);
			this.lbl_RecDescr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_RecDescr.Name = "lbl_RecDescr";
			this.lbl_RecDescr.Size = new System.Drawing.Size(103, 14);
			this.lbl_RecDescr.TabIndex = 1;
			this.lbl_RecDescr.Text = "Desc:";
			this.lbl_RecDescr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_RecName
			// 
			this.lbl_RecName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_RecName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_RecName.Location = new System.Drawing.Point(15, 32);
			this.lbl_RecName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_RecName.Name = "lbl_RecName";
			this.lbl_RecName.Size = new System.Drawing.Size(103, 14);
			this.lbl_RecName.TabIndex = 0;
			this.lbl_RecName.Text = "Name:";
			this.lbl_RecName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_Myonik
			// 
			this.lbl_Myonik.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(212)))), ((int)(((byte)(232)))));
			this.lbl_Myonik.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Myonik.Location = new System.Drawing.Point(445, 13);
			this.lbl_Myonik.Name = "lbl_Myonik";
			this.lbl_Myonik.Size = new System.Drawing.Size(200, 25);
			this.lbl_Myonik.TabIndex = 96;
			this.lbl_Myonik.Text = "Myonik mode active";
			this.lbl_Myonik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Myonik.Visible = false;
			// 
			// cb_LanguageBox
			// 
			this.cb_LanguageBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cb_LanguageBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_LanguageBox.FormattingEnabled = true;
			this.cb_LanguageBox.ItemHeight = 20;
			this.cb_LanguageBox.Items.AddRange(new object[] {
			"English",
			"French",
			"German",
			"Spanish",
			"Portuguese",
			"Italian",
			"Turkish",
			"Russian",
			"Dutch",
			"Swedish"});
			this.cb_LanguageBox.Location = new System.Drawing.Point(1077, 280);
			this.cb_LanguageBox.Margin = new System.Windows.Forms.Padding(2);
			this.cb_LanguageBox.MaxDropDownItems = 10;
			this.cb_LanguageBox.Name = "cb_LanguageBox";
			this.cb_LanguageBox.Size = new System.Drawing.Size(120, 26);
			this.cb_LanguageBox.TabIndex = 93;
			this.cb_LanguageBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_LanguageBox_DrawItem);
			// 
			// gb_NonOppSec
			// 
			this.gb_NonOppSec.Controls.Add(this.lbl_NonOppSec_Relaxed);
			this.gb_NonOppSec.Controls.Add(this.pan_NonOppSecAlt);
			this.gb_NonOppSec.Controls.Add(this.lbl_NonOppSec_Column);
			this.gb_NonOppSec.Controls.Add(this.lbl_NonOppSec_Alternate);
			this.gb_NonOppSec.Controls.Add(this.lbl_NonOppSec_Mouse);
			this.gb_NonOppSec.Controls.Add(this.lbl_NonOppSecTitle);
			this.gb_NonOppSec.Controls.Add(this.lbl_NonOppSec_Finger);
			this.gb_NonOppSec.Controls.Add(this.lbl_NonOppSec_Default);
			this.gb_NonOppSec.Controls.Add(this.lbl_NonOppSec_Key);
			this.gb_NonOppSec.Controls.Add(this.pan_NonOppSecDft);
			this.gb_NonOppSec.Location = new System.Drawing.Point(441, 359);
			this.gb_NonOppSec.Margin = new System.Windows.Forms.Padding(2);
			this.gb_NonOppSec.Name = "gb_NonOppSec";
			this.gb_NonOppSec.Padding = new System.Windows.Forms.Padding(2);
			this.gb_NonOppSec.Size = new System.Drawing.Size(427, 150);
			this.gb_NonOppSec.TabIndex = 82;
			this.gb_NonOppSec.TabStop = false;
			// 
			// gb_ControlStrategy
			// 
			this.gb_ControlStrategy.Controls.Add(this.rb_DualSite);
			this.gb_ControlStrategy.Controls.Add(this.rb_SingleSite);
			this.gb_ControlStrategy.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gb_ControlStrategy.ForeColor = System.Drawing.Color.Black;
			this.gb_ControlStrategy.Location = new System.Drawing.Point(10, 90);
			this.gb_ControlStrategy.Margin = new System.Windows.Forms.Padding(2);
			this.gb_ControlStrategy.Name = "gb_ControlStrategy";
			this.gb_ControlStrategy.Padding = new System.Windows.Forms.Padding(2);
			this.gb_ControlStrategy.Size = new System.Drawing.Size(188, 109);
			this.gb_ControlStrategy.TabIndex = 84;
			this.gb_ControlStrategy.TabStop = false;
			this.gb_ControlStrategy.Text = "Control Strategy";
			// 
			// gb_Myonik
			// 
			this.gb_Myonik.Controls.Add(this.lbl_Myonik);
			this.gb_Myonik.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gb_Myonik.ForeColor = System.Drawing.Color.Black;
			this.gb_Myonik.Location = new System.Drawing.Point(4, 86);
			this.gb_Myonik.Margin = new System.Windows.Forms.Padding(2);
			this.gb_Myonik.Name = "gb_Myonik";
			this.gb_Myonik.Padding = new System.Windows.Forms.Padding(2);
			this.gb_Myonik.Size = new System.Drawing.Size(1071, 115);
			this.gb_Myonik.TabIndex = 97;
			this.gb_Myonik.TabStop = false;
			this.gb_Myonik.Visible = false;
			// 
			// gb_Modes
			// 
			this.gb_Modes.Controls.Add(this.lbl_GripChangeTxt);
			this.gb_Modes.Controls.Add(this.lbl_GripChange);
			this.gb_Modes.Controls.Add(this.lbl_Mode);
			this.gb_Modes.Controls.Add(this.cb_Modes);
			this.gb_Modes.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gb_Modes.ForeColor = System.Drawing.Color.Black;
			this.gb_Modes.Location = new System.Drawing.Point(202, 90);
			this.gb_Modes.Margin = new System.Windows.Forms.Padding(2);
			this.gb_Modes.Name = "gb_Modes";
			this.gb_Modes.Padding = new System.Windows.Forms.Padding(2);
			this.gb_Modes.Size = new System.Drawing.Size(407, 109);
			this.gb_Modes.TabIndex = 85;
			this.gb_Modes.TabStop = false;
			this.gb_Modes.Text = "Mode Availability";
			// 
			// lbl_GripChangeTxt
			// 
			this.lbl_GripChangeTxt.BackColor = System.Drawing.Color.Transparent;
			this.lbl_GripChangeTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_GripChangeTxt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_GripChangeTxt.Location = new System.Drawing.Point(66, 55);
			this.lbl_GripChangeTxt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_GripChangeTxt.Name = "lbl_GripChangeTxt";
			this.lbl_GripChangeTxt.Size = new System.Drawing.Size(335, 52);
			this.lbl_GripChangeTxt.TabIndex = 13;
			this.lbl_GripChangeTxt.Text = "Double open toggles between Default and Alternate grip patterns";
			// 
			// lbl_GripChange
			// 
			this.lbl_GripChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_GripChange.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_GripChange.Location = new System.Drawing.Point(5, 55);
			this.lbl_GripChange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_GripChange.Name = "lbl_GripChange";
			this.lbl_GripChange.Size = new System.Drawing.Size(57, 14);
			this.lbl_GripChange.TabIndex = 12;
			this.lbl_GripChange.Text = "Grip Info:";
			this.lbl_GripChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_Mode
			// 
			this.lbl_Mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Mode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_Mode.Location = new System.Drawing.Point(5, 31);
			this.lbl_Mode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbl_Mode.Name = "lbl_Mode";
			this.lbl_Mode.Size = new System.Drawing.Size(57, 14);
			this.lbl_Mode.TabIndex = 11;
			this.lbl_Mode.Text = "Mode:";
			this.lbl_Mode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gb_OpenCloseStrat
			// 
			this.gb_OpenCloseStrat.Controls.Add(this.rb_Electrode_B);
			this.gb_OpenCloseStrat.Controls.Add(this.rb_Electrode_A);
			this.gb_OpenCloseStrat.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gb_OpenCloseStrat.ForeColor = System.Drawing.Color.Black;
			this.gb_OpenCloseStrat.Location = new System.Drawing.Point(613, 90);
			this.gb_OpenCloseStrat.Margin = new System.Windows.Forms.Padding(2);
			this.gb_OpenCloseStrat.Name = "gb_OpenCloseStrat";
			this.gb_OpenCloseStrat.Padding = new System.Windows.Forms.Padding(2);
			this.gb_OpenCloseStrat.Size = new System.Drawing.Size(255, 109);
			this.gb_OpenCloseStrat.TabIndex = 86;
			this.gb_OpenCloseStrat.TabStop = false;
			this.gb_OpenCloseStrat.Text = "Open / Close Strategy";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.LightGray;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Location = new System.Drawing.Point(412, 21);
			this.panel2.Margin = new System.Windows.Forms.Padding(2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(5, 42);
			this.panel2.TabIndex = 87;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.LightGray;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Location = new System.Drawing.Point(677, 21);
			this.panel3.Margin = new System.Windows.Forms.Padding(2);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(5, 42);
			this.panel3.TabIndex = 88;
			// 
			// gb_ControlResponse
			// 
			this.gb_ControlResponse.Controls.Add(this.rb_Threshold);
			this.gb_ControlResponse.Controls.Add(this.rb_Proportional);
			this.gb_ControlResponse.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gb_ControlResponse.ForeColor = System.Drawing.Color.Black;
			this.gb_ControlResponse.Location = new System.Drawing.Point(872, 204);
			this.gb_ControlResponse.Margin = new System.Windows.Forms.Padding(2);
			this.gb_ControlResponse.Name = "gb_ControlResponse";
			this.gb_ControlResponse.Padding = new System.Windows.Forms.Padding(2);
			this.gb_ControlResponse.Size = new System.Drawing.Size(200, 70);
			this.gb_ControlResponse.TabIndex = 90;
			this.gb_ControlResponse.TabStop = false;
			this.gb_ControlResponse.Text = "Control Response";
			// 
			// rb_Threshold
			// 
			this.rb_Threshold.AutoSize = true;
			this.rb_Threshold.Checked = true;
			this.rb_Threshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rb_Threshold.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rb_Threshold.Location = new System.Drawing.Point(11, 44);
			this.rb_Threshold.Name = "rb_Threshold";
			this.rb_Threshold.Size = new System.Drawing.Size(72, 17);
			this.rb_Threshold.TabIndex = 1;
			this.rb_Threshold.TabStop = true;
			this.rb_Threshold.Text = "Threshold";
			this.rb_Threshold.UseVisualStyleBackColor = true;
			this.rb_Threshold.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_Proportional
			// 
			this.rb_Proportional.AutoSize = true;
			this.rb_Proportional.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rb_Proportional.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rb_Proportional.Location = new System.Drawing.Point(11, 22);
			this.rb_Proportional.Name = "rb_Proportional";
			this.rb_Proportional.Size = new System.Drawing.Size(81, 17);
			this.rb_Proportional.TabIndex = 0;
			this.rb_Proportional.Text = "Proportional";
			this.rb_Proportional.UseVisualStyleBackColor = true;
			this.rb_Proportional.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// pan_Line
			// 
			this.pan_Line.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pan_Line.AutoSize = true;
			this.pan_Line.BackColor = System.Drawing.Color.LightGray;
			this.pan_Line.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pan_Line.Location = new System.Drawing.Point(96, 80);
			this.pan_Line.Name = "pan_Line";
			this.pan_Line.Size = new System.Drawing.Size(1018, 4);
			this.pan_Line.TabIndex = 1;
			// 
			// imlst_Flags
			// 
			this.imlst_Flags.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlst_Flags.ImageStream")));
			this.imlst_Flags.TransparentColor = System.Drawing.Color.Transparent;
			this.imlst_Flags.Images.SetKeyName(0, "British.png");
			this.imlst_Flags.Images.SetKeyName(1, "French.png");
			this.imlst_Flags.Images.SetKeyName(2, "German.png");
			this.imlst_Flags.Images.SetKeyName(3, "Spanish.png");
			this.imlst_Flags.Images.SetKeyName(4, "Portuguese.png");
			this.imlst_Flags.Images.SetKeyName(5, "Italian.png");
			this.imlst_Flags.Images.SetKeyName(6, "Turkish.png");
			this.imlst_Flags.Images.SetKeyName(7, "Russian.png");
			this.imlst_Flags.Images.SetKeyName(8, "Dutch.png");
			this.imlst_Flags.Images.SetKeyName(9, "Swedish.png");
			// 
			// lbl_Language
			// 
			this.lbl_Language.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Language.Location = new System.Drawing.Point(1088, 290);
			this.lbl_Language.Name = "lbl_Language";
			this.lbl_Language.Size = new System.Drawing.Size(102, 14);
			this.lbl_Language.TabIndex = 18;
			this.lbl_Language.Text = "language";
			this.lbl_Language.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Language.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(1050, 90);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 13);
			this.label1.TabIndex = 94;
			// 
			// lbl_Changes
			// 
			this.lbl_Changes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(212)))), ((int)(((byte)(232)))));
			this.lbl_Changes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Changes.Location = new System.Drawing.Point(687, 62);
			this.lbl_Changes.Name = "lbl_Changes";
			this.lbl_Changes.Size = new System.Drawing.Size(350, 18);
			this.lbl_Changes.TabIndex = 95;
			this.lbl_Changes.Text = "Unsent changes";
			this.lbl_Changes.Visible = false;
			// 
			// btn_SendhandActive
			// 
			this.btn_SendhandActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(160)))), ((int)(((byte)(80)))));
			this.btn_SendhandActive.Location = new System.Drawing.Point(687, 21);
			this.btn_SendhandActive.Name = "btn_SendhandActive";
			this.btn_SendhandActive.Size = new System.Drawing.Size(122, 40);
			this.btn_SendhandActive.TabIndex = 96;
			this.btn_SendhandActive.Text = "button1";
			this.btn_SendhandActive.UseVisualStyleBackColor = false;
			this.btn_SendhandActive.Visible = false;
			this.btn_SendhandActive.Click += new System.EventHandler(this.btn_SendHand_Click);
			// 
			// BBMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(212)))), ((int)(((byte)(232)))));
			this.ClientSize = new System.Drawing.Size(1208, 518);
			this.Controls.Add(this.btn_SendhandActive);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbl_Language);
			this.Controls.Add(this.gb_ControlResponse);
			this.Controls.Add(this.gb_RecordInfo);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.gb_OpenCloseStrat);
			this.Controls.Add(this.gb_Modes);
			this.Controls.Add(this.gb_ControlStrategy);
			this.Controls.Add(this.gb_NonOppSec);
			this.Controls.Add(this.gb_OppSec);
			this.Controls.Add(this.gb_ChangeInd);
			this.Controls.Add(this.gb_ControlOptions);
			this.Controls.Add(this.gb_NonOppPri);
			this.Controls.Add(this.gb_OppPri);
			this.Controls.Add(this.btn_DevInfo);
			this.Controls.Add(this.lbl_ComStatus);
			this.Controls.Add(this.btn_BTCom);
			this.Controls.Add(this.btn_CoconScreen);
			this.Controls.Add(this.btn_AdvOptions);
			this.Controls.Add(this.btn_ElecScreen);
			this.Controls.Add(this.btn_RestoreDfts);
			this.Controls.Add(this.btn_History);
			this.Controls.Add(this.btn_SendHand);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.btn_ReadHand);
			this.Controls.Add(this.pan_Line);
			this.Controls.Add(this.pb_MainImage);
			this.Controls.Add(this.cb_LanguageBox);
			this.Controls.Add(this.lbl_Changes);
			this.Controls.Add(this.gb_Myonik);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(20, 20);
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(710, 545);
			this.Name = "BBMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "galnera Main";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BBMainForm_FormClosing);
			this.Load += new System.EventHandler(this.BBMainForm_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BBMainForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.pb_MainImage)).EndInit();
			this.pan_NonOppSecAlt.ResumeLayout(false);
			this.pan_NonOppSecAlt.PerformLayout();
			this.pan_NonOppSecDft.ResumeLayout(false);
			this.pan_NonOppSecDft.PerformLayout();
			this.gb_OppPri.ResumeLayout(false);
			this.pan_OppPriAlt.ResumeLayout(false);
			this.pan_OppPriAlt.PerformLayout();
			this.pan_OppPriDft.ResumeLayout(false);
			this.pan_OppPriDft.PerformLayout();
			this.gb_ChangeInd.ResumeLayout(false);
			this.gb_ChangeInd.PerformLayout();
			this.gb_NonOppPri.ResumeLayout(false);
			this.pan_NonOppPriAlt.ResumeLayout(false);
			this.pan_NonOppPriAlt.PerformLayout();
			this.pan_NonOppPriDft.ResumeLayout(false);
			this.pan_NonOppPriDft.PerformLayout();
			this.gb_ControlOptions.ResumeLayout(false);
			this.gb_ControlOptions.PerformLayout();
			this.gb_OppSec.ResumeLayout(false);
			this.pan_OppSecDft.ResumeLayout(false);
			this.pan_OppSecDft.PerformLayout();
			this.pan_OppSecAlt.ResumeLayout(false);
			this.pan_OppSecAlt.PerformLayout();
			this.gb_RecordInfo.ResumeLayout(false);
			this.gb_RecordInfo.PerformLayout();
			this.gb_NonOppSec.ResumeLayout(false);
			this.gb_ControlStrategy.ResumeLayout(false);
			this.gb_ControlStrategy.PerformLayout();
			this.gb_Myonik.ResumeLayout(false);
			this.gb_Modes.ResumeLayout(false);
			this.gb_OpenCloseStrat.ResumeLayout(false);
			this.gb_OpenCloseStrat.PerformLayout();
			this.gb_ControlResponse.ResumeLayout(false);
			this.gb_ControlResponse.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
