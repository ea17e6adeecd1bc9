#region

using System.Drawing;

#endregion

namespace synoRix
{
    /// <summary>
    ///     galnera "ElectrodeForm" Designer class
    /// </summary>
    public partial class ElectrodeForm
    {
        // ReSharper disable once RedundantNameQualifier

        /// <summary>
        ///     Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            // ReSharper disable once RedundantNameQualifier
            components = new System.ComponentModel.Container();
            // ReSharper disable once RedundantNameQualifier
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (ElectrodeForm));
            panel2 = new System.Windows.Forms.Panel();
            lbl_Chan2_Max_Prcnt = new System.Windows.Forms.Label();
            lbl_Chan2_Thresh_Prcnt = new System.Windows.Forms.Label();
            panel7 = new System.Windows.Forms.Panel();
            lbl_ebhi = new System.Windows.Forms.Label();
            lbl_ebmax0 = new System.Windows.Forms.Label();
            lbl_ebmax3 = new System.Windows.Forms.Label();
            lbl_ebmax5 = new System.Windows.Forms.Label();
            lbl_ebmax2 = new System.Windows.Forms.Label();
            lbl_ebmax1 = new System.Windows.Forms.Label();
            lbl_ebmax4 = new System.Windows.Forms.Label();
            lbl_Max_Ch_2 = new System.Windows.Forms.Label();
            panel8 = new System.Windows.Forms.Panel();
            tb_Eb_Max = new System.Windows.Forms.TrackBar();
            lbl_Thresh_Ch_2 = new System.Windows.Forms.Label();
            lbl_Signal_Ch2 = new System.Windows.Forms.Label();
            lbl_Channel_2 = new System.Windows.Forms.Label();
            panel9 = new System.Windows.Forms.Panel();
            lbl_ebon = new System.Windows.Forms.Label();
            lbl_ebon0 = new System.Windows.Forms.Label();
            lbl_ebon3 = new System.Windows.Forms.Label();
            lbl_ebon5 = new System.Windows.Forms.Label();
            lbl_ebon2 = new System.Windows.Forms.Label();
            lbl_ebon1 = new System.Windows.Forms.Label();
            lbl_ebon4 = new System.Windows.Forms.Label();
            panel10 = new System.Windows.Forms.Panel();
            tb_Eb_ON = new System.Windows.Forms.TrackBar();
            pan_Elec_B = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            lbl_Chan1_Max_Prcnt = new System.Windows.Forms.Label();
            panel6 = new System.Windows.Forms.Panel();
            lbl_eahi = new System.Windows.Forms.Label();
            lbl_eamax0 = new System.Windows.Forms.Label();
            lbl_eamax3 = new System.Windows.Forms.Label();
            lbl_eamax5 = new System.Windows.Forms.Label();
            lbl_eamax2 = new System.Windows.Forms.Label();
            lbl_eamax1 = new System.Windows.Forms.Label();
            lbl_eamax4 = new System.Windows.Forms.Label();
            lbl_Chan1_Thresh_Prcnt = new System.Windows.Forms.Label();
            lbl_Max_Ch_1 = new System.Windows.Forms.Label();
            panel20 = new System.Windows.Forms.Panel();
            tb_Ea_MAX = new System.Windows.Forms.TrackBar();
            lbl_Thresh_Ch_1 = new System.Windows.Forms.Label();
            lbl_Signal_Ch1 = new System.Windows.Forms.Label();
            lbl_Channel_1 = new System.Windows.Forms.Label();
            panel13 = new System.Windows.Forms.Panel();
            lbl_eaon = new System.Windows.Forms.Label();
            lbl_eaon0 = new System.Windows.Forms.Label();
            lbl_eaon3 = new System.Windows.Forms.Label();
            lbl_eaon5 = new System.Windows.Forms.Label();
            lbl_eaon2 = new System.Windows.Forms.Label();
            lbl_eaon1 = new System.Windows.Forms.Label();
            lbl_eaon4 = new System.Windows.Forms.Label();
            panel5 = new System.Windows.Forms.Panel();
            tb_Ea_ON = new System.Windows.Forms.TrackBar();
            pan_Elec_A = new System.Windows.Forms.Panel();
            btn_Close = new System.Windows.Forms.Button();
            lbl_Title = new System.Windows.Forms.Label();
            lbl_ComStatus = new System.Windows.Forms.Label();
            tmr_VuMeter = new System.Windows.Forms.Timer(components);
            cb_Animate = new System.Windows.Forms.CheckBox();
            imlst_Finger1 = new System.Windows.Forms.ImageList(components);
            AnimTimer = new System.Windows.Forms.Timer(components);
            imlst_Finger2 = new System.Windows.Forms.ImageList(components);
            imlst_Finger3 = new System.Windows.Forms.ImageList(components);
            imlst_Finger4 = new System.Windows.Forms.ImageList(components);
            imlst_Thumb_Opp = new System.Windows.Forms.ImageList(components);
            imlst_Palm_Opp = new System.Windows.Forms.ImageList(components);
            pan_Hand = new System.Windows.Forms.Panel();
            pan_CmdRetry = new System.Windows.Forms.Panel();
            btn_Cancel = new System.Windows.Forms.Button();
            lbl_ProgTitle = new System.Windows.Forms.Label();
            lbl_AnimGripTitle = new System.Windows.Forms.Label();
            imlst_Thumb_NonOpp = new System.Windows.Forms.ImageList(components);
            imlst_Palm_NonOpp = new System.Windows.Forms.ImageList(components);
            btn_Restore = new System.Windows.Forms.Button();
            btn_ClearMaxLevel = new System.Windows.Forms.Button();
            gb_DigitPos = new System.Windows.Forms.GroupBox();
            lbl_Eb_Val = new System.Windows.Forms.Label();
            lbl_Eb = new System.Windows.Forms.Label();
            lbl_Ea_Val = new System.Windows.Forms.Label();
            lbl_Ea = new System.Windows.Forms.Label();
            lbl_ThumbVal = new System.Windows.Forms.Label();
            lbl_LittleVal = new System.Windows.Forms.Label();
            lbl_RingVal = new System.Windows.Forms.Label();
            lbl_MiddleVal = new System.Windows.Forms.Label();
            lbl_IndexVal = new System.Windows.Forms.Label();
            lbl_Thumb = new System.Windows.Forms.Label();
            lbl_Little = new System.Windows.Forms.Label();
            lbl_Ring = new System.Windows.Forms.Label();
            lbl_Middle = new System.Windows.Forms.Label();
            lbl_Index = new System.Windows.Forms.Label();
            lbl_Line = new System.Windows.Forms.Label();
            cb_AnimGrips = new System.Windows.Forms.ComboBox();
            lbl_Grips = new System.Windows.Forms.Label();
            cb_FlipHand = new System.Windows.Forms.CheckBox();
            lbl_HandVer = new System.Windows.Forms.Label();
            tmr_ComsTimer = new System.Windows.Forms.Timer(components);
            tmr_Init = new System.Windows.Forms.Timer(components);
            btn_SendHand = new System.Windows.Forms.Button();
            lbl_Changes = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            btn_SendHandActive = new System.Windows.Forms.Button();
            cb_Zoom = new System.Windows.Forms.CheckBox();
            panel2.SuspendLayout();
            panel7.SuspendLayout();
            panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (tb_Eb_Max)).BeginInit();
            panel9.SuspendLayout();
            panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (tb_Eb_ON)).BeginInit();
            panel1.SuspendLayout();
            panel6.SuspendLayout();
            panel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (tb_Ea_MAX)).BeginInit();
            panel13.SuspendLayout();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (tb_Ea_ON)).BeginInit();
            pan_Hand.SuspendLayout();
            pan_CmdRetry.SuspendLayout();
            gb_DigitPos.SuspendLayout();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.AutoSize = true;
            panel2.BackColor = System.Drawing.Color.White;
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel2.Controls.Add(lbl_Chan2_Max_Prcnt);
            panel2.Controls.Add(lbl_Chan2_Thresh_Prcnt);
            panel2.Controls.Add(panel7);
            panel2.Controls.Add(lbl_Max_Ch_2);
            panel2.Controls.Add(panel8);
            panel2.Controls.Add(lbl_Thresh_Ch_2);
            panel2.Controls.Add(lbl_Signal_Ch2);
            panel2.Controls.Add(lbl_Channel_2);
            panel2.Controls.Add(panel9);
            panel2.Controls.Add(panel10);
            panel2.Controls.Add(pan_Elec_B);
            panel2.Location = new System.Drawing.Point(714, 86);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(275, 434);
            panel2.TabIndex = 9;
            // 
            // lbl_Chan2_Max_Prcnt
            // 
            lbl_Chan2_Max_Prcnt.Location = new System.Drawing.Point(164, 42);
            lbl_Chan2_Max_Prcnt.Name = "lbl_Chan2_Max_Prcnt";
            lbl_Chan2_Max_Prcnt.Size = new System.Drawing.Size(51, 14);
            lbl_Chan2_Max_Prcnt.TabIndex = 18;
            lbl_Chan2_Max_Prcnt.Text = "100";
            lbl_Chan2_Max_Prcnt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Chan2_Thresh_Prcnt
            // 
            lbl_Chan2_Thresh_Prcnt.Location = new System.Drawing.Point(55, 42);
            lbl_Chan2_Thresh_Prcnt.Name = "lbl_Chan2_Thresh_Prcnt";
            lbl_Chan2_Thresh_Prcnt.Size = new System.Drawing.Size(51, 14);
            lbl_Chan2_Thresh_Prcnt.TabIndex = 17;
            lbl_Chan2_Thresh_Prcnt.Text = "100";
            lbl_Chan2_Thresh_Prcnt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel7
            // 
            panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel7.Controls.Add(lbl_ebhi);
            panel7.Controls.Add(lbl_ebmax0);
            panel7.Controls.Add(lbl_ebmax3);
            panel7.Controls.Add(lbl_ebmax5);
            panel7.Controls.Add(lbl_ebmax2);
            panel7.Controls.Add(lbl_ebmax1);
            panel7.Controls.Add(lbl_ebmax4);
            panel7.Location = new System.Drawing.Point(218, 56);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(45, 360);
            panel7.TabIndex = 9;
            // 
            // lbl_ebhi
            // 
            lbl_ebhi.AutoSize = true;
            lbl_ebhi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_ebhi.ForeColor = System.Drawing.Color.Black;
            lbl_ebhi.Location = new System.Drawing.Point(-3, 238);
            lbl_ebhi.Name = "lbl_ebhi";
            lbl_ebhi.Size = new System.Drawing.Size(27, 13);
            lbl_ebhi.TabIndex = 8;
            lbl_ebhi.Text = "- Hi";
            lbl_ebhi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ebmax0
            // 
            lbl_ebmax0.AutoSize = true;
            lbl_ebmax0.Location = new System.Drawing.Point(3, 334);
            lbl_ebmax0.Name = "lbl_ebmax0";
            lbl_ebmax0.Size = new System.Drawing.Size(13, 13);
            lbl_ebmax0.TabIndex = 6;
            lbl_ebmax0.Text = "0";
            // 
            // lbl_ebmax3
            // 
            lbl_ebmax3.AutoSize = true;
            lbl_ebmax3.Location = new System.Drawing.Point(3, 140);
            lbl_ebmax3.Name = "lbl_ebmax3";
            lbl_ebmax3.Size = new System.Drawing.Size(19, 13);
            lbl_ebmax3.TabIndex = 3;
            lbl_ebmax3.Text = "60";
            // 
            // lbl_ebmax5
            // 
            lbl_ebmax5.AutoSize = true;
            lbl_ebmax5.Location = new System.Drawing.Point(3, 12);
            lbl_ebmax5.Name = "lbl_ebmax5";
            lbl_ebmax5.Size = new System.Drawing.Size(25, 13);
            lbl_ebmax5.TabIndex = 1;
            lbl_ebmax5.Text = "100";
            // 
            // lbl_ebmax2
            // 
            lbl_ebmax2.AutoSize = true;
            lbl_ebmax2.Location = new System.Drawing.Point(3, 206);
            lbl_ebmax2.Name = "lbl_ebmax2";
            lbl_ebmax2.Size = new System.Drawing.Size(19, 13);
            lbl_ebmax2.TabIndex = 4;
            lbl_ebmax2.Text = "40";
            // 
            // lbl_ebmax1
            // 
            lbl_ebmax1.AutoSize = true;
            lbl_ebmax1.Location = new System.Drawing.Point(3, 270);
            lbl_ebmax1.Name = "lbl_ebmax1";
            lbl_ebmax1.Size = new System.Drawing.Size(19, 13);
            lbl_ebmax1.TabIndex = 5;
            lbl_ebmax1.Text = "20";
            // 
            // lbl_ebmax4
            // 
            lbl_ebmax4.AutoSize = true;
            lbl_ebmax4.Location = new System.Drawing.Point(3, 74);
            lbl_ebmax4.Name = "lbl_ebmax4";
            lbl_ebmax4.Size = new System.Drawing.Size(19, 13);
            lbl_ebmax4.TabIndex = 2;
            lbl_ebmax4.Text = "80";
            // 
            // lbl_Max_Ch_2
            // 
            lbl_Max_Ch_2.Location = new System.Drawing.Point(148, 27);
            lbl_Max_Ch_2.Name = "lbl_Max_Ch_2";
            lbl_Max_Ch_2.Size = new System.Drawing.Size(80, 14);
            lbl_Max_Ch_2.TabIndex = 16;
            lbl_Max_Ch_2.Text = "Maximum";
            lbl_Max_Ch_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel8
            // 
            panel8.AccessibleRole = System.Windows.Forms.AccessibleRole.OutlineButton;
            panel8.AutoSize = true;
            panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel8.Controls.Add(tb_Eb_Max);
            panel8.Location = new System.Drawing.Point(164, 56);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(53, 360);
            panel8.TabIndex = 3;
            // 
            // tb_Eb_Max
            // 
            tb_Eb_Max.AutoSize = false;
            tb_Eb_Max.Location = new System.Drawing.Point(6, 2);
            tb_Eb_Max.Maximum = 100;
            tb_Eb_Max.Name = "tb_Eb_Max";
            tb_Eb_Max.Orientation = System.Windows.Forms.Orientation.Vertical;
            tb_Eb_Max.Size = new System.Drawing.Size(42, 353);
            tb_Eb_Max.TabIndex = 0;
            tb_Eb_Max.TickFrequency = 5;
            tb_Eb_Max.TickStyle = System.Windows.Forms.TickStyle.Both;
            tb_Eb_Max.Value = 11;
            tb_Eb_Max.Scroll += tb_EbMax_Scroll;
            // 
            // lbl_Thresh_Ch_2
            // 
            lbl_Thresh_Ch_2.Location = new System.Drawing.Point(41, 27);
            lbl_Thresh_Ch_2.Name = "lbl_Thresh_Ch_2";
            lbl_Thresh_Ch_2.Size = new System.Drawing.Size(80, 14);
            lbl_Thresh_Ch_2.TabIndex = 12;
            lbl_Thresh_Ch_2.Text = "Threshold";
            lbl_Thresh_Ch_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Signal_Ch2
            // 
            lbl_Signal_Ch2.Location = new System.Drawing.Point(112, 406);
            lbl_Signal_Ch2.Name = "lbl_Signal_Ch2";
            lbl_Signal_Ch2.Size = new System.Drawing.Size(48, 14);
            lbl_Signal_Ch2.TabIndex = 11;
            lbl_Signal_Ch2.Text = "Signal";
            lbl_Signal_Ch2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Channel_2
            // 
            lbl_Channel_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Channel_2.ForeColor = System.Drawing.SystemColors.Desktop;
            lbl_Channel_2.Location = new System.Drawing.Point(11, 3);
            lbl_Channel_2.Name = "lbl_Channel_2";
            lbl_Channel_2.Size = new System.Drawing.Size(252, 14);
            lbl_Channel_2.TabIndex = 10;
            lbl_Channel_2.Text = "Channel 2";
            lbl_Channel_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbl_Channel_2.Visible = false;
            // 
            // panel9
            // 
            panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel9.Controls.Add(lbl_ebon);
            panel9.Controls.Add(lbl_ebon0);
            panel9.Controls.Add(lbl_ebon3);
            panel9.Controls.Add(lbl_ebon5);
            panel9.Controls.Add(lbl_ebon2);
            panel9.Controls.Add(lbl_ebon1);
            panel9.Controls.Add(lbl_ebon4);
            panel9.Location = new System.Drawing.Point(11, 56);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(45, 360);
            panel9.TabIndex = 9;
            // 
            // lbl_ebon
            // 
            lbl_ebon.AutoSize = true;
            lbl_ebon.BackColor = System.Drawing.Color.Transparent;
            lbl_ebon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_ebon.ForeColor = System.Drawing.Color.Black;
            lbl_ebon.Location = new System.Drawing.Point(15, 298);
            lbl_ebon.Name = "lbl_ebon";
            lbl_ebon.Size = new System.Drawing.Size(31, 13);
            lbl_ebon.TabIndex = 102;
            lbl_ebon.Text = "On -";
            lbl_ebon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ebon0
            // 
            lbl_ebon0.AutoSize = true;
            lbl_ebon0.Location = new System.Drawing.Point(22, 334);
            lbl_ebon0.Name = "lbl_ebon0";
            lbl_ebon0.Size = new System.Drawing.Size(13, 13);
            lbl_ebon0.TabIndex = 6;
            lbl_ebon0.Text = "0";
            // 
            // lbl_ebon3
            // 
            lbl_ebon3.AutoSize = true;
            lbl_ebon3.Location = new System.Drawing.Point(15, 140);
            lbl_ebon3.Name = "lbl_ebon3";
            lbl_ebon3.Size = new System.Drawing.Size(19, 13);
            lbl_ebon3.TabIndex = 3;
            lbl_ebon3.Text = "60";
            // 
            // lbl_ebon5
            // 
            lbl_ebon5.AutoSize = true;
            lbl_ebon5.Location = new System.Drawing.Point(13, 12);
            lbl_ebon5.Name = "lbl_ebon5";
            lbl_ebon5.Size = new System.Drawing.Size(25, 13);
            lbl_ebon5.TabIndex = 1;
            lbl_ebon5.Text = "100";
            // 
            // lbl_ebon2
            // 
            lbl_ebon2.AutoSize = true;
            lbl_ebon2.Location = new System.Drawing.Point(15, 206);
            lbl_ebon2.Name = "lbl_ebon2";
            lbl_ebon2.Size = new System.Drawing.Size(19, 13);
            lbl_ebon2.TabIndex = 4;
            lbl_ebon2.Text = "40";
            // 
            // lbl_ebon1
            // 
            lbl_ebon1.AutoSize = true;
            lbl_ebon1.Location = new System.Drawing.Point(15, 270);
            lbl_ebon1.Name = "lbl_ebon1";
            lbl_ebon1.Size = new System.Drawing.Size(19, 13);
            lbl_ebon1.TabIndex = 5;
            lbl_ebon1.Text = "20";
            // 
            // lbl_ebon4
            // 
            lbl_ebon4.AutoSize = true;
            lbl_ebon4.Location = new System.Drawing.Point(15, 74);
            lbl_ebon4.Name = "lbl_ebon4";
            lbl_ebon4.Size = new System.Drawing.Size(19, 13);
            lbl_ebon4.TabIndex = 2;
            lbl_ebon4.Text = "80";
            // 
            // panel10
            // 
            panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel10.Controls.Add(tb_Eb_ON);
            panel10.Location = new System.Drawing.Point(58, 56);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(51, 360);
            panel10.TabIndex = 1;
            // 
            // tb_Eb_ON
            // 
            tb_Eb_ON.AutoSize = false;
            tb_Eb_ON.Location = new System.Drawing.Point(6, 2);
            tb_Eb_ON.Maximum = 100;
            tb_Eb_ON.Name = "tb_Eb_ON";
            tb_Eb_ON.Orientation = System.Windows.Forms.Orientation.Vertical;
            tb_Eb_ON.Size = new System.Drawing.Size(42, 353);
            tb_Eb_ON.TabIndex = 0;
            tb_Eb_ON.TickFrequency = 5;
            tb_Eb_ON.TickStyle = System.Windows.Forms.TickStyle.Both;
            tb_Eb_ON.Value = 11;
            tb_Eb_ON.Scroll += tb_Eb_ON_Scroll;
            // 
            // pan_Elec_B
            // 
            pan_Elec_B.AutoSize = true;
            pan_Elec_B.BackColor = System.Drawing.Color.WhiteSmoke;
            pan_Elec_B.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pan_Elec_B.Location = new System.Drawing.Point(114, 72);
            pan_Elec_B.Name = "pan_Elec_B";
            pan_Elec_B.Size = new System.Drawing.Size(45, 329);
            pan_Elec_B.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
                            System.Windows.Forms.AnchorStyles.Left;
            panel1.AutoSize = true;
            panel1.BackColor = System.Drawing.Color.White;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel1.Controls.Add(lbl_Chan1_Max_Prcnt);
            panel1.Controls.Add(panel6);
            panel1.Controls.Add(lbl_Chan1_Thresh_Prcnt);
            panel1.Controls.Add(lbl_Max_Ch_1);
            panel1.Controls.Add(panel20);
            panel1.Controls.Add(lbl_Thresh_Ch_1);
            panel1.Controls.Add(lbl_Signal_Ch1);
            panel1.Controls.Add(lbl_Channel_1);
            panel1.Controls.Add(panel13);
            panel1.Controls.Add(panel5);
            panel1.Controls.Add(pan_Elec_A);
            panel1.Location = new System.Drawing.Point(19, 86);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(275, 434);
            panel1.TabIndex = 0;
            // 
            // lbl_Chan1_Max_Prcnt
            // 
            lbl_Chan1_Max_Prcnt.Location = new System.Drawing.Point(164, 42);
            lbl_Chan1_Max_Prcnt.Name = "lbl_Chan1_Max_Prcnt";
            lbl_Chan1_Max_Prcnt.Size = new System.Drawing.Size(51, 14);
            lbl_Chan1_Max_Prcnt.TabIndex = 27;
            lbl_Chan1_Max_Prcnt.Text = "100";
            lbl_Chan1_Max_Prcnt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel6.Controls.Add(lbl_eahi);
            panel6.Controls.Add(lbl_eamax0);
            panel6.Controls.Add(lbl_eamax3);
            panel6.Controls.Add(lbl_eamax5);
            panel6.Controls.Add(lbl_eamax2);
            panel6.Controls.Add(lbl_eamax1);
            panel6.Controls.Add(lbl_eamax4);
            panel6.Location = new System.Drawing.Point(218, 56);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(45, 360);
            panel6.TabIndex = 9;
            // 
            // lbl_eahi
            // 
            lbl_eahi.AutoSize = true;
            lbl_eahi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_eahi.ForeColor = System.Drawing.Color.Black;
            lbl_eahi.Location = new System.Drawing.Point(-3, 238);
            lbl_eahi.Name = "lbl_eahi";
            lbl_eahi.Size = new System.Drawing.Size(27, 13);
            lbl_eahi.TabIndex = 7;
            lbl_eahi.Text = "- Hi";
            lbl_eahi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_eamax0
            // 
            lbl_eamax0.AutoSize = true;
            lbl_eamax0.Location = new System.Drawing.Point(4, 334);
            lbl_eamax0.Name = "lbl_eamax0";
            lbl_eamax0.Size = new System.Drawing.Size(13, 13);
            lbl_eamax0.TabIndex = 6;
            lbl_eamax0.Text = "0";
            // 
            // lbl_eamax3
            // 
            lbl_eamax3.AutoSize = true;
            lbl_eamax3.Location = new System.Drawing.Point(4, 140);
            lbl_eamax3.Name = "lbl_eamax3";
            lbl_eamax3.Size = new System.Drawing.Size(19, 13);
            lbl_eamax3.TabIndex = 3;
            lbl_eamax3.Text = "60";
            lbl_eamax3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_eamax5
            // 
            lbl_eamax5.AutoSize = true;
            lbl_eamax5.Location = new System.Drawing.Point(4, 12);
            lbl_eamax5.Name = "lbl_eamax5";
            lbl_eamax5.Size = new System.Drawing.Size(25, 13);
            lbl_eamax5.TabIndex = 1;
            lbl_eamax5.Text = "100";
            lbl_eamax5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_eamax2
            // 
            lbl_eamax2.AutoSize = true;
            lbl_eamax2.Location = new System.Drawing.Point(4, 206);
            lbl_eamax2.Name = "lbl_eamax2";
            lbl_eamax2.Size = new System.Drawing.Size(19, 13);
            lbl_eamax2.TabIndex = 4;
            lbl_eamax2.Text = "40";
            // 
            // lbl_eamax1
            // 
            lbl_eamax1.AutoSize = true;
            lbl_eamax1.Location = new System.Drawing.Point(4, 270);
            lbl_eamax1.Name = "lbl_eamax1";
            lbl_eamax1.Size = new System.Drawing.Size(19, 13);
            lbl_eamax1.TabIndex = 5;
            lbl_eamax1.Text = "20";
            // 
            // lbl_eamax4
            // 
            lbl_eamax4.AutoSize = true;
            lbl_eamax4.Location = new System.Drawing.Point(4, 74);
            lbl_eamax4.Name = "lbl_eamax4";
            lbl_eamax4.Size = new System.Drawing.Size(19, 13);
            lbl_eamax4.TabIndex = 2;
            lbl_eamax4.Text = "80";
            lbl_eamax4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Chan1_Thresh_Prcnt
            // 
            lbl_Chan1_Thresh_Prcnt.Location = new System.Drawing.Point(58, 42);
            lbl_Chan1_Thresh_Prcnt.Name = "lbl_Chan1_Thresh_Prcnt";
            lbl_Chan1_Thresh_Prcnt.Size = new System.Drawing.Size(51, 14);
            lbl_Chan1_Thresh_Prcnt.TabIndex = 26;
            lbl_Chan1_Thresh_Prcnt.Text = "100";
            lbl_Chan1_Thresh_Prcnt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Max_Ch_1
            // 
            lbl_Max_Ch_1.Location = new System.Drawing.Point(148, 27);
            lbl_Max_Ch_1.Name = "lbl_Max_Ch_1";
            lbl_Max_Ch_1.Size = new System.Drawing.Size(80, 14);
            lbl_Max_Ch_1.TabIndex = 16;
            lbl_Max_Ch_1.Text = "Maximum";
            lbl_Max_Ch_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel20
            // 
            panel20.AutoSize = true;
            panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel20.Controls.Add(tb_Ea_MAX);
            panel20.Location = new System.Drawing.Point(164, 56);
            panel20.Name = "panel20";
            panel20.Size = new System.Drawing.Size(53, 360);
            panel20.TabIndex = 3;
            // 
            // tb_Ea_MAX
            // 
            tb_Ea_MAX.AutoSize = false;
            tb_Ea_MAX.Location = new System.Drawing.Point(6, 2);
            tb_Ea_MAX.Maximum = 100;
            tb_Ea_MAX.Name = "tb_Ea_MAX";
            tb_Ea_MAX.Orientation = System.Windows.Forms.Orientation.Vertical;
            tb_Ea_MAX.Size = new System.Drawing.Size(42, 353);
            tb_Ea_MAX.TabIndex = 0;
            tb_Ea_MAX.TickFrequency = 5;
            tb_Ea_MAX.TickStyle = System.Windows.Forms.TickStyle.Both;
            tb_Ea_MAX.Value = 29;
            tb_Ea_MAX.Scroll += tb_Ea_MAX_Scroll;
            // 
            // lbl_Thresh_Ch_1
            // 
            lbl_Thresh_Ch_1.Location = new System.Drawing.Point(41, 27);
            lbl_Thresh_Ch_1.Name = "lbl_Thresh_Ch_1";
            lbl_Thresh_Ch_1.Size = new System.Drawing.Size(80, 14);
            lbl_Thresh_Ch_1.TabIndex = 12;
            lbl_Thresh_Ch_1.Text = "Threshold";
            lbl_Thresh_Ch_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Signal_Ch1
            // 
            lbl_Signal_Ch1.Location = new System.Drawing.Point(113, 406);
            lbl_Signal_Ch1.Name = "lbl_Signal_Ch1";
            lbl_Signal_Ch1.Size = new System.Drawing.Size(48, 14);
            lbl_Signal_Ch1.TabIndex = 11;
            lbl_Signal_Ch1.Text = "Signal";
            lbl_Signal_Ch1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Channel_1
            // 
            lbl_Channel_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Channel_1.ForeColor = System.Drawing.SystemColors.Desktop;
            lbl_Channel_1.Location = new System.Drawing.Point(12, 3);
            lbl_Channel_1.Name = "lbl_Channel_1";
            lbl_Channel_1.Size = new System.Drawing.Size(251, 14);
            lbl_Channel_1.TabIndex = 10;
            lbl_Channel_1.Text = "Channel 1";
            lbl_Channel_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbl_Channel_1.Visible = false;
            // 
            // panel13
            // 
            panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel13.Controls.Add(lbl_eaon);
            panel13.Controls.Add(lbl_eaon0);
            panel13.Controls.Add(lbl_eaon3);
            panel13.Controls.Add(lbl_eaon5);
            panel13.Controls.Add(lbl_eaon2);
            panel13.Controls.Add(lbl_eaon1);
            panel13.Controls.Add(lbl_eaon4);
            panel13.Location = new System.Drawing.Point(12, 56);
            panel13.Name = "panel13";
            panel13.Size = new System.Drawing.Size(45, 360);
            panel13.TabIndex = 9;
            // 
            // lbl_eaon
            // 
            lbl_eaon.AutoSize = true;
            lbl_eaon.BackColor = System.Drawing.Color.Transparent;
            lbl_eaon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_eaon.ForeColor = System.Drawing.Color.Black;
            lbl_eaon.Location = new System.Drawing.Point(15, 298);
            lbl_eaon.Name = "lbl_eaon";
            lbl_eaon.Size = new System.Drawing.Size(31, 13);
            lbl_eaon.TabIndex = 101;
            lbl_eaon.Text = "On -";
            lbl_eaon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_eaon0
            // 
            lbl_eaon0.AutoSize = true;
            lbl_eaon0.Location = new System.Drawing.Point(18, 334);
            lbl_eaon0.Name = "lbl_eaon0";
            lbl_eaon0.Size = new System.Drawing.Size(13, 13);
            lbl_eaon0.TabIndex = 6;
            lbl_eaon0.Text = "0";
            // 
            // lbl_eaon3
            // 
            lbl_eaon3.AutoSize = true;
            lbl_eaon3.Location = new System.Drawing.Point(12, 140);
            lbl_eaon3.Name = "lbl_eaon3";
            lbl_eaon3.Size = new System.Drawing.Size(19, 13);
            lbl_eaon3.TabIndex = 3;
            lbl_eaon3.Text = "60";
            // 
            // lbl_eaon5
            // 
            lbl_eaon5.AutoSize = true;
            lbl_eaon5.Location = new System.Drawing.Point(10, 12);
            lbl_eaon5.Name = "lbl_eaon5";
            lbl_eaon5.Size = new System.Drawing.Size(25, 13);
            lbl_eaon5.TabIndex = 1;
            lbl_eaon5.Text = "100";
            // 
            // lbl_eaon2
            // 
            lbl_eaon2.AutoSize = true;
            lbl_eaon2.Location = new System.Drawing.Point(12, 206);
            lbl_eaon2.Name = "lbl_eaon2";
            lbl_eaon2.Size = new System.Drawing.Size(19, 13);
            lbl_eaon2.TabIndex = 4;
            lbl_eaon2.Text = "40";
            // 
            // lbl_eaon1
            // 
            lbl_eaon1.AutoSize = true;
            lbl_eaon1.Location = new System.Drawing.Point(12, 270);
            lbl_eaon1.Name = "lbl_eaon1";
            lbl_eaon1.Size = new System.Drawing.Size(19, 13);
            lbl_eaon1.TabIndex = 5;
            lbl_eaon1.Text = "20";
            // 
            // lbl_eaon4
            // 
            lbl_eaon4.AutoSize = true;
            lbl_eaon4.Location = new System.Drawing.Point(12, 74);
            lbl_eaon4.Name = "lbl_eaon4";
            lbl_eaon4.Size = new System.Drawing.Size(19, 13);
            lbl_eaon4.TabIndex = 2;
            lbl_eaon4.Text = "80";
            // 
            // panel5
            // 
            panel5.AutoSize = true;
            panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel5.Controls.Add(tb_Ea_ON);
            panel5.Location = new System.Drawing.Point(58, 56);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(51, 360);
            panel5.TabIndex = 1;
            // 
            // tb_Ea_ON
            // 
            tb_Ea_ON.AutoSize = false;
            tb_Ea_ON.Location = new System.Drawing.Point(3, 2);
            tb_Ea_ON.Maximum = 100;
            tb_Ea_ON.Name = "tb_Ea_ON";
            tb_Ea_ON.Orientation = System.Windows.Forms.Orientation.Vertical;
            tb_Ea_ON.Size = new System.Drawing.Size(42, 353);
            tb_Ea_ON.TabIndex = 0;
            tb_Ea_ON.TickFrequency = 5;
            tb_Ea_ON.TickStyle = System.Windows.Forms.TickStyle.Both;
            tb_Ea_ON.Value = 11;
            tb_Ea_ON.Scroll += tb_Ea_ON_Scroll;
            // 
            // pan_Elec_A
            // 
            pan_Elec_A.AutoSize = true;
            pan_Elec_A.BackColor = System.Drawing.Color.WhiteSmoke;
            pan_Elec_A.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pan_Elec_A.Location = new System.Drawing.Point(114, 72);
            pan_Elec_A.Name = "pan_Elec_A";
            pan_Elec_A.Size = new System.Drawing.Size(45, 329);
            pan_Elec_A.TabIndex = 0;
            // 
            // btn_Close
            // 
            btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btn_Close.Location = new System.Drawing.Point(917, 8);
            btn_Close.Name = "btn_Close";
            btn_Close.Size = new System.Drawing.Size(110, 48);
            btn_Close.TabIndex = 1;
            btn_Close.Text = "Close";
            btn_Close.UseVisualStyleBackColor = true;
            btn_Close.Click += btn_Close_Click;
            // 
            // lbl_Title
            // 
            lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Title.Location = new System.Drawing.Point(35, 14);
            lbl_Title.Name = "lbl_Title";
            lbl_Title.Size = new System.Drawing.Size(360, 56);
            lbl_Title.TabIndex = 15;
            lbl_Title.Text = "Myo Configuration / Trainer";
            // 
            // lbl_ComStatus
            // 
            lbl_ComStatus.BackColor = System.Drawing.Color.Red;
            lbl_ComStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbl_ComStatus.Location = new System.Drawing.Point(401, 13);
            lbl_ComStatus.Name = "lbl_ComStatus";
            lbl_ComStatus.Size = new System.Drawing.Size(95, 38);
            lbl_ComStatus.TabIndex = 1;
            lbl_ComStatus.Text = "Disconnected";
            lbl_ComStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmr_VuMeter
            // 
            tmr_VuMeter.Interval = 3000;
            tmr_VuMeter.Tick += tmr_VuMeter_Tick;
            // 
            // cb_Animate
            // 
            cb_Animate.Location = new System.Drawing.Point(301, 499);
            cb_Animate.Margin = new System.Windows.Forms.Padding(2);
            cb_Animate.Name = "cb_Animate";
            cb_Animate.Size = new System.Drawing.Size(144, 18);
            cb_Animate.TabIndex = 31;
            cb_Animate.Text = "Animate";
            cb_Animate.UseVisualStyleBackColor = true;
            cb_Animate.CheckedChanged += cb_Animate_CheckedChanged;
            // 
            // imlst_Finger1
            // 
            imlst_Finger1.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imlst_Finger1.ImageStream")));
            imlst_Finger1.TransparentColor = System.Drawing.Color.Transparent;
            imlst_Finger1.Images.SetKeyName(0, "galnera-animation-5-MR_1-copy_0000_galnera-animation-5-MR_1-copy.png");
            imlst_Finger1.Images.SetKeyName(1, "galnera-animation-5-MR_1-copy_0001_galnera-animation-5-MR_2-copy.png");
            imlst_Finger1.Images.SetKeyName(2, "galnera-animation-5-MR_1-copy_0002_galnera-animation-5-MR_3-copy.png");
            imlst_Finger1.Images.SetKeyName(3, "galnera-animation-5-MR_1-copy_0003_galnera-animation-5-MR_4-copy.png");
            imlst_Finger1.Images.SetKeyName(4, "galnera-animation-5-MR_1-copy_0004_galnera-animation-5-MR_5-copy.png");
            imlst_Finger1.Images.SetKeyName(5, "galnera-animation-5-MR_1-copy_0005_galnera-animation-5-MR_6-copy.png");
            imlst_Finger1.Images.SetKeyName(6, "galnera-animation-5-MR_1-copy_0006_galnera-animation-5-MR_7-copy.png");
            imlst_Finger1.Images.SetKeyName(7, "galnera-animation-5-MR_1-copy_0007_galnera-animation-5-MR_8-copy.png");
            imlst_Finger1.Images.SetKeyName(8, "galnera-animation-5-MR_1-copy_0008_galnera-animation-5-MR_9-copy.png");
            imlst_Finger1.Images.SetKeyName(9, "galnera-animation-5-MR_1-copy_0009_galnera-animation-5-MR_10-copy.png");
            imlst_Finger1.Images.SetKeyName(10, "galnera-animation-5-MR_1-copy_0010_galnera-animation-5-MR_11-copy.png");
            imlst_Finger1.Images.SetKeyName(11, "galnera-animation-5-MR_1-copy_0011_galnera-animation-5-MR_12-copy.png");
            imlst_Finger1.Images.SetKeyName(12, "galnera-animation-5-MR_1-copy_0012_galnera-animation-5-MR_13-copy.png");
            imlst_Finger1.Images.SetKeyName(13, "galnera-animation-5-MR_1-copy_0013_galnera-animation-5-MR_14-copy.png");
            imlst_Finger1.Images.SetKeyName(14, "galnera-animation-5-MR_1-copy_0014_galnera-animation-5-MR_15-copy.png");
            imlst_Finger1.Images.SetKeyName(15, "galnera-animation-5-MR_1-copy_0015_galnera-animation-5-MR_16-copy.png");
            imlst_Finger1.Images.SetKeyName(16, "galnera-animation-5-MR_1-copy_0016_galnera-animation-5-MR_17-copy.png");
            imlst_Finger1.Images.SetKeyName(17, "galnera-animation-5-MR_1-copy_0017_galnera-animation-5-MR_18-copy.png");
            imlst_Finger1.Images.SetKeyName(18, "galnera-animation-5-MR_1-copy_0018_galnera-animation-5-MR_19-copy.png");
            imlst_Finger1.Images.SetKeyName(19, "galnera-animation-5-MR_1-copy_0019_galnera-animation-5-MR_20-copy.png");
            imlst_Finger1.Images.SetKeyName(20, "galnera-animation-5-MR_1-copy_0020_galnera-animation-5-MR_21-copy.png");
            imlst_Finger1.Images.SetKeyName(21, "galnera-animation-5-MR_1-copy_0021_galnera-animation-5-MR_22-copy.png");
            imlst_Finger1.Images.SetKeyName(22, "galnera-animation-5-MR_1-copy_0022_galnera-animation-5-MR_23-copy.png");
            imlst_Finger1.Images.SetKeyName(23, "galnera-animation-5-MR_1-copy_0023_galnera-animation-5-MR_24-copy.png");
            imlst_Finger1.Images.SetKeyName(24, "galnera-animation-5-MR_1-copy_0024_galnera-animation-5-MR_25-copy.png");
            imlst_Finger1.Images.SetKeyName(25, "galnera-animation-5-MR_1-copy_0025_galnera-animation-5-MR_26-copy.png");
            imlst_Finger1.Images.SetKeyName(26, "galnera-animation-5-MR_1-copy_0026_galnera-animation-5-MR_27-copy.png");
            imlst_Finger1.Images.SetKeyName(27, "galnera-animation-5-MR_1-copy_0027_galnera-animation-5-MR_28-copy.png");
            imlst_Finger1.Images.SetKeyName(28, "galnera-animation-5-MR_1-copy_0028_galnera-animation-5-MR_29-copy.png");
            imlst_Finger1.Images.SetKeyName(29, "galnera-animation-5-MR_1-copy_0029_galnera-animation-5-MR_30-copy.png");
            imlst_Finger1.Images.SetKeyName(30, "galnera-animation-5-MR_1-copy_0030_galnera-animation-5-MR_31-copy.png");
            imlst_Finger1.Images.SetKeyName(31, "galnera-animation-5-MR_1-copy_0031_galnera-animation-5-MR_32-copy.png");
            imlst_Finger1.Images.SetKeyName(32, "galnera-animation-5-MR_1-copy_0032_galnera-animation-5-MR_33-copy.png");
            imlst_Finger1.Images.SetKeyName(33, "galnera-animation-5-MR_1-copy_0033_galnera-animation-5-MR_34-copy.png");
            imlst_Finger1.Images.SetKeyName(34, "galnera-animation-5-MR_1-copy_0034_galnera-animation-5-MR_35-copy.png");
            imlst_Finger1.Images.SetKeyName(35, "galnera-animation-5-MR_1-copy_0035_galnera-animation-5-MR_36-copy.png");
            imlst_Finger1.Images.SetKeyName(36, "galnera-animation-5-MR_1-copy_0036_galnera-animation-5-MR_37-copy.png");
            imlst_Finger1.Images.SetKeyName(37, "galnera-animation-5-MR_1-copy_0037_galnera-animation-5-MR_38-copy.png");
            imlst_Finger1.Images.SetKeyName(38, "galnera-animation-5-MR_1-copy_0038_galnera-animation-5-MR_39-copy.png");
            imlst_Finger1.Images.SetKeyName(39, "galnera-animation-5-MR_1-copy_0039_galnera-animation-5-MR_40-copy.png");
            imlst_Finger1.Images.SetKeyName(40, "galnera-animation-5-MR_1-copy_0040_galnera-animation-5-MR_41-copy.png");
            imlst_Finger1.Images.SetKeyName(41, "galnera-animation-5-MR_1-copy_0041_galnera-animation-5-MR_42-copy.png");
            imlst_Finger1.Images.SetKeyName(42, "galnera-animation-5-MR_1-copy_0042_galnera-animation-5-MR_43-copy.png");
            imlst_Finger1.Images.SetKeyName(43, "galnera-animation-5-MR_1-copy_0043_galnera-animation-5-MR_44-copy.png");
            imlst_Finger1.Images.SetKeyName(44, "galnera-animation-5-MR_1-copy_0044_galnera-animation-5-MR_45-copy.png");
            imlst_Finger1.Images.SetKeyName(45, "galnera-animation-5-MR_1-copy_0045_galnera-animation-5-MR_46-copy.png");
            imlst_Finger1.Images.SetKeyName(46, "galnera-animation-5-MR_1-copy_0046_galnera-animation-5-MR_47-copy.png");
            imlst_Finger1.Images.SetKeyName(47, "galnera-animation-5-MR_1-copy_0047_galnera-animation-5-MR_48-copy.png");
            imlst_Finger1.Images.SetKeyName(48, "galnera-animation-5-MR_1-copy_0048_galnera-animation-5-MR_49-copy.png");
            imlst_Finger1.Images.SetKeyName(49, "galnera-animation-5-MR_1-copy_0049_galnera-animation-5-MR_50-copy.png");
            imlst_Finger1.Images.SetKeyName(50, "galnera-animation-5-MR_1-copy_0050_galnera-animation-5-MR_51-copy.png");
            imlst_Finger1.Images.SetKeyName(51, "galnera-animation-5-MR_1-copy_0051_galnera-animation-5-MR_52-copy.png");
            imlst_Finger1.Images.SetKeyName(52, "galnera-animation-5-MR_1-copy_0052_galnera-animation-5-MR_53-copy.png");
            imlst_Finger1.Images.SetKeyName(53, "galnera-animation-5-MR_1-copy_0053_galnera-animation-5-MR_54-copy.png");
            imlst_Finger1.Images.SetKeyName(54, "galnera-animation-5-MR_1-copy_0054_galnera-animation-5-MR_55-copy.png");
            imlst_Finger1.Images.SetKeyName(55, "galnera-animation-5-MR_1-copy_0055_galnera-animation-5-MR_56-copy.png");
            imlst_Finger1.Images.SetKeyName(56, "galnera-animation-5-MR_1-copy_0056_galnera-animation-5-MR_57-copy.png");
            imlst_Finger1.Images.SetKeyName(57, "galnera-animation-5-MR_1-copy_0057_galnera-animation-5-MR_58-copy.png");
            imlst_Finger1.Images.SetKeyName(58, "galnera-animation-5-MR_1-copy_0058_galnera-animation-5-MR_59-copy.png");
            imlst_Finger1.Images.SetKeyName(59, "galnera-animation-5-MR_1-copy_0059_galnera-animation-5-MR_60-copy.png");
            imlst_Finger1.Images.SetKeyName(60, "galnera-animation-5-MR_1-copy_0060_galnera-animation-5-MR_61-copy.png");
            imlst_Finger1.Images.SetKeyName(61, "galnera-animation-5-MR_1-copy_0061_galnera-animation-5-MR_62-copy.png");
            imlst_Finger1.Images.SetKeyName(62, "galnera-animation-5-MR_1-copy_0062_galnera-animation-5-MR_63-copy.png");
            imlst_Finger1.Images.SetKeyName(63, "galnera-animation-5-MR_1-copy_0063_galnera-animation-5-MR_64-copy.png");
            imlst_Finger1.Images.SetKeyName(64, "galnera-animation-5-MR_1-copy_0064_galnera-animation-5-MR_65-copy.png");
            imlst_Finger1.Images.SetKeyName(65, "galnera-animation-5-MR_1-copy_0065_galnera-animation-5-MR_66-copy.png");
            imlst_Finger1.Images.SetKeyName(66, "galnera-animation-5-MR_1-copy_0066_galnera-animation-5-MR_67-copy.png");
            imlst_Finger1.Images.SetKeyName(67, "galnera-animation-5-MR_1-copy_0067_galnera-animation-5-MR_68-copy.png");
            imlst_Finger1.Images.SetKeyName(68, "galnera-animation-5-MR_1-copy_0068_galnera-animation-5-MR_69-copy.png");
            imlst_Finger1.Images.SetKeyName(69, "galnera-animation-5-MR_1-copy_0069_galnera-animation-5-MR_70-copy.png");
            imlst_Finger1.Images.SetKeyName(70, "galnera-animation-5-MR_1-copy_0070_galnera-animation-5-MR_71-copy.png");
            imlst_Finger1.Images.SetKeyName(71, "galnera-animation-5-MR_1-copy_0071_galnera-animation-5-MR_72-copy.png");
            imlst_Finger1.Images.SetKeyName(72, "galnera-animation-5-MR_1-copy_0072_galnera-animation-5-MR_73-copy.png");
            imlst_Finger1.Images.SetKeyName(73, "galnera-animation-5-MR_1-copy_0073_galnera-animation-5-MR_74-copy.png");
            imlst_Finger1.Images.SetKeyName(74, "galnera-animation-5-MR_1-copy_0074_galnera-animation-5-MR_75-copy.png");
            imlst_Finger1.Images.SetKeyName(75, "galnera-animation-5-MR_1-copy_0075_galnera-animation-5-MR_76-copy.png");
            imlst_Finger1.Images.SetKeyName(76, "galnera-animation-5-MR_1-copy_0076_galnera-animation-5-MR_77-copy.png");
            imlst_Finger1.Images.SetKeyName(77, "galnera-animation-5-MR_1-copy_0077_galnera-animation-5-MR_78-copy.png");
            imlst_Finger1.Images.SetKeyName(78, "galnera-animation-5-MR_1-copy_0078_galnera-animation-5-MR_79.png");
            imlst_Finger1.Images.SetKeyName(79, "galnera-animation-5-MR_1-copy_0078_galnera-animation-5-MR_80.png");
            // 
            // AnimTimer
            // 
            AnimTimer.Interval = 40;
            AnimTimer.Tick += AnimTimer_Tick;
            // 
            // imlst_Finger2
            // 
            imlst_Finger2.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imlst_Finger2.ImageStream")));
            imlst_Finger2.TransparentColor = System.Drawing.Color.Transparent;
            imlst_Finger2.Images.SetKeyName(0, "galnera-animation-5-MR_1-copy_0000_galnera-animation-5-MR_1-copy.png");
            imlst_Finger2.Images.SetKeyName(1, "galnera-animation-5-MR_1-copy_0001_galnera-animation-5-MR_2-copy.png");
            imlst_Finger2.Images.SetKeyName(2, "galnera-animation-5-MR_1-copy_0002_galnera-animation-5-MR_3-copy.png");
            imlst_Finger2.Images.SetKeyName(3, "galnera-animation-5-MR_1-copy_0003_galnera-animation-5-MR_4-copy.png");
            imlst_Finger2.Images.SetKeyName(4, "galnera-animation-5-MR_1-copy_0004_galnera-animation-5-MR_5-copy.png");
            imlst_Finger2.Images.SetKeyName(5, "galnera-animation-5-MR_1-copy_0005_galnera-animation-5-MR_6-copy.png");
            imlst_Finger2.Images.SetKeyName(6, "galnera-animation-5-MR_1-copy_0006_galnera-animation-5-MR_7-copy.png");
            imlst_Finger2.Images.SetKeyName(7, "galnera-animation-5-MR_1-copy_0007_galnera-animation-5-MR_8-copy.png");
            imlst_Finger2.Images.SetKeyName(8, "galnera-animation-5-MR_1-copy_0008_galnera-animation-5-MR_9-copy.png");
            imlst_Finger2.Images.SetKeyName(9, "galnera-animation-5-MR_1-copy_0009_galnera-animation-5-MR_10-copy.png");
            imlst_Finger2.Images.SetKeyName(10, "galnera-animation-5-MR_1-copy_0010_galnera-animation-5-MR_11-copy.png");
            imlst_Finger2.Images.SetKeyName(11, "galnera-animation-5-MR_1-copy_0011_galnera-animation-5-MR_12-copy.png");
            imlst_Finger2.Images.SetKeyName(12, "galnera-animation-5-MR_1-copy_0012_galnera-animation-5-MR_13-copy.png");
            imlst_Finger2.Images.SetKeyName(13, "galnera-animation-5-MR_1-copy_0013_galnera-animation-5-MR_14-copy.png");
            imlst_Finger2.Images.SetKeyName(14, "galnera-animation-5-MR_1-copy_0014_galnera-animation-5-MR_15-copy.png");
            imlst_Finger2.Images.SetKeyName(15, "galnera-animation-5-MR_1-copy_0015_galnera-animation-5-MR_16-copy.png");
            imlst_Finger2.Images.SetKeyName(16, "galnera-animation-5-MR_1-copy_0016_galnera-animation-5-MR_17-copy.png");
            imlst_Finger2.Images.SetKeyName(17, "galnera-animation-5-MR_1-copy_0017_galnera-animation-5-MR_18-copy.png");
            imlst_Finger2.Images.SetKeyName(18, "galnera-animation-5-MR_1-copy_0018_galnera-animation-5-MR_19-copy.png");
            imlst_Finger2.Images.SetKeyName(19, "galnera-animation-5-MR_1-copy_0019_galnera-animation-5-MR_20-copy.png");
            imlst_Finger2.Images.SetKeyName(20, "galnera-animation-5-MR_1-copy_0020_galnera-animation-5-MR_21-copy.png");
            imlst_Finger2.Images.SetKeyName(21, "galnera-animation-5-MR_1-copy_0021_galnera-animation-5-MR_22-copy.png");
            imlst_Finger2.Images.SetKeyName(22, "galnera-animation-5-MR_1-copy_0022_galnera-animation-5-MR_23-copy.png");
            imlst_Finger2.Images.SetKeyName(23, "galnera-animation-5-MR_1-copy_0023_galnera-animation-5-MR_24-copy.png");
            imlst_Finger2.Images.SetKeyName(24, "galnera-animation-5-MR_1-copy_0024_galnera-animation-5-MR_25-copy.png");
            imlst_Finger2.Images.SetKeyName(25, "galnera-animation-5-MR_1-copy_0025_galnera-animation-5-MR_26-copy.png");
            imlst_Finger2.Images.SetKeyName(26, "galnera-animation-5-MR_1-copy_0026_galnera-animation-5-MR_27-copy.png");
            imlst_Finger2.Images.SetKeyName(27, "galnera-animation-5-MR_1-copy_0027_galnera-animation-5-MR_28-copy.png");
            imlst_Finger2.Images.SetKeyName(28, "galnera-animation-5-MR_1-copy_0028_galnera-animation-5-MR_29-copy.png");
            imlst_Finger2.Images.SetKeyName(29, "galnera-animation-5-MR_1-copy_0029_galnera-animation-5-MR_30-copy.png");
            imlst_Finger2.Images.SetKeyName(30, "galnera-animation-5-MR_1-copy_0030_galnera-animation-5-MR_31-copy.png");
            imlst_Finger2.Images.SetKeyName(31, "galnera-animation-5-MR_1-copy_0031_galnera-animation-5-MR_32-copy.png");
            imlst_Finger2.Images.SetKeyName(32, "galnera-animation-5-MR_1-copy_0032_galnera-animation-5-MR_33-copy.png");
            imlst_Finger2.Images.SetKeyName(33, "galnera-animation-5-MR_1-copy_0033_galnera-animation-5-MR_34-copy.png");
            imlst_Finger2.Images.SetKeyName(34, "galnera-animation-5-MR_1-copy_0034_galnera-animation-5-MR_35-copy.png");
            imlst_Finger2.Images.SetKeyName(35, "galnera-animation-5-MR_1-copy_0035_galnera-animation-5-MR_36-copy.png");
            imlst_Finger2.Images.SetKeyName(36, "galnera-animation-5-MR_1-copy_0036_galnera-animation-5-MR_37-copy.png");
            imlst_Finger2.Images.SetKeyName(37, "galnera-animation-5-MR_1-copy_0037_galnera-animation-5-MR_38-copy.png");
            imlst_Finger2.Images.SetKeyName(38, "galnera-animation-5-MR_1-copy_0038_galnera-animation-5-MR_39-copy.png");
            imlst_Finger2.Images.SetKeyName(39, "galnera-animation-5-MR_1-copy_0039_galnera-animation-5-MR_40-copy.png");
            imlst_Finger2.Images.SetKeyName(40, "galnera-animation-5-MR_1-copy_0040_galnera-animation-5-MR_41-copy.png");
            imlst_Finger2.Images.SetKeyName(41, "galnera-animation-5-MR_1-copy_0041_galnera-animation-5-MR_42-copy.png");
            imlst_Finger2.Images.SetKeyName(42, "galnera-animation-5-MR_1-copy_0042_galnera-animation-5-MR_43-copy.png");
            imlst_Finger2.Images.SetKeyName(43, "galnera-animation-5-MR_1-copy_0043_galnera-animation-5-MR_44-copy.png");
            imlst_Finger2.Images.SetKeyName(44, "galnera-animation-5-MR_1-copy_0044_galnera-animation-5-MR_45-copy.png");
            imlst_Finger2.Images.SetKeyName(45, "galnera-animation-5-MR_1-copy_0045_galnera-animation-5-MR_46-copy.png");
            imlst_Finger2.Images.SetKeyName(46, "galnera-animation-5-MR_1-copy_0046_galnera-animation-5-MR_47-copy.png");
            imlst_Finger2.Images.SetKeyName(47, "galnera-animation-5-MR_1-copy_0047_galnera-animation-5-MR_48-copy.png");
            imlst_Finger2.Images.SetKeyName(48, "galnera-animation-5-MR_1-copy_0048_galnera-animation-5-MR_49-copy.png");
            imlst_Finger2.Images.SetKeyName(49, "galnera-animation-5-MR_1-copy_0049_galnera-animation-5-MR_50-copy.png");
            imlst_Finger2.Images.SetKeyName(50, "galnera-animation-5-MR_1-copy_0050_galnera-animation-5-MR_51-copy.png");
            imlst_Finger2.Images.SetKeyName(51, "galnera-animation-5-MR_1-copy_0051_galnera-animation-5-MR_52-copy.png");
            imlst_Finger2.Images.SetKeyName(52, "galnera-animation-5-MR_1-copy_0052_galnera-animation-5-MR_53-copy.png");
            imlst_Finger2.Images.SetKeyName(53, "galnera-animation-5-MR_1-copy_0053_galnera-animation-5-MR_54-copy.png");
            imlst_Finger2.Images.SetKeyName(54, "galnera-animation-5-MR_1-copy_0054_galnera-animation-5-MR_55-copy.png");
            imlst_Finger2.Images.SetKeyName(55, "galnera-animation-5-MR_1-copy_0055_galnera-animation-5-MR_56-copy.png");
            imlst_Finger2.Images.SetKeyName(56, "galnera-animation-5-MR_1-copy_0056_galnera-animation-5-MR_57-copy.png");
            imlst_Finger2.Images.SetKeyName(57, "galnera-animation-5-MR_1-copy_0057_galnera-animation-5-MR_58-copy.png");
            imlst_Finger2.Images.SetKeyName(58, "galnera-animation-5-MR_1-copy_0058_galnera-animation-5-MR_59-copy.png");
            imlst_Finger2.Images.SetKeyName(59, "galnera-animation-5-MR_1-copy_0059_galnera-animation-5-MR_60-copy.png");
            imlst_Finger2.Images.SetKeyName(60, "galnera-animation-5-MR_1-copy_0060_galnera-animation-5-MR_61-copy.png");
            imlst_Finger2.Images.SetKeyName(61, "galnera-animation-5-MR_1-copy_0061_galnera-animation-5-MR_62-copy.png");
            imlst_Finger2.Images.SetKeyName(62, "galnera-animation-5-MR_1-copy_0062_galnera-animation-5-MR_63-copy.png");
            imlst_Finger2.Images.SetKeyName(63, "galnera-animation-5-MR_1-copy_0063_galnera-animation-5-MR_64-copy.png");
            imlst_Finger2.Images.SetKeyName(64, "galnera-animation-5-MR_1-copy_0064_galnera-animation-5-MR_65-copy.png");
            imlst_Finger2.Images.SetKeyName(65, "galnera-animation-5-MR_1-copy_0065_galnera-animation-5-MR_66-copy.png");
            imlst_Finger2.Images.SetKeyName(66, "galnera-animation-5-MR_1-copy_0066_galnera-animation-5-MR_67-copy.png");
            imlst_Finger2.Images.SetKeyName(67, "galnera-animation-5-MR_1-copy_0067_galnera-animation-5-MR_68-copy.png");
            imlst_Finger2.Images.SetKeyName(68, "galnera-animation-5-MR_1-copy_0068_galnera-animation-5-MR_69-copy.png");
            imlst_Finger2.Images.SetKeyName(69, "galnera-animation-5-MR_1-copy_0069_galnera-animation-5-MR_70-copy.png");
            imlst_Finger2.Images.SetKeyName(70, "galnera-animation-5-MR_1-copy_0070_galnera-animation-5-MR_71-copy.png");
            imlst_Finger2.Images.SetKeyName(71, "galnera-animation-5-MR_1-copy_0071_galnera-animation-5-MR_72-copy.png");
            imlst_Finger2.Images.SetKeyName(72, "galnera-animation-5-MR_1-copy_0072_galnera-animation-5-MR_73-copy.png");
            imlst_Finger2.Images.SetKeyName(73, "galnera-animation-5-MR_1-copy_0073_galnera-animation-5-MR_74-copy.png");
            imlst_Finger2.Images.SetKeyName(74, "galnera-animation-5-MR_1-copy_0074_galnera-animation-5-MR_75-copy.png");
            imlst_Finger2.Images.SetKeyName(75, "galnera-animation-5-MR_1-copy_0075_galnera-animation-5-MR_76-copy.png");
            imlst_Finger2.Images.SetKeyName(76, "galnera-animation-5-MR_1-copy_0076_galnera-animation-5-MR_77-copy.png");
            imlst_Finger2.Images.SetKeyName(77, "galnera-animation-5-MR_1-copy_0077_galnera-animation-5-MR_78-copy.png");
            imlst_Finger2.Images.SetKeyName(78, "galnera-animation-5-MR_1-copy_0078_galnera-animation-5-MR_79.png");
            imlst_Finger2.Images.SetKeyName(79, "galnera-animation-5-MR_1-copy_0078_galnera-animation-5-MR_80.png");
            // 
            // imlst_Finger3
            // 
            imlst_Finger3.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imlst_Finger3.ImageStream")));
            imlst_Finger3.TransparentColor = System.Drawing.Color.Transparent;
            imlst_Finger3.Images.SetKeyName(0, "galnera-animation-5-MR_1-copy_0000_galnera-animation-5-MR_1-copy.png");
            imlst_Finger3.Images.SetKeyName(1, "galnera-animation-5-MR_1-copy_0001_galnera-animation-5-MR_2-copy.png");
            imlst_Finger3.Images.SetKeyName(2, "galnera-animation-5-MR_1-copy_0002_galnera-animation-5-MR_3-copy.png");
            imlst_Finger3.Images.SetKeyName(3, "galnera-animation-5-MR_1-copy_0003_galnera-animation-5-MR_4-copy.png");
            imlst_Finger3.Images.SetKeyName(4, "galnera-animation-5-MR_1-copy_0004_galnera-animation-5-MR_5-copy.png");
            imlst_Finger3.Images.SetKeyName(5, "galnera-animation-5-MR_1-copy_0005_galnera-animation-5-MR_6-copy.png");
            imlst_Finger3.Images.SetKeyName(6, "galnera-animation-5-MR_1-copy_0006_galnera-animation-5-MR_7-copy.png");
            imlst_Finger3.Images.SetKeyName(7, "galnera-animation-5-MR_1-copy_0007_galnera-animation-5-MR_8-copy.png");
            imlst_Finger3.Images.SetKeyName(8, "galnera-animation-5-MR_1-copy_0008_galnera-animation-5-MR_9-copy.png");
            imlst_Finger3.Images.SetKeyName(9, "galnera-animation-5-MR_1-copy_0009_galnera-animation-5-MR_10-copy.png");
            imlst_Finger3.Images.SetKeyName(10, "galnera-animation-5-MR_1-copy_0010_galnera-animation-5-MR_11-copy.png");
            imlst_Finger3.Images.SetKeyName(11, "galnera-animation-5-MR_1-copy_0011_galnera-animation-5-MR_12-copy.png");
            imlst_Finger3.Images.SetKeyName(12, "galnera-animation-5-MR_1-copy_0012_galnera-animation-5-MR_13-copy.png");
            imlst_Finger3.Images.SetKeyName(13, "galnera-animation-5-MR_1-copy_0013_galnera-animation-5-MR_14-copy.png");
            imlst_Finger3.Images.SetKeyName(14, "galnera-animation-5-MR_1-copy_0014_galnera-animation-5-MR_15-copy.png");
            imlst_Finger3.Images.SetKeyName(15, "galnera-animation-5-MR_1-copy_0015_galnera-animation-5-MR_16-copy.png");
            imlst_Finger3.Images.SetKeyName(16, "galnera-animation-5-MR_1-copy_0016_galnera-animation-5-MR_17-copy.png");
            imlst_Finger3.Images.SetKeyName(17, "galnera-animation-5-MR_1-copy_0017_galnera-animation-5-MR_18-copy.png");
            imlst_Finger3.Images.SetKeyName(18, "galnera-animation-5-MR_1-copy_0018_galnera-animation-5-MR_19-copy.png");
            imlst_Finger3.Images.SetKeyName(19, "galnera-animation-5-MR_1-copy_0019_galnera-animation-5-MR_20-copy.png");
            imlst_Finger3.Images.SetKeyName(20, "galnera-animation-5-MR_1-copy_0020_galnera-animation-5-MR_21-copy.png");
            imlst_Finger3.Images.SetKeyName(21, "galnera-animation-5-MR_1-copy_0021_galnera-animation-5-MR_22-copy.png");
            imlst_Finger3.Images.SetKeyName(22, "galnera-animation-5-MR_1-copy_0022_galnera-animation-5-MR_23-copy.png");
            imlst_Finger3.Images.SetKeyName(23, "galnera-animation-5-MR_1-copy_0023_galnera-animation-5-MR_24-copy.png");
            imlst_Finger3.Images.SetKeyName(24, "galnera-animation-5-MR_1-copy_0024_galnera-animation-5-MR_25-copy.png");
            imlst_Finger3.Images.SetKeyName(25, "galnera-animation-5-MR_1-copy_0025_galnera-animation-5-MR_26-copy.png");
            imlst_Finger3.Images.SetKeyName(26, "galnera-animation-5-MR_1-copy_0026_galnera-animation-5-MR_27-copy.png");
            imlst_Finger3.Images.SetKeyName(27, "galnera-animation-5-MR_1-copy_0027_galnera-animation-5-MR_28-copy.png");
            imlst_Finger3.Images.SetKeyName(28, "galnera-animation-5-MR_1-copy_0028_galnera-animation-5-MR_29-copy.png");
            imlst_Finger3.Images.SetKeyName(29, "galnera-animation-5-MR_1-copy_0029_galnera-animation-5-MR_30-copy.png");
            imlst_Finger3.Images.SetKeyName(30, "galnera-animation-5-MR_1-copy_0030_galnera-animation-5-MR_31-copy.png");
            imlst_Finger3.Images.SetKeyName(31, "galnera-animation-5-MR_1-copy_0031_galnera-animation-5-MR_32-copy.png");
            imlst_Finger3.Images.SetKeyName(32, "galnera-animation-5-MR_1-copy_0032_galnera-animation-5-MR_33-copy.png");
            imlst_Finger3.Images.SetKeyName(33, "galnera-animation-5-MR_1-copy_0033_galnera-animation-5-MR_34-copy.png");
            imlst_Finger3.Images.SetKeyName(34, "galnera-animation-5-MR_1-copy_0034_galnera-animation-5-MR_35-copy.png");
            imlst_Finger3.Images.SetKeyName(35, "galnera-animation-5-MR_1-copy_0035_galnera-animation-5-MR_36-copy.png");
            imlst_Finger3.Images.SetKeyName(36, "galnera-animation-5-MR_1-copy_0036_galnera-animation-5-MR_37-copy.png");
            imlst_Finger3.Images.SetKeyName(37, "galnera-animation-5-MR_1-copy_0037_galnera-animation-5-MR_38-copy.png");
            imlst_Finger3.Images.SetKeyName(38, "galnera-animation-5-MR_1-copy_0038_galnera-animation-5-MR_39-copy.png");
            imlst_Finger3.Images.SetKeyName(39, "galnera-animation-5-MR_1-copy_0039_galnera-animation-5-MR_40-copy.png");
            imlst_Finger3.Images.SetKeyName(40, "galnera-animation-5-MR_1-copy_0040_galnera-animation-5-MR_41-copy.png");
            imlst_Finger3.Images.SetKeyName(41, "galnera-animation-5-MR_1-copy_0041_galnera-animation-5-MR_42-copy.png");
            imlst_Finger3.Images.SetKeyName(42, "galnera-animation-5-MR_1-copy_0042_galnera-animation-5-MR_43-copy.png");
            imlst_Finger3.Images.SetKeyName(43, "galnera-animation-5-MR_1-copy_0043_galnera-animation-5-MR_44-copy.png");
            imlst_Finger3.Images.SetKeyName(44, "galnera-animation-5-MR_1-copy_0044_galnera-animation-5-MR_45-copy.png");
            imlst_Finger3.Images.SetKeyName(45, "galnera-animation-5-MR_1-copy_0045_galnera-animation-5-MR_46-copy.png");
            imlst_Finger3.Images.SetKeyName(46, "galnera-animation-5-MR_1-copy_0046_galnera-animation-5-MR_47-copy.png");
            imlst_Finger3.Images.SetKeyName(47, "galnera-animation-5-MR_1-copy_0047_galnera-animation-5-MR_48-copy.png");
            imlst_Finger3.Images.SetKeyName(48, "galnera-animation-5-MR_1-copy_0048_galnera-animation-5-MR_49-copy.png");
            imlst_Finger3.Images.SetKeyName(49, "galnera-animation-5-MR_1-copy_0049_galnera-animation-5-MR_50-copy.png");
            imlst_Finger3.Images.SetKeyName(50, "galnera-animation-5-MR_1-copy_0050_galnera-animation-5-MR_51-copy.png");
            imlst_Finger3.Images.SetKeyName(51, "galnera-animation-5-MR_1-copy_0051_galnera-animation-5-MR_52-copy.png");
            imlst_Finger3.Images.SetKeyName(52, "galnera-animation-5-MR_1-copy_0052_galnera-animation-5-MR_53-copy.png");
            imlst_Finger3.Images.SetKeyName(53, "galnera-animation-5-MR_1-copy_0053_galnera-animation-5-MR_54-copy.png");
            imlst_Finger3.Images.SetKeyName(54, "galnera-animation-5-MR_1-copy_0054_galnera-animation-5-MR_55-copy.png");
            imlst_Finger3.Images.SetKeyName(55, "galnera-animation-5-MR_1-copy_0055_galnera-animation-5-MR_56-copy.png");
            imlst_Finger3.Images.SetKeyName(56, "galnera-animation-5-MR_1-copy_0056_galnera-animation-5-MR_57-copy.png");
            imlst_Finger3.Images.SetKeyName(57, "galnera-animation-5-MR_1-copy_0057_galnera-animation-5-MR_58-copy.png");
            imlst_Finger3.Images.SetKeyName(58, "galnera-animation-5-MR_1-copy_0058_galnera-animation-5-MR_59-copy.png");
            imlst_Finger3.Images.SetKeyName(59, "galnera-animation-5-MR_1-copy_0059_galnera-animation-5-MR_60-copy.png");
            imlst_Finger3.Images.SetKeyName(60, "galnera-animation-5-MR_1-copy_0060_galnera-animation-5-MR_61-copy.png");
            imlst_Finger3.Images.SetKeyName(61, "galnera-animation-5-MR_1-copy_0061_galnera-animation-5-MR_62-copy.png");
            imlst_Finger3.Images.SetKeyName(62, "galnera-animation-5-MR_1-copy_0062_galnera-animation-5-MR_63-copy.png");
            imlst_Finger3.Images.SetKeyName(63, "galnera-animation-5-MR_1-copy_0063_galnera-animation-5-MR_64-copy.png");
            imlst_Finger3.Images.SetKeyName(64, "galnera-animation-5-MR_1-copy_0064_galnera-animation-5-MR_65-copy.png");
            imlst_Finger3.Images.SetKeyName(65, "galnera-animation-5-MR_1-copy_0065_galnera-animation-5-MR_66-copy.png");
            imlst_Finger3.Images.SetKeyName(66, "galnera-animation-5-MR_1-copy_0066_galnera-animation-5-MR_67-copy.png");
            imlst_Finger3.Images.SetKeyName(67, "galnera-animation-5-MR_1-copy_0067_galnera-animation-5-MR_68-copy.png");
            imlst_Finger3.Images.SetKeyName(68, "galnera-animation-5-MR_1-copy_0068_galnera-animation-5-MR_69-copy.png");
            imlst_Finger3.Images.SetKeyName(69, "galnera-animation-5-MR_1-copy_0069_galnera-animation-5-MR_70-copy.png");
            imlst_Finger3.Images.SetKeyName(70, "galnera-animation-5-MR_1-copy_0070_galnera-animation-5-MR_71-copy.png");
            imlst_Finger3.Images.SetKeyName(71, "galnera-animation-5-MR_1-copy_0071_galnera-animation-5-MR_72-copy.png");
            imlst_Finger3.Images.SetKeyName(72, "galnera-animation-5-MR_1-copy_0072_galnera-animation-5-MR_73-copy.png");
            imlst_Finger3.Images.SetKeyName(73, "galnera-animation-5-MR_1-copy_0073_galnera-animation-5-MR_74-copy.png");
            imlst_Finger3.Images.SetKeyName(74, "galnera-animation-5-MR_1-copy_0074_galnera-animation-5-MR_75-copy.png");
            imlst_Finger3.Images.SetKeyName(75, "galnera-animation-5-MR_1-copy_0075_galnera-animation-5-MR_76-copy.png");
            imlst_Finger3.Images.SetKeyName(76, "galnera-animation-5-MR_1-copy_0076_galnera-animation-5-MR_77-copy.png");
            imlst_Finger3.Images.SetKeyName(77, "galnera-animation-5-MR_1-copy_0077_galnera-animation-5-MR_78-copy.png");
            imlst_Finger3.Images.SetKeyName(78, "galnera-animation-5-MR_1-copy_0078_galnera-animation-5-MR_79-copy.png");
            imlst_Finger3.Images.SetKeyName(79, "galnera-animation-5-MR_1-copy_0079_galnera-animation-5-MR_80-copy.png");
            // 
            // imlst_Finger4
            // 
            imlst_Finger4.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imlst_Finger4.ImageStream")));
            imlst_Finger4.TransparentColor = System.Drawing.Color.Transparent;
            imlst_Finger4.Images.SetKeyName(0, "galnera-animation-5-MR_1-copy_0000_galnera-animation-5-MR_1-copy.png");
            imlst_Finger4.Images.SetKeyName(1, "galnera-animation-5-MR_1-copy_0001_galnera-animation-5-MR_2-copy.png");
            imlst_Finger4.Images.SetKeyName(2, "galnera-animation-5-MR_1-copy_0002_galnera-animation-5-MR_3-copy.png");
            imlst_Finger4.Images.SetKeyName(3, "galnera-animation-5-MR_1-copy_0003_galnera-animation-5-MR_4-copy.png");
            imlst_Finger4.Images.SetKeyName(4, "galnera-animation-5-MR_1-copy_0004_galnera-animation-5-MR_5-copy.png");
            imlst_Finger4.Images.SetKeyName(5, "galnera-animation-5-MR_1-copy_0005_galnera-animation-5-MR_6-copy.png");
            imlst_Finger4.Images.SetKeyName(6, "galnera-animation-5-MR_1-copy_0006_galnera-animation-5-MR_7-copy.png");
            imlst_Finger4.Images.SetKeyName(7, "galnera-animation-5-MR_1-copy_0007_galnera-animation-5-MR_8-copy.png");
            imlst_Finger4.Images.SetKeyName(8, "galnera-animation-5-MR_1-copy_0008_galnera-animation-5-MR_9-copy.png");
            imlst_Finger4.Images.SetKeyName(9, "galnera-animation-5-MR_1-copy_0009_galnera-animation-5-MR_10-copy.png");
            imlst_Finger4.Images.SetKeyName(10, "galnera-animation-5-MR_1-copy_0010_galnera-animation-5-MR_11-copy.png");
            imlst_Finger4.Images.SetKeyName(11, "galnera-animation-5-MR_1-copy_0011_galnera-animation-5-MR_12-copy.png");
            imlst_Finger4.Images.SetKeyName(12, "galnera-animation-5-MR_1-copy_0012_galnera-animation-5-MR_13-copy.png");
            imlst_Finger4.Images.SetKeyName(13, "galnera-animation-5-MR_1-copy_0013_galnera-animation-5-MR_14-copy.png");
            imlst_Finger4.Images.SetKeyName(14, "galnera-animation-5-MR_1-copy_0014_galnera-animation-5-MR_15-copy.png");
            imlst_Finger4.Images.SetKeyName(15, "galnera-animation-5-MR_1-copy_0015_galnera-animation-5-MR_16-copy.png");
            imlst_Finger4.Images.SetKeyName(16, "galnera-animation-5-MR_1-copy_0016_galnera-animation-5-MR_17-copy.png");
            imlst_Finger4.Images.SetKeyName(17, "galnera-animation-5-MR_1-copy_0017_galnera-animation-5-MR_18-copy.png");
            imlst_Finger4.Images.SetKeyName(18, "galnera-animation-5-MR_1-copy_0018_galnera-animation-5-MR_19-copy.png");
            imlst_Finger4.Images.SetKeyName(19, "galnera-animation-5-MR_1-copy_0019_galnera-animation-5-MR_20-copy.png");
            imlst_Finger4.Images.SetKeyName(20, "galnera-animation-5-MR_1-copy_0020_galnera-animation-5-MR_21-copy.png");
            imlst_Finger4.Images.SetKeyName(21, "galnera-animation-5-MR_1-copy_0021_galnera-animation-5-MR_22-copy.png");
            imlst_Finger4.Images.SetKeyName(22, "galnera-animation-5-MR_1-copy_0022_galnera-animation-5-MR_23-copy.png");
            imlst_Finger4.Images.SetKeyName(23, "galnera-animation-5-MR_1-copy_0023_galnera-animation-5-MR_24-copy.png");
            imlst_Finger4.Images.SetKeyName(24, "galnera-animation-5-MR_1-copy_0024_galnera-animation-5-MR_25-copy.png");
            imlst_Finger4.Images.SetKeyName(25, "galnera-animation-5-MR_1-copy_0025_galnera-animation-5-MR_26-copy.png");
            imlst_Finger4.Images.SetKeyName(26, "galnera-animation-5-MR_1-copy_0026_galnera-animation-5-MR_27-copy.png");
            imlst_Finger4.Images.SetKeyName(27, "galnera-animation-5-MR_1-copy_0027_galnera-animation-5-MR_28-copy.png");
            imlst_Finger4.Images.SetKeyName(28, "galnera-animation-5-MR_1-copy_0028_galnera-animation-5-MR_29-copy.png");
            imlst_Finger4.Images.SetKeyName(29, "galnera-animation-5-MR_1-copy_0029_galnera-animation-5-MR_30-copy.png");
            imlst_Finger4.Images.SetKeyName(30, "galnera-animation-5-MR_1-copy_0030_galnera-animation-5-MR_31-copy.png");
            imlst_Finger4.Images.SetKeyName(31, "galnera-animation-5-MR_1-copy_0031_galnera-animation-5-MR_32-copy.png");
            imlst_Finger4.Images.SetKeyName(32, "galnera-animation-5-MR_1-copy_0032_galnera-animation-5-MR_33-copy.png");
            imlst_Finger4.Images.SetKeyName(33, "galnera-animation-5-MR_1-copy_0033_galnera-animation-5-MR_34-copy.png");
            imlst_Finger4.Images.SetKeyName(34, "galnera-animation-5-MR_1-copy_0034_galnera-animation-5-MR_35-copy.png");
            imlst_Finger4.Images.SetKeyName(35, "galnera-animation-5-MR_1-copy_0035_galnera-animation-5-MR_36-copy.png");
            imlst_Finger4.Images.SetKeyName(36, "galnera-animation-5-MR_1-copy_0036_galnera-animation-5-MR_37-copy.png");
            imlst_Finger4.Images.SetKeyName(37, "galnera-animation-5-MR_1-copy_0037_galnera-animation-5-MR_38-copy.png");
            imlst_Finger4.Images.SetKeyName(38, "galnera-animation-5-MR_1-copy_0038_galnera-animation-5-MR_39-copy.png");
            imlst_Finger4.Images.SetKeyName(39, "galnera-animation-5-MR_1-copy_0039_galnera-animation-5-MR_40-copy.png");
            imlst_Finger4.Images.SetKeyName(40, "galnera-animation-5-MR_1-copy_0040_galnera-animation-5-MR_41-copy.png");
            imlst_Finger4.Images.SetKeyName(41, "galnera-animation-5-MR_1-copy_0041_galnera-animation-5-MR_42-copy.png");
            imlst_Finger4.Images.SetKeyName(42, "galnera-animation-5-MR_1-copy_0042_galnera-animation-5-MR_43-copy.png");
            imlst_Finger4.Images.SetKeyName(43, "galnera-animation-5-MR_1-copy_0043_galnera-animation-5-MR_44-copy.png");
            imlst_Finger4.Images.SetKeyName(44, "galnera-animation-5-MR_1-copy_0044_galnera-animation-5-MR_45-copy.png");
            imlst_Finger4.Images.SetKeyName(45, "galnera-animation-5-MR_1-copy_0045_galnera-animation-5-MR_46-copy.png");
            imlst_Finger4.Images.SetKeyName(46, "galnera-animation-5-MR_1-copy_0046_galnera-animation-5-MR_47-copy.png");
            imlst_Finger4.Images.SetKeyName(47, "galnera-animation-5-MR_1-copy_0047_galnera-animation-5-MR_48-copy.png");
            imlst_Finger4.Images.SetKeyName(48, "galnera-animation-5-MR_1-copy_0048_galnera-animation-5-MR_49-copy.png");
            imlst_Finger4.Images.SetKeyName(49, "galnera-animation-5-MR_1-copy_0049_galnera-animation-5-MR_50-copy.png");
            imlst_Finger4.Images.SetKeyName(50, "galnera-animation-5-MR_1-copy_0050_galnera-animation-5-MR_51-copy.png");
            imlst_Finger4.Images.SetKeyName(51, "galnera-animation-5-MR_1-copy_0051_galnera-animation-5-MR_52-copy.png");
            imlst_Finger4.Images.SetKeyName(52, "galnera-animation-5-MR_1-copy_0052_galnera-animation-5-MR_53-copy.png");
            imlst_Finger4.Images.SetKeyName(53, "galnera-animation-5-MR_1-copy_0053_galnera-animation-5-MR_54-copy.png");
            imlst_Finger4.Images.SetKeyName(54, "galnera-animation-5-MR_1-copy_0054_galnera-animation-5-MR_55-copy.png");
            imlst_Finger4.Images.SetKeyName(55, "galnera-animation-5-MR_1-copy_0055_galnera-animation-5-MR_56-copy.png");
            imlst_Finger4.Images.SetKeyName(56, "galnera-animation-5-MR_1-copy_0056_galnera-animation-5-MR_57-copy.png");
            imlst_Finger4.Images.SetKeyName(57, "galnera-animation-5-MR_1-copy_0057_galnera-animation-5-MR_58-copy.png");
            imlst_Finger4.Images.SetKeyName(58, "galnera-animation-5-MR_1-copy_0058_galnera-animation-5-MR_59-copy.png");
            imlst_Finger4.Images.SetKeyName(59, "galnera-animation-5-MR_1-copy_0059_galnera-animation-5-MR_60-copy.png");
            imlst_Finger4.Images.SetKeyName(60, "galnera-animation-5-MR_1-copy_0060_galnera-animation-5-MR_61-copy.png");
            imlst_Finger4.Images.SetKeyName(61, "galnera-animation-5-MR_1-copy_0061_galnera-animation-5-MR_62-copy.png");
            imlst_Finger4.Images.SetKeyName(62, "galnera-animation-5-MR_1-copy_0062_galnera-animation-5-MR_63-copy.png");
            imlst_Finger4.Images.SetKeyName(63, "galnera-animation-5-MR_1-copy_0063_galnera-animation-5-MR_64-copy.png");
            imlst_Finger4.Images.SetKeyName(64, "galnera-animation-5-MR_1-copy_0064_galnera-animation-5-MR_65-copy.png");
            imlst_Finger4.Images.SetKeyName(65, "galnera-animation-5-MR_1-copy_0065_galnera-animation-5-MR_66-copy.png");
            imlst_Finger4.Images.SetKeyName(66, "galnera-animation-5-MR_1-copy_0066_galnera-animation-5-MR_67-copy.png");
            imlst_Finger4.Images.SetKeyName(67, "galnera-animation-5-MR_1-copy_0067_galnera-animation-5-MR_68-copy.png");
            imlst_Finger4.Images.SetKeyName(68, "galnera-animation-5-MR_1-copy_0068_galnera-animation-5-MR_69-copy.png");
            imlst_Finger4.Images.SetKeyName(69, "galnera-animation-5-MR_1-copy_0069_galnera-animation-5-MR_70-copy.png");
            imlst_Finger4.Images.SetKeyName(70, "galnera-animation-5-MR_1-copy_0070_galnera-animation-5-MR_71-copy.png");
            imlst_Finger4.Images.SetKeyName(71, "galnera-animation-5-MR_1-copy_0071_galnera-animation-5-MR_72-copy.png");
            imlst_Finger4.Images.SetKeyName(72, "galnera-animation-5-MR_1-copy_0072_galnera-animation-5-MR_73-copy.png");
            imlst_Finger4.Images.SetKeyName(73, "galnera-animation-5-MR_1-copy_0073_galnera-animation-5-MR_74-copy.png");
            imlst_Finger4.Images.SetKeyName(74, "galnera-animation-5-MR_1-copy_0074_galnera-animation-5-MR_75-copy.png");
            imlst_Finger4.Images.SetKeyName(75, "galnera-animation-5-MR_1-copy_0075_galnera-animation-5-MR_76-copy.png");
            imlst_Finger4.Images.SetKeyName(76, "galnera-animation-5-MR_1-copy_0076_galnera-animation-5-MR_77-copy.png");
            imlst_Finger4.Images.SetKeyName(77, "galnera-animation-5-MR_1-copy_0077_galnera-animation-5-MR_78-copy.png");
            imlst_Finger4.Images.SetKeyName(78, "galnera-animation-5-MR_1-copy_0078_galnera-animation-5-MR_79-copy.png");
            imlst_Finger4.Images.SetKeyName(79, "galnera-animation-5-MR_1-copy_0079_galnera-animation-5-MR_80-copy.png");
            // 
            // imlst_Thumb_Opp
            // 
            imlst_Thumb_Opp.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imlst_Thumb_Opp.ImageStream")));
            imlst_Thumb_Opp.TransparentColor = System.Drawing.Color.Transparent;
            imlst_Thumb_Opp.Images.SetKeyName(0, "galnera-animation-5-MR_1-copy_0000_galnera-animation-5-MR_1-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(1, "galnera-animation-5-MR_1-copy_0001_galnera-animation-5-MR_2-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(2, "galnera-animation-5-MR_1-copy_0002_galnera-animation-5-MR_3-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(3, "galnera-animation-5-MR_1-copy_0003_galnera-animation-5-MR_4-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(4, "galnera-animation-5-MR_1-copy_0004_galnera-animation-5-MR_5-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(5, "galnera-animation-5-MR_1-copy_0005_galnera-animation-5-MR_6-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(6, "galnera-animation-5-MR_1-copy_0006_galnera-animation-5-MR_7-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(7, "galnera-animation-5-MR_1-copy_0007_galnera-animation-5-MR_8-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(8, "galnera-animation-5-MR_1-copy_0008_galnera-animation-5-MR_9-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(9, "galnera-animation-5-MR_1-copy_0009_galnera-animation-5-MR_10-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(10, "galnera-animation-5-MR_1-copy_0010_galnera-animation-5-MR_11-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(11, "galnera-animation-5-MR_1-copy_0011_galnera-animation-5-MR_12-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(12, "galnera-animation-5-MR_1-copy_0012_galnera-animation-5-MR_13-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(13, "galnera-animation-5-MR_1-copy_0013_galnera-animation-5-MR_14-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(14, "galnera-animation-5-MR_1-copy_0014_galnera-animation-5-MR_15-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(15, "galnera-animation-5-MR_1-copy_0015_galnera-animation-5-MR_16-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(16, "galnera-animation-5-MR_1-copy_0016_galnera-animation-5-MR_17-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(17, "galnera-animation-5-MR_1-copy_0017_galnera-animation-5-MR_18-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(18, "galnera-animation-5-MR_1-copy_0018_galnera-animation-5-MR_19-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(19, "galnera-animation-5-MR_1-copy_0019_galnera-animation-5-MR_20-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(20, "galnera-animation-5-MR_1-copy_0020_galnera-animation-5-MR_21-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(21, "galnera-animation-5-MR_1-copy_0021_galnera-animation-5-MR_22-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(22, "galnera-animation-5-MR_1-copy_0022_galnera-animation-5-MR_23-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(23, "galnera-animation-5-MR_1-copy_0023_galnera-animation-5-MR_24-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(24, "galnera-animation-5-MR_1-copy_0024_galnera-animation-5-MR_25-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(25, "galnera-animation-5-MR_1-copy_0025_galnera-animation-5-MR_26-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(26, "galnera-animation-5-MR_1-copy_0026_galnera-animation-5-MR_27-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(27, "galnera-animation-5-MR_1-copy_0027_galnera-animation-5-MR_28-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(28, "galnera-animation-5-MR_1-copy_0028_galnera-animation-5-MR_29-copy.png");
            imlst_Thumb_Opp.Images.SetKeyName(29, "galnera-animation-5-MR_1-copy_0029_galnera-animation-5-MR_30-copy.png");

            // 
            // imlst_Palm_Opp
            // 
            imlst_Palm_Opp.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imlst_Palm_Opp.ImageStream")));
            imlst_Palm_Opp.TransparentColor = System.Drawing.Color.Transparent;
            imlst_Palm_Opp.Images.SetKeyName(0, "galnera-animation-5-MR_1-copy_0000_galnera-animation-5-MR_1-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(1, "galnera-animation-5-MR_1-copy_0001_galnera-animation-5-MR_2-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(2, "galnera-animation-5-MR_1-copy_0002_galnera-animation-5-MR_3-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(3, "galnera-animation-5-MR_1-copy_0003_galnera-animation-5-MR_4-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(4, "galnera-animation-5-MR_1-copy_0004_galnera-animation-5-MR_5-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(5, "galnera-animation-5-MR_1-copy_0005_galnera-animation-5-MR_6-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(6, "galnera-animation-5-MR_1-copy_0006_galnera-animation-5-MR_7-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(7, "galnera-animation-5-MR_1-copy_0007_galnera-animation-5-MR_8-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(8, "galnera-animation-5-MR_1-copy_0008_galnera-animation-5-MR_9-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(9, "galnera-animation-5-MR_1-copy_0009_galnera-animation-5-MR_10-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(10, "galnera-animation-5-MR_1-copy_0010_galnera-animation-5-MR_11-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(11, "galnera-animation-5-MR_1-copy_0011_galnera-animation-5-MR_12-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(12, "galnera-animation-5-MR_1-copy_0012_galnera-animation-5-MR_13-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(13, "galnera-animation-5-MR_1-copy_0013_galnera-animation-5-MR_14-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(14, "galnera-animation-5-MR_1-copy_0014_galnera-animation-5-MR_15-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(15, "galnera-animation-5-MR_1-copy_0015_galnera-animation-5-MR_16-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(16, "galnera-animation-5-MR_1-copy_0016_galnera-animation-5-MR_17-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(17, "galnera-animation-5-MR_1-copy_0017_galnera-animation-5-MR_18-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(18, "galnera-animation-5-MR_1-copy_0018_galnera-animation-5-MR_19-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(19, "galnera-animation-5-MR_1-copy_0019_galnera-animation-5-MR_20-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(20, "galnera-animation-5-MR_1-copy_0020_galnera-animation-5-MR_21-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(21, "galnera-animation-5-MR_1-copy_0021_galnera-animation-5-MR_22-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(22, "galnera-animation-5-MR_1-copy_0022_galnera-animation-5-MR_23-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(23, "galnera-animation-5-MR_1-copy_0023_galnera-animation-5-MR_24-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(24, "galnera-animation-5-MR_1-copy_0024_galnera-animation-5-MR_25-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(25, "galnera-animation-5-MR_1-copy_0025_galnera-animation-5-MR_26-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(26, "galnera-animation-5-MR_1-copy_0026_galnera-animation-5-MR_27-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(27, "galnera-animation-5-MR_1-copy_0027_galnera-animation-5-MR_28-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(28, "galnera-animation-5-MR_1-copy_0028_galnera-animation-5-MR_29-copy.png");
            imlst_Palm_Opp.Images.SetKeyName(29, "galnera-animation-5-MR_1-copy_0029_galnera-animation-5-MR_30-copy.png");

            // 
            // pan_Hand
            // 
            pan_Hand.BackColor = System.Drawing.Color.WhiteSmoke;
            pan_Hand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pan_Hand.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pan_Hand.Controls.Add(pan_CmdRetry);
            pan_Hand.Controls.Add(lbl_AnimGripTitle);
            pan_Hand.Location = new System.Drawing.Point(298, 86);
            pan_Hand.Margin = new System.Windows.Forms.Padding(2);
            pan_Hand.Name = "pan_Hand";
            pan_Hand.Size = new System.Drawing.Size(410, 410);
            pan_Hand.TabIndex = 32;
            // 
            // pan_CmdRetry
            // 
            pan_CmdRetry.BackColor = System.Drawing.Color.White;
            pan_CmdRetry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pan_CmdRetry.Controls.Add(btn_Cancel);
            pan_CmdRetry.Controls.Add(lbl_ProgTitle);
            pan_CmdRetry.Location = new System.Drawing.Point(64, 144);
            pan_CmdRetry.Margin = new System.Windows.Forms.Padding(2);
            pan_CmdRetry.Name = "pan_CmdRetry";
            pan_CmdRetry.Size = new System.Drawing.Size(280, 108);
            pan_CmdRetry.TabIndex = 1;
            pan_CmdRetry.Visible = false;
            // 
            // btn_Cancel
            // 
            btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_Cancel.Location = new System.Drawing.Point(108, 72);
            btn_Cancel.Margin = new System.Windows.Forms.Padding(2);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new System.Drawing.Size(64, 30);
            btn_Cancel.TabIndex = 2;
            btn_Cancel.Text = "Cancel";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += btn_Cancel_Click;
            // 
            // lbl_ProgTitle
            // 
            lbl_ProgTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_ProgTitle.ForeColor = System.Drawing.Color.RoyalBlue;
            lbl_ProgTitle.Location = new System.Drawing.Point(2, 9);
            lbl_ProgTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_ProgTitle.Name = "lbl_ProgTitle";
            lbl_ProgTitle.Size = new System.Drawing.Size(274, 16);
            lbl_ProgTitle.TabIndex = 0;
            lbl_ProgTitle.Text = "Starting Animation...\r\n";
            lbl_ProgTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_AnimGripTitle
            // 
            lbl_AnimGripTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lbl_AnimGripTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_AnimGripTitle.ForeColor = System.Drawing.SystemColors.Desktop;
            lbl_AnimGripTitle.Location = new System.Drawing.Point(-2, 15);
            lbl_AnimGripTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_AnimGripTitle.Name = "lbl_AnimGripTitle";
            lbl_AnimGripTitle.Size = new System.Drawing.Size(410, 30);
            lbl_AnimGripTitle.TabIndex = 0;
            lbl_AnimGripTitle.Text = "GRIP PATTERNS";
            lbl_AnimGripTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbl_AnimGripTitle.Visible = false;
            // 
            // imlst_Thumb_NonOpp
            // 
            imlst_Thumb_NonOpp.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imlst_Thumb_NonOpp.ImageStream")));
            imlst_Thumb_NonOpp.TransparentColor = System.Drawing.Color.Transparent;
            imlst_Thumb_NonOpp.Images.SetKeyName(0, "galnera-animation-5-MR_1-copy_0000_galnera-animation-5-MR_1-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(1, "galnera-animation-5-MR_1-copy_0001_galnera-animation-5-MR_2-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(2, "galnera-animation-5-MR_1-copy_0002_galnera-animation-5-MR_3-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(3, "galnera-animation-5-MR_1-copy_0003_galnera-animation-5-MR_4-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(4, "galnera-animation-5-MR_1-copy_0004_galnera-animation-5-MR_5-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(5, "galnera-animation-5-MR_1-copy_0005_galnera-animation-5-MR_6-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(6, "galnera-animation-5-MR_1-copy_0006_galnera-animation-5-MR_7-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(7, "galnera-animation-5-MR_1-copy_0007_galnera-animation-5-MR_8-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(8, "galnera-animation-5-MR_1-copy_0008_galnera-animation-5-MR_9-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(9, "galnera-animation-5-MR_1-copy_0009_galnera-animation-5-MR_10-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(10, "galnera-animation-5-MR_1-copy_0010_galnera-animation-5-MR_11-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(11, "galnera-animation-5-MR_1-copy_0011_galnera-animation-5-MR_12-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(12, "galnera-animation-5-MR_1-copy_0012_galnera-animation-5-MR_13-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(13, "galnera-animation-5-MR_1-copy_0013_galnera-animation-5-MR_14-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(14, "galnera-animation-5-MR_1-copy_0014_galnera-animation-5-MR_15-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(15, "galnera-animation-5-MR_1-copy_0015_galnera-animation-5-MR_16-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(16, "galnera-animation-5-MR_1-copy_0016_galnera-animation-5-MR_17-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(17, "galnera-animation-5-MR_1-copy_0017_galnera-animation-5-MR_18-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(18, "galnera-animation-5-MR_1-copy_0018_galnera-animation-5-MR_19-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(19, "galnera-animation-5-MR_1-copy_0019_galnera-animation-5-MR_20-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(20, "galnera-animation-5-MR_1-copy_0020_galnera-animation-5-MR_21-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(21, "galnera-animation-5-MR_1-copy_0021_galnera-animation-5-MR_22-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(22, "galnera-animation-5-MR_1-copy_0022_galnera-animation-5-MR_23-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(23, "galnera-animation-5-MR_1-copy_0023_galnera-animation-5-MR_24-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(24, "galnera-animation-5-MR_1-copy_0024_galnera-animation-5-MR_25-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(25, "galnera-animation-5-MR_1-copy_0025_galnera-animation-5-MR_26-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(26, "galnera-animation-5-MR_1-copy_0026_galnera-animation-5-MR_27-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(27, "galnera-animation-5-MR_1-copy_0027_galnera-animation-5-MR_28-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(28, "galnera-animation-5-MR_1-copy_0028_galnera-animation-5-MR_29-copy.png");
            imlst_Thumb_NonOpp.Images.SetKeyName(29, "galnera-animation-5-MR_1-copy_0029_galnera-animation-5-MR_30-copy.png");


            // 
            // imlst_Palm_NonOpp
            // 
            imlst_Palm_NonOpp.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imlst_Palm_NonOpp.ImageStream")));
            imlst_Palm_NonOpp.TransparentColor = System.Drawing.Color.Transparent;
            imlst_Palm_NonOpp.Images.SetKeyName(0, "galnera-animation-5-MR_1-copy_0000s_0000_galnera-animation-5-MR_1-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(1, "galnera-animation-5-MR_1-copy_0000s_0001_galnera-animation-5-MR_2-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(2, "galnera-animation-5-MR_1-copy_0000s_0002_galnera-animation-5-MR_3-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(3, "galnera-animation-5-MR_1-copy_0000s_0003_galnera-animation-5-MR_4-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(4, "galnera-animation-5-MR_1-copy_0000s_0004_galnera-animation-5-MR_5-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(5, "galnera-animation-5-MR_1-copy_0000s_0005_galnera-animation-5-MR_6-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(6, "galnera-animation-5-MR_1-copy_0000s_0006_galnera-animation-5-MR_7-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(7, "galnera-animation-5-MR_1-copy_0000s_0007_galnera-animation-5-MR_8-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(8, "galnera-animation-5-MR_1-copy_0000s_0008_galnera-animation-5-MR_9-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(9, "galnera-animation-5-MR_1-copy_0000s_0009_galnera-animation-5-MR_10-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(10, "galnera-animation-5-MR_1-copy_0000s_0010_galnera-animation-5-MR_11-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(11, "galnera-animation-5-MR_1-copy_0000s_0011_galnera-animation-5-MR_12-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(12, "galnera-animation-5-MR_1-copy_0000s_0012_galnera-animation-5-MR_13-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(13, "galnera-animation-5-MR_1-copy_0000s_0013_galnera-animation-5-MR_14-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(14, "galnera-animation-5-MR_1-copy_0000s_0014_galnera-animation-5-MR_15-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(15, "galnera-animation-5-MR_1-copy_0000s_0015_galnera-animation-5-MR_16-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(16, "galnera-animation-5-MR_1-copy_0000s_0016_galnera-animation-5-MR_17-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(17, "galnera-animation-5-MR_1-copy_0000s_0017_galnera-animation-5-MR_18-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(18, "galnera-animation-5-MR_1-copy_0000s_0018_galnera-animation-5-MR_19-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(19, "galnera-animation-5-MR_1-copy_0000s_0019_galnera-animation-5-MR_20-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(20, "galnera-animation-5-MR_1-copy_0000s_0020_galnera-animation-5-MR_21-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(21, "galnera-animation-5-MR_1-copy_0000s_0021_galnera-animation-5-MR_22-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(22, "galnera-animation-5-MR_1-copy_0000s_0022_galnera-animation-5-MR_23-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(23, "galnera-animation-5-MR_1-copy_0000s_0023_galnera-animation-5-MR_24-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(24, "galnera-animation-5-MR_1-copy_0000s_0024_galnera-animation-5-MR_25-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(25, "galnera-animation-5-MR_1-copy_0000s_0025_galnera-animation-5-MR_26-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(26, "galnera-animation-5-MR_1-copy_0000s_0026_galnera-animation-5-MR_27-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(27, "galnera-animation-5-MR_1-copy_0000s_0027_galnera-animation-5-MR_28-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(28, "galnera-animation-5-MR_1-copy_0000s_0028_galnera-animation-5-MR_29-copy.png");
            imlst_Palm_NonOpp.Images.SetKeyName(29, "galnera-animation-5-MR_1-copy_0000s_0029_galnera-animation-5-MR_30-copy.png");

            // 
            // btn_Restore
            // 
            btn_Restore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btn_Restore.Location = new System.Drawing.Point(773, 8);
            btn_Restore.Name = "btn_Restore";
            btn_Restore.Size = new System.Drawing.Size(122, 48);
            btn_Restore.TabIndex = 33;
            btn_Restore.Text = "Restore Defaults";
            btn_Restore.UseVisualStyleBackColor = true;
            btn_Restore.Click += btn_Restore_Click;
            // 
            // btn_ClearMaxLevel
            // 
            btn_ClearMaxLevel.Location = new System.Drawing.Point(641, 8);
            btn_ClearMaxLevel.Margin = new System.Windows.Forms.Padding(2);
            btn_ClearMaxLevel.Name = "btn_ClearMaxLevel";
            btn_ClearMaxLevel.Size = new System.Drawing.Size(122, 48);
            btn_ClearMaxLevel.TabIndex = 34;
            btn_ClearMaxLevel.Text = "Clear";
            btn_ClearMaxLevel.UseVisualStyleBackColor = true;
            btn_ClearMaxLevel.Click += btn_ClearMaxLevel_Click;
            // 
            // gb_DigitPos
            // 
            gb_DigitPos.Controls.Add(lbl_Eb_Val);
            gb_DigitPos.Controls.Add(lbl_Eb);
            gb_DigitPos.Controls.Add(lbl_Ea_Val);
            gb_DigitPos.Controls.Add(lbl_Ea);
            gb_DigitPos.Controls.Add(lbl_ThumbVal);
            gb_DigitPos.Controls.Add(lbl_LittleVal);
            gb_DigitPos.Controls.Add(lbl_RingVal);
            gb_DigitPos.Controls.Add(lbl_MiddleVal);
            gb_DigitPos.Controls.Add(lbl_IndexVal);
            gb_DigitPos.Controls.Add(lbl_Thumb);
            gb_DigitPos.Controls.Add(lbl_Little);
            gb_DigitPos.Controls.Add(lbl_Ring);
            gb_DigitPos.Controls.Add(lbl_Middle);
            gb_DigitPos.Controls.Add(lbl_Index);
            gb_DigitPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            gb_DigitPos.Location = new System.Drawing.Point(0, 0);
            gb_DigitPos.Margin = new System.Windows.Forms.Padding(2);
            gb_DigitPos.Name = "gb_DigitPos";
            gb_DigitPos.Padding = new System.Windows.Forms.Padding(2);
            gb_DigitPos.Size = new System.Drawing.Size(390, 57);
            gb_DigitPos.TabIndex = 40;
            gb_DigitPos.TabStop = false;
            gb_DigitPos.Text = "Positions";
            gb_DigitPos.Visible = false;
            // 
            // lbl_Eb_Val
            // 
            lbl_Eb_Val.AutoSize = true;
            lbl_Eb_Val.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Eb_Val.Location = new System.Drawing.Point(346, 33);
            lbl_Eb_Val.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_Eb_Val.Name = "lbl_Eb_Val";
            lbl_Eb_Val.Size = new System.Drawing.Size(13, 13);
            lbl_Eb_Val.TabIndex = 53;
            lbl_Eb_Val.Text = "0";
            // 
            // lbl_Eb
            // 
            lbl_Eb.AutoSize = true;
            lbl_Eb.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Eb.Location = new System.Drawing.Point(346, 19);
            lbl_Eb.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_Eb.Name = "lbl_Eb";
            lbl_Eb.Size = new System.Drawing.Size(44, 13);
            lbl_Eb.TabIndex = 52;
            lbl_Eb.Text = "Elec B";
            // 
            // lbl_Ea_Val
            // 
            lbl_Ea_Val.AutoSize = true;
            lbl_Ea_Val.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Ea_Val.Location = new System.Drawing.Point(290, 33);
            lbl_Ea_Val.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_Ea_Val.Name = "lbl_Ea_Val";
            lbl_Ea_Val.Size = new System.Drawing.Size(13, 13);
            lbl_Ea_Val.TabIndex = 51;
            lbl_Ea_Val.Text = "0";
            // 
            // lbl_Ea
            // 
            lbl_Ea.AutoSize = true;
            lbl_Ea.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Ea.Location = new System.Drawing.Point(290, 19);
            lbl_Ea.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_Ea.Name = "lbl_Ea";
            lbl_Ea.Size = new System.Drawing.Size(44, 13);
            lbl_Ea.TabIndex = 50;
            lbl_Ea.Text = "Elec A";
            // 
            // lbl_ThumbVal
            // 
            lbl_ThumbVal.AutoSize = true;
            lbl_ThumbVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_ThumbVal.Location = new System.Drawing.Point(234, 33);
            lbl_ThumbVal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_ThumbVal.Name = "lbl_ThumbVal";
            lbl_ThumbVal.Size = new System.Drawing.Size(29, 13);
            lbl_ThumbVal.TabIndex = 49;
            lbl_ThumbVal.Text = "0mm";
            // 
            // lbl_LittleVal
            // 
            lbl_LittleVal.AutoSize = true;
            lbl_LittleVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_LittleVal.Location = new System.Drawing.Point(181, 33);
            lbl_LittleVal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_LittleVal.Name = "lbl_LittleVal";
            lbl_LittleVal.Size = new System.Drawing.Size(29, 13);
            lbl_LittleVal.TabIndex = 48;
            lbl_LittleVal.Text = "0mm";
            // 
            // lbl_RingVal
            // 
            lbl_RingVal.AutoSize = true;
            lbl_RingVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_RingVal.Location = new System.Drawing.Point(131, 33);
            lbl_RingVal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_RingVal.Name = "lbl_RingVal";
            lbl_RingVal.Size = new System.Drawing.Size(29, 13);
            lbl_RingVal.TabIndex = 47;
            lbl_RingVal.Text = "0mm";
            // 
            // lbl_MiddleVal
            // 
            lbl_MiddleVal.AutoSize = true;
            lbl_MiddleVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_MiddleVal.Location = new System.Drawing.Point(72, 33);
            lbl_MiddleVal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_MiddleVal.Name = "lbl_MiddleVal";
            lbl_MiddleVal.Size = new System.Drawing.Size(29, 13);
            lbl_MiddleVal.TabIndex = 46;
            lbl_MiddleVal.Text = "0mm";
            // 
            // lbl_IndexVal
            // 
            lbl_IndexVal.AutoSize = true;
            lbl_IndexVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_IndexVal.Location = new System.Drawing.Point(22, 33);
            lbl_IndexVal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_IndexVal.Name = "lbl_IndexVal";
            lbl_IndexVal.Size = new System.Drawing.Size(29, 13);
            lbl_IndexVal.TabIndex = 45;
            lbl_IndexVal.Text = "0mm";
            // 
            // lbl_Thumb
            // 
            lbl_Thumb.AutoSize = true;
            lbl_Thumb.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Thumb.Location = new System.Drawing.Point(234, 19);
            lbl_Thumb.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_Thumb.Name = "lbl_Thumb";
            lbl_Thumb.Size = new System.Drawing.Size(45, 13);
            lbl_Thumb.TabIndex = 44;
            lbl_Thumb.Text = "Thumb";
            // 
            // lbl_Little
            // 
            lbl_Little.AutoSize = true;
            lbl_Little.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Little.Location = new System.Drawing.Point(181, 19);
            lbl_Little.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_Little.Name = "lbl_Little";
            lbl_Little.Size = new System.Drawing.Size(35, 13);
            lbl_Little.TabIndex = 43;
            lbl_Little.Text = "Little";
            // 
            // lbl_Ring
            // 
            lbl_Ring.AutoSize = true;
            lbl_Ring.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Ring.Location = new System.Drawing.Point(131, 19);
            lbl_Ring.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_Ring.Name = "lbl_Ring";
            lbl_Ring.Size = new System.Drawing.Size(33, 13);
            lbl_Ring.TabIndex = 42;
            lbl_Ring.Text = "Ring";
            // 
            // lbl_Middle
            // 
            lbl_Middle.AutoSize = true;
            lbl_Middle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Middle.Location = new System.Drawing.Point(72, 19);
            lbl_Middle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_Middle.Name = "lbl_Middle";
            lbl_Middle.Size = new System.Drawing.Size(44, 13);
            lbl_Middle.TabIndex = 41;
            lbl_Middle.Text = "Middle";
            // 
            // lbl_Index
            // 
            lbl_Index.AutoSize = true;
            lbl_Index.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Index.Location = new System.Drawing.Point(22, 19);
            lbl_Index.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_Index.Name = "lbl_Index";
            lbl_Index.Size = new System.Drawing.Size(38, 13);
            lbl_Index.TabIndex = 40;
            lbl_Index.Text = "Index";
            // 
            // lbl_Line
            // 
            lbl_Line.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lbl_Line.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbl_Line.Location = new System.Drawing.Point(7, 72);
            lbl_Line.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_Line.Name = "lbl_Line";
            lbl_Line.Size = new System.Drawing.Size(1021, 2);
            lbl_Line.TabIndex = 45;
            // 
            // cb_AnimGrips
            // 
            cb_AnimGrips.FormattingEnabled = true;
            cb_AnimGrips.Location = new System.Drawing.Point(399, 517);
            cb_AnimGrips.Margin = new System.Windows.Forms.Padding(2);
            cb_AnimGrips.MaxDropDownItems = 20;
            cb_AnimGrips.Name = "cb_AnimGrips";
            cb_AnimGrips.Size = new System.Drawing.Size(309, 21);
            cb_AnimGrips.TabIndex = 46;
            cb_AnimGrips.Text = "Grip Patterns";
            // 
            // lbl_Grips
            // 
            lbl_Grips.Location = new System.Drawing.Point(295, 519);
            lbl_Grips.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_Grips.Name = "lbl_Grips";
            lbl_Grips.Size = new System.Drawing.Size(100, 16);
            lbl_Grips.TabIndex = 48;
            lbl_Grips.Text = "Grip Pattern";
            lbl_Grips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_FlipHand
            // 
            cb_FlipHand.Location = new System.Drawing.Point(608, 499);
            cb_FlipHand.Margin = new System.Windows.Forms.Padding(2);
            cb_FlipHand.Name = "cb_FlipHand";
            cb_FlipHand.Size = new System.Drawing.Size(105, 18);
            cb_FlipHand.TabIndex = 49;
            cb_FlipHand.Text = "Left Hand";
            cb_FlipHand.UseVisualStyleBackColor = true;
            cb_FlipHand.CheckedChanged += cb_FlipHand_CheckedChanged;
            // 
            // lbl_HandVer
            // 
            lbl_HandVer.AutoSize = true;
            lbl_HandVer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_HandVer.Location = new System.Drawing.Point(19, 523);
            lbl_HandVer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbl_HandVer.Name = "lbl_HandVer";
            lbl_HandVer.Size = new System.Drawing.Size(202, 13);
            lbl_HandVer.TabIndex = 51;
            lbl_HandVer.Text = "Hand Version: [Pre V2.8 Firmware]";
            lbl_HandVer.Visible = false;
            // 
            // tmr_ComsTimer
            // 
            tmr_ComsTimer.Interval = 500;
            tmr_ComsTimer.Tick += tmr_ComsTimer_Tick;
            // 
            // tmr_Init
            // 
            tmr_Init.Interval = 200;
            tmr_Init.Tick += tmr_Init_Tick;
            // 
            // btn_SendHand
            // 
            btn_SendHand.Location = new System.Drawing.Point(509, 8);
            btn_SendHand.Name = "btn_SendHand";
            btn_SendHand.Size = new System.Drawing.Size(122, 48);
            btn_SendHand.TabIndex = 52;
            btn_SendHand.Text = "Send to Hand";
            btn_SendHand.UseVisualStyleBackColor = true;
            btn_SendHand.Click += btn_SendHand_Click;
            // 
            // lbl_Changes
            // 
            lbl_Changes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lbl_Changes.Location = new System.Drawing.Point(509, 57);
            lbl_Changes.Name = "lbl_Changes";
            lbl_Changes.Size = new System.Drawing.Size(350, 15);
            lbl_Changes.TabIndex = 96;
            lbl_Changes.Text = "Unsent changes";
            lbl_Changes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbl_Changes.Visible = false;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.LightGray;
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel4.Location = new System.Drawing.Point(905, 8);
            panel4.Margin = new System.Windows.Forms.Padding(2);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(5, 48);
            panel4.TabIndex = 98;
            // 
            // btn_SendHandActive
            // 
            btn_SendHandActive.BackColor = System.Drawing.Color.FromArgb(210, 160, 80);
            btn_SendHandActive.Location = new System.Drawing.Point(509, 8);
            btn_SendHandActive.Name = "btn_SendHandActive";
            btn_SendHandActive.Size = new System.Drawing.Size(122, 48);
            btn_SendHandActive.TabIndex = 99;
            btn_SendHandActive.Text = "Send to Hand";
            btn_SendHandActive.UseVisualStyleBackColor = false;
            btn_SendHandActive.Visible = false;
            btn_SendHandActive.Click += btn_SendHand_Click;
            // 
            // cb_Zoom
            // 
            cb_Zoom.Checked = true;
            cb_Zoom.CheckState = System.Windows.Forms.CheckState.Checked;
            cb_Zoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            cb_Zoom.Location = new System.Drawing.Point(297, 499);
            cb_Zoom.Margin = new System.Windows.Forms.Padding(2);
            cb_Zoom.Name = "cb_Zoom";
            cb_Zoom.Size = new System.Drawing.Size(171, 18);
            cb_Zoom.TabIndex = 100;
            cb_Zoom.Text = "Myobock Ansicht";
            cb_Zoom.UseVisualStyleBackColor = true;
            cb_Zoom.Visible = false;
            cb_Zoom.CheckedChanged += cb_Zoom_CheckedChanged;
            // 
            // ElectrodeForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoSize = true;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1036, 541);
            Controls.Add(btn_SendHandActive);
            Controls.Add(panel4);
            Controls.Add(lbl_Grips);
            Controls.Add(lbl_Changes);
            Controls.Add(btn_SendHand);
            Controls.Add(lbl_HandVer);
            Controls.Add(cb_FlipHand);
            Controls.Add(cb_AnimGrips);
            Controls.Add(lbl_Line);
            Controls.Add(gb_DigitPos);
            Controls.Add(btn_ClearMaxLevel);
            Controls.Add(btn_Restore);
            Controls.Add(pan_Hand);
            Controls.Add(cb_Animate);
            Controls.Add(lbl_ComStatus);
            Controls.Add(lbl_Title);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(btn_Close);
            Controls.Add(cb_Zoom);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ElectrodeForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "galnera Electrodes";
            FormClosing += ElectrodeForm_FormClosing;
            Load += Load_BBElectrodeForm;
            Shown += ElectrodeForm_Shown;
            KeyDown += ElectrodeForm_KeyDown;
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (tb_Eb_Max)).EndInit();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (tb_Eb_ON)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            panel20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (tb_Ea_MAX)).EndInit();
            panel13.ResumeLayout(false);
            panel13.PerformLayout();
            panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (tb_Ea_ON)).EndInit();
            pan_Hand.ResumeLayout(false);
            pan_CmdRetry.ResumeLayout(false);
            gb_DigitPos.ResumeLayout(false);
            gb_DigitPos.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
