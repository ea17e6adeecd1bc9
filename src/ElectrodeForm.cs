/*
 * Implements an electrode settings window for Windows Forms. Each of two channels has an ON
 * threshold trackbar and a MAX trackbar, which hold percentages of the raw 0-255 scale, and a bar
 * panel that shows both thresholds, a level meter and a peak line; the class also holds the fields
 * and step constants for a grip-pattern hand animation. Load copies the raw thresholds from
 * GlobalClass, converts them to trackbar percentages and picks the zoom range. Shown then creates
 * the off-screen bitmaps that vDrawElecChanA and vDrawElecChanB draw into. Both draw methods rely
 * on the panel size fields, on GlobalClass.bZoom as the full-scale percentage, and on vDrawVuMeter
 * and vDrawMaxLevel. On closing, the form may first stop the hand's animation stream, then
 * compares the edited thresholds with the global ones and offers to send them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Reflection;
using System.Resources;



namespace synoRix
{
    public partial class ElectrodeForm : Form
    {
       // Declare a bitmap for sixe of window, OffScreenBmp will be the image of the client area
        Bitmap offScreenBmp;
        /// <summary>
        /// Per-channel back buffers, sized to pan_Elec_A and pan_Elec_B in ElectrodeForm_Shown;
        /// each channel is fully redrawn here and then copied to its panel in one call.
        /// </summary>
        Bitmap bmp_Elec_A;
        Bitmap bmp_Elec_B;
        // We do our work for writing the screen image on another Bitmap(created from OffScreenBmp)
        Graphics offScreenDC;
        /// <summary>
        /// Drawing surfaces over bmp_Elec_A and bmp_Elec_B; they stay null until
        /// ElectrodeForm_Shown runs, and any draw before that fails inside the draw methods' silent
        /// catch.
        /// </summary>
        Graphics gfx_Elec_A;
        Graphics gfx_Elec_B;

        /// <summary>
        /// Arguments passed to vConnectionStatusIndicator in Load_BBElectrodeForm.
        /// </summary>
        private const bool RFSI_CONNECTED = true;
        private const bool RFSI_DISCONECTED = false;

        private const int ELEC_FAIL = 0;
        private const int ELEC_START_OK = 1;
        private const int ELEC_STOP_OK = 2;

        /// <summary>
        /// This value is used on two scales: as a percentage floor in vDrawMaxLevel, and multiplied
        /// by 2.55 (8 * 2.55 = 20.4, rounded to 20) as the raw ON threshold floor applied on close.
        /// </summary>
        private const int iOnMin = 8;			// ie 10% display area
        private const int iOnBuf = 0;			// ie 10% display area

        // Animation Grip Variables
        int ANIM_GRIP_PATTERN = 0;
        /// <summary>
        /// The NXT_ fields sit beside the current grip pattern and step as a second, next-value
        /// copy of each.
        /// </summary>
        int NXT_ANIM_GRIP_PATTERN = 0;

        /// <summary>
        /// The grip pattern ids 0 to 9 follow the same order as the items that Load_BBElectrodeForm
        /// adds to cb_AnimGrips (tripod, power, trigger, precision open, precision close, key,
        /// finger point, mouse, column, relaxed), so a combo index lines up with these values;
        /// AS_OPEN_ALL_DIGITS has no combo item.
        /// </summary>
        private const int AS_TRIPOD = 0;
        private const int AS_POWER = 1;
        private const int AS_TRIGGER = 2;
        private const int AS_PREC_OPEN = 3;
        private const int AS_PREC_CLOSE = 4;
        private const int AS_KEY = 5;
        private const int AS_FINGER = 6;
        private const int AS_MOUSE = 7;
        private const int AS_COLUMN = 8;
        private const int AS_RELAXED = 9;
        private const int AS_OPEN_ALL_DIGITS = 10;
        /// <summary>
        /// The step number within the current grip pattern starts at 1. The step constants of each
        /// grip group below restart at 1, so a step value only has meaning together with
        /// ANIM_GRIP_PATTERN.
        /// </summary>
        int ANIM_GRIP_STATE = 1;
        int NXT_ANIM_GRIP_STATE = 1;

        private const int DIR_NONE = 0;
        private const int DIR_OPEN = 1;
        private const int DIR_CLOSE = 2;

        private const int OPEN_FINGERS_THUMB = 1;



        /// <summary>
        /// Tripod grip steps; the WAIT steps pair with TRI_WAIT_TIMER below.
        /// </summary>
        private const int TRI_INDEX_MIDDLE_CLOSE = 1;
        private const int TRI_FINGERS_CLOSE = 2;
        private const int TRI_FINGERS_OPEN = 3;
        private const int TRI_THUMB_CLOSE = 4;
        private const int TRI_THUMB_OPEN = 5;
        private const int TRI_OPEN_WAIT = 6;
        private const int TRI_CLOSE_WAIT = 7;

        private int TRI_WAIT_TIMER;

        /// <summary>
        /// Power grip steps; the wait steps pair with POW_WAIT_TIMER.
        /// </summary>
        private const int POW_FINGERS_CLOSE = 1;
        private const int POW_THUMB_CLOSE = 2;
        private const int POW_CLOSE_WAIT = 3;
        private const int POW_THUMB_OPEN = 4;
        private const int POW_FINGERS_OPEN = 5;
        private const int POW_OPEN_WAIT = 6;

        private int POW_WAIT_TIMER;

        /// <summary>
        /// Each later group lists one grip's steps, followed by its own retry counters and wait
        /// timers.
        /// </summary>
        public const int TRIG_FINGERS_CLOSE = 1;
        public const int TRIG_THUMB_CLOSE = 2;
        public const int TRIG_INDEX_CLOSE = 3;
        public const int TRIG_INDEX_OPEN = 4;
        public const int TRIG_THUMB_OPEN = 5;
        public const int TRIG_FINGERS_OPEN = 6;
        public int TRIG_RETRIES = 0;

        public const int PREC_OPEN_INDEX_CLOSE = 1;
        public const int PREC_OPEN_THUMB_CLOSE = 2;
        public const int PREC_OPEN_INDEX_OPEN = 3;
        public const int PREC_OPEN_THUMB_OPEN = 4;
        public const int PREC_OPEN_INDEX_WAIT = 5;
        public const int PREC_OPEN_THUMB_OPEN_WAIT = 8;
        public int PREC_OPEN_RETRIES = 0;
        public int PREC_OPEN_WAIT_TIMER = 0;

        public const int PREC_CLOSE_FINGERS_CLOSE = 1;
        public const int PREC_CLOSE_INDEX_CLOSE = 2;
        public const int PREC_CLOSE_THUMB_CLOSE = 3;
        public const int PREC_CLOSE_INDEX_OPEN = 4;
        public const int PREC_CLOSE_THUMB_OPEN = 5;
        public const int PREC_CLOSE_INDEX_WAIT = 6;
        public const int PREC_CLOSE_THUMB_OPEN_WAIT = 7;
        public const int PREC_CLOSE_FINGERS_OPEN = 8;
        public int PREC_CLOSE_RETRIES = 0;
        public int PREC_CLOSE_WAIT_TIMER = 0;

        public const int KEY_FINGERS_CLOSE = 1;
        public const int KEY_THUMB_CLOSE = 2;
        public const int KEY_CLOSE_WAIT = 3;
        public const int KEY_THUMB_OPEN = 4;
        public const int KEY_FINGERS_OPEN = 5;
        public const int KEY_OPEN_WAIT = 6;
        public int KEY_CLOSE_WAIT_TIMER = 0;
        public int KEY_OPEN_WAIT_TIMER = 0;

        public const int FINGER_FINGERS_CLOSE = 1;
        public const int FINGER_THUMB_CLOSE = 2;
        public const int FINGER_CLOSE_WAIT = 3;
        public const int FINGER_THUMB_OPEN = 4;
        public const int FINGER_FINGERS_OPEN = 5;
        public const int FINGER_OPEN_WAIT = 6;
        public int FINGER_CLOSE_WAIT_TIMER = 0;
        public int FINGER_OPEN_WAIT_TIMER = 0;

        public const int MOUSE_LITTLE_CLOSE = 1;
        public const int MOUSE_THUMB_CLOSE = 2;
        public const int MOUSE_INDEX_CLOSE = 3;
        public const int MOUSE_INDEX_OPEN = 4;
        public const int MOUSE_INDEX_OPEN_WAIT = 5;
        public const int MOUSE_THUMB_OPEN = 6;
        public const int MOUSE_LITTLE_OPEN = 7;
        public int MOUSE_CLOSE_RETRIES = 0;

        public const int COLUMN_THUMB_CLOSE = 1;
        public const int COLUMN_FINGERS_CLOSE = 2;
        public const int COLUMN_FINGERS_OPEN = 3;
        public const int COLUMN_THUMB_OPEN = 4;
        public const int COLUMN_OPEN_WAIT = 5;
        public int COLUMN_OPEN_WAIT_TIMER = 0;

        public const int RELAX_FINGERS_CLOSE = 1;
        public const int RELAX_THUMB_CLOSE = 2;
        public const int RELAX_WAIT_MID_WAY = 3;
        public const int RELAX_FINGERS_CLOSE_FULLY = 4;
        public const int RELAX_CLOSE_WAIT = 5;
        public const int RELAX_FINGER_OPEN = 6;
        public const int RELAX_THUMB_OPEN = 7;
        public int RELAX_WAIT_TIMER = 0;

        /// <summary>
        /// iMinZoom is the lower clamp for iPrcnt in ElectrodeForm_Shown.
        /// </summary>
        private const int iMaxZoom = 120;
        private const int iMinZoom = 50;
        private const int iZoomSteps = 5;

        /// <summary>
        /// The four thresholds are held on the raw 0-255 scale, not as percentages. They are copied
        /// from GlobalClass on load and written back when the form closes.
        /// </summary>
        private int iThreshOn1 = 0;
        private int iThreshMax1 = 0;
        private int iThreshOn2 = 0;
        private int iThreshMax2 = 0;

        /// <summary>
        /// Raw ON thresholds below this value are raised to iOnMin * 2.55 before the change check
        /// on close, while a hand is connected.
        /// </summary>
        private const int MIN_ADC_VALUE = 20;

        /// <summary>
        /// Raw peak levels for channels 1 and 2. vDrawMaxLevel draws them as the dark red and dark
        /// blue lines.
        /// </summary>
        private int iHighOn1 = 0;
        private int iHighOn2 = 0;
        /// <summary>
        /// Base size of offScreenBmp. The zoomed size in iWidth and iHeight is derived from it and
        /// iPrcnt in ElectrodeForm_Shown.
        /// </summary>
        private int iImageSize_X = 158;
        private int iImageSize_Y = 250;
        private int iWidth = 0;
        private int iHeight = 0;
        private int iPrcnt = 130;

        /// <summary>
        /// Thumb position values; ImageLists exist for both the opposed and the non-opposed thumb
        /// and palm.
        /// </summary>
        private const bool OPPOSED = true;
        private const bool NON_OPPOSED = false;

        /// <summary>
        /// Drawing extent shared by both channel panels. Both values are taken from pan_Elec_A in
        /// Load_BBElectrodeForm.
        /// </summary>
        int i16PanScrSizeX;
        int i16PanScrSizeY;
        int iLineWidth;

        /// <summary>
        /// Meter levels as percentages of the full scale. A channel's meter is drawn only while its
        /// level is above zero.
        /// </summary>
        int VuMeter_Level_1;
        int VuMeter_Level_2;

        /// <summary>
        /// Communication states for COMS_ANIM_STATE.
        /// </summary>
        private const int CS_IDLE = 1;
        private const int CS_TX_ELEC_ANIM = 2;
        private const int CS_RX_ELEC_ANIM = 3;
        private const int CS_TX_ELEC = 4;
        private const int CS_RX_ELEC = 5;
        private const int CS_NO_CONNECTION = 6;
        private const int CS_DONE = 7;

        /// <summary>
        /// The closing handler also assigns CAS_ values to this field.
        /// </summary>
        int COMS_ANIM_STATE = CS_IDLE;

        private const int ST_NONE = 0;
        private const int ST_ANIM_DATA = 1;
        private const int ST_ELECTRODES_ONLY = 2;

        int iRetryCnt = 0;

        bool bRxData_Subscribed = false;

        /// <summary>
        /// Start and stop actions for the animation stream; the closing handler uses CAS_STOP.
        /// </summary>
        private const int CAS_IDLE = 1;
        private const int CAS_START = 2;
        private const int CAS_STOP = 3;

        // Error msg
        bool bCloseForm;

        private IContainer components;
        private Panel panel1;
        private Panel panel5;
        private Panel pan_Elec_A;
        private TrackBar tb_Ea_ON;
        private Panel panel13;
        private Label lbl_eaon0;
        private Label lbl_eaon3;
        private Label lbl_eaon5;
        private Label lbl_eaon2;
        private Label lbl_eaon1;
        private Label lbl_eaon4;
        private Label lbl_Thresh_Ch_1;
        private Label lbl_Signal_Ch1;
        private Label lbl_Channel_1;
        private Button btn_Close;
        private Label lbl_Max_Ch_1;
        private Panel panel20;
        private TrackBar tb_Ea_MAX;
        private Panel panel6;
        private Label lbl_eamax0;
        private Label lbl_eamax3;
        private Label lbl_eamax5;
        private Label lbl_eamax2;
        private Label lbl_eamax1;
        private Label lbl_eamax4;
        private Panel panel2;
        private Panel panel7;
        private Label lbl_ebmax0;
        private Label lbl_ebmax3;
        private Label lbl_ebmax5;
        private Label lbl_ebmax2;
        private Label lbl_ebmax1;
        private Label lbl_ebmax4;
        private Label lbl_Max_Ch_2;
        private Panel panel8;
        private TrackBar tb_Eb_Max;
        private Label lbl_Thresh_Ch_2;
        private Label lbl_Signal_Ch2;
        private Label lbl_Channel_2;
        private Panel panel9;
        private Label lbl_ebon0;
        private Label lbl_ebon3;
        private Label lbl_ebon5;
        private Label lbl_ebon2;
        private Label lbl_ebon1;
        private Label lbl_ebon4;
        private Panel panel10;
        private TrackBar tb_Eb_ON;
        private Panel pan_Elec_B;
        private Label lbl_Title;
        private Label lbl_Chan1_Thresh_Prcnt;
        private Label lbl_Chan2_Max_Prcnt;
        private Label lbl_Chan2_Thresh_Prcnt;
        private Label lbl_Chan1_Max_Prcnt;
        private Label lbl_ComStatus;
        private Timer tmr_VuMeter;
        private CheckBox cb_Animate;
        private ImageList imlst_Finger1;
        private ImageList imlst_Finger2;
        private ImageList imlst_Finger3;
        private ImageList imlst_Finger4;
        private ImageList imlst_Thumb_Opp;
        private ImageList imlst_Palm_Opp;
        private Panel pan_Hand;
        private ImageList imlst_Thumb_NonOpp;
        private ImageList imlst_Palm_NonOpp;
        private Button btn_Restore;
        private Button btn_ClearMaxLevel;
        private GroupBox gb_DigitPos;
        private Label lbl_ThumbVal;
        private Label lbl_LittleVal;
        private Label lbl_RingVal;
        private Label lbl_MiddleVal;
        private Label lbl_IndexVal;
        private Label lbl_Thumb;
        private Label lbl_Little;
        private Label lbl_Ring;
        private Label lbl_Middle;
        private Label lbl_Index;
        private Label lbl_AnimGripTitle;
        public Timer AnimTimer;
        private Label lbl_Eb_Val;
        private Label lbl_Eb;
        private Label lbl_Ea_Val;
        private Label lbl_Ea;
        private Label lbl_Line;
        private ComboBox cb_AnimGrips;
        private Label lbl_Grips;
        private CheckBox cb_FlipHand;
        private Label lbl_HandVer;
        private Panel pan_CmdRetry;
        private Label lbl_ProgTitle;
        private Button btn_Cancel;
        private Timer tmr_ComsTimer;
        private Timer tmr_Init;
        private Button btn_SendHand;
        private Label lbl_Changes;
        private Panel panel4;
        private Button btn_SendHandActive;
        private Label lbl_eahi;
        private Label lbl_eaon;
        private Label lbl_ebhi;
        private Label lbl_ebon;
        private CheckBox cb_Zoom;

        /// <summary>
        /// Every caption on this form is looked up here by key. ResourceManager.GetString returns
        /// null for a missing key.
        /// </summary>
        ResourceManager LocRM = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);


        /// <summary>
        /// Only builds the controls; localized text, thresholds and drawing setup follow in
        /// Load_BBElectrodeForm and ElectrodeForm_Shown.
        /// </summary>
        public ElectrodeForm()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Sets the localized captions, fills the grip list, copies the global thresholds into the
        /// trackbars, chooses the zoom mode and sets up the meter dimensions.
        /// </summary>
        private void Load_BBElectrodeForm(object sender, EventArgs e)
        {
            // Any exception shows a generic error and skips every setup step after the failing
            // one, so a failure can leave the form partly set up.
            try
            {
            // Set culture on main form
            // -------------------------
            this.Text = (LocRM.GetString("ELEC_FormTitle"));
            // ------------------------------
            btn_Close.Text = LocRM.GetString("COMMON_Close");
            btn_Restore.Text = LocRM.GetString("BBMAIN_RestoreDfts");
            lbl_Title.Text = LocRM.GetString("COMMON_CoconElecTitle");
            btn_SendHand.Text = LocRM.GetString("BBMAIN_SendHand");
            btn_SendHandActive.Text = LocRM.GetString("BBMAIN_SendHand");
            lbl_Changes.Text = LocRM.GetString("BBMAIN_Changes");

            lbl_Channel_1.Text = LocRM.GetString("ELEC_MyobockView");
            lbl_Channel_2.Text = LocRM.GetString("ELEC_MyobockView");            
            cb_Zoom.Text = LocRM.GetString("ELEC_MyobockView");
            lbl_Max_Ch_2.Text = LocRM.GetString("ELEC_Maximum");
            lbl_Max_Ch_1.Text = LocRM.GetString("ELEC_Maximum");
            lbl_Thresh_Ch_1.Text = LocRM.GetString("ELEC_Threshold");
            lbl_Thresh_Ch_2.Text = LocRM.GetString("ELEC_Threshold");
            lbl_Signal_Ch1.Text = LocRM.GetString("ELEC_Signal");
            lbl_Signal_Ch2.Text = LocRM.GetString("ELEC_Signal");

            cb_Animate.Text = LocRM.GetString("ELEC_Animate");
            cb_FlipHand.Text = LocRM.GetString("ELEC_LeftHand");
            btn_ClearMaxLevel.Text = LocRM.GetString("PATDB_BtnClear");

            // Title pairs the tripod grip name with the grip pattern label, shown in upper case;
            // the list below selects tripod first.
            string sTmp = LocRM.GetString("BBMAIN_TripodGrip") + " " + LocRM.GetString("ELEC_LANG_Grip_Pattern");
            lbl_AnimGripTitle.Text = sTmp.ToUpper();
            lbl_Grips.Text = LocRM.GetString("ELEC_LANG_Grip_Pattern");

            cb_AnimGrips.Items.Add(LocRM.GetString("BBMAIN_TripodGrip"));
            cb_AnimGrips.Items.Add(LocRM.GetString("BBMAIN_PowerGrip"));
            cb_AnimGrips.Items.Add(LocRM.GetString("BBMAIN_TriggerGrip"));
            cb_AnimGrips.Items.Add(LocRM.GetString("BBMAIN_PrecOpenGrip"));
            cb_AnimGrips.Items.Add(LocRM.GetString("BBMAIN_PrecCloseGrip"));
            cb_AnimGrips.Items.Add(LocRM.GetString("BBMAIN_KeyGrip"));
            cb_AnimGrips.Items.Add(LocRM.GetString("BBMAIN_FingerPointGrip"));
            cb_AnimGrips.Items.Add(LocRM.GetString("BBMAIN_MouseGrip"));
            cb_AnimGrips.Items.Add(LocRM.GetString("BBMAIN_ColumnGrip"));
            cb_AnimGrips.Items.Add(LocRM.GetString("BBMAIN_RelaxedGrip"));
            // Selecting item 0 here does not reach cb_AnimGrips_SelectedValueChanged through the
            // handler that ElectrodeForm_Shown adds, because that handler is attached later.
            cb_AnimGrips.SelectedIndex = 0;

            // Working copies: the trackbars edit these, and GlobalClass keeps the old values so
            // the closing handler can tell whether anything changed.
            iThreshOn1 = GlobalClass.GlobalThreshOn1;
            iThreshMax1 = GlobalClass.GlobalThreshMax1;
            iThreshOn2 = GlobalClass.GlobalThreshOn2;
            iThreshMax2 = GlobalClass.GlobalThreshMax2;

            // Set the threshold to the calalated global values
            // -------------------------------------------
            tb_Ea_ON.Value = Convert.ToInt32(iThreshOn1 / 2.55);
            // Raw to percent, rounded by Convert.ToInt32. For example, a raw 102 gives 102 / 2.55
            // = 40, which still counts as inside the zoom range checked below.
            tb_Ea_MAX.Value = Convert.ToInt32(iThreshMax1 / 2.55);
            tb_Eb_ON.Value = Convert.ToInt32(iThreshOn2 / 2.55);
            tb_Eb_Max.Value = Convert.ToInt32(iThreshMax2 / 2.55);
            // -------------------------------------------
            // Max (100%) = 255 --> 254/2.55 = 99
            if (tb_Ea_ON.Value <= 40 && tb_Ea_MAX.Value <= 40 && tb_Eb_ON.Value <= 40 && tb_Eb_Max.Value <= 40)
            {
                cb_Zoom.Checked = true;
                GlobalClass.bZoom = GlobalClass.ELE_ZOOM;
            }
            else
            {
                cb_Zoom.Checked = false;
                GlobalClass.bZoom = GlobalClass.ELE_NOZOOM;
            }

            UpdateEle();
            
            // Percent labels mirror the trackbar values just set.
            lbl_Chan1_Thresh_Prcnt.Text = tb_Ea_ON.Value.ToString() + "%";
            lbl_Chan1_Max_Prcnt.Text = tb_Ea_MAX.Value.ToString() + "%";
            lbl_Chan2_Thresh_Prcnt.Text = tb_Eb_ON.Value.ToString() + "%";
            lbl_Chan2_Max_Prcnt.Text = tb_Eb_Max.Value.ToString() + "%";

            // Set Connection Status
            // ---------------------
            if (Coms.Instance.boConnectedToHand)
            {
                vConnectionStatusIndicator(RFSI_CONNECTED);
                btn_SendHand.Enabled = true;
            }
            else
            {
                vConnectionStatusIndicator(RFSI_DISCONECTED);
                btn_SendHand.Enabled = false;
            }
            // ---------------------
            tmr_VuMeter.Interval = 500;             // Set duration
            // Keeps a strip of iLineWidth + 2 = 7 pixels at the bottom of the panel. A meter line
            // drawn at offset 0 is centred on i16PanScrSizeY and needs that space below.
            iLineWidth = 5;
            i16PanScrSizeX = pan_Elec_A.Width;
            i16PanScrSizeY = (pan_Elec_A.Height - (iLineWidth + 2));

            // Meters start empty, so the draw methods skip vDrawVuMeter until a level above zero
            // is set.
            VuMeter_Level_1 = 0;
            VuMeter_Level_2 = 0;

            // The digit position group and the hand version label start hidden.
            gb_DigitPos.Visible = false;
            lbl_HandVer.Visible = false;
            }
            catch
            {
                MessageBox.Show((LocRM.GetString("COMWIN_ERR_UnexpectedProblem")), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates the off-screen buffers, works out the zoomed hand size, syncs the zoom checkbox,
        /// draws the initial hand and only then attaches the paint and grip handlers and starts
        /// tmr_Init.
        /// </summary>
        private void ElectrodeForm_Shown(object sender, EventArgs e)
        {
            // Init buffer for storing image to
            offScreenBmp = new Bitmap(iImageSize_X, iImageSize_Y);
            bmp_Elec_A = new Bitmap(pan_Elec_A.Size.Width, pan_Elec_A.Size.Height);
            bmp_Elec_B = new Bitmap(pan_Elec_B.Size.Width, pan_Elec_B.Size.Height);

            // Init Graphics from the color buffer 
            offScreenDC = Graphics.FromImage(offScreenBmp);
            gfx_Elec_A = Graphics.FromImage(bmp_Elec_A);
            gfx_Elec_B = Graphics.FromImage(bmp_Elec_B);

            // Clamps iPrcnt to the range 50 to 150.
            if (iPrcnt < iMinZoom)
            {
                iPrcnt = iMinZoom;
            }
            else
            {
                if (iPrcnt > 150)
                {
                    iPrcnt = 150;
                }
            }
            // The integer divisions run first. With iPrcnt 130, iWidth = (158 / 100) * 130 = 1 *
            // 130 = 130, and iHeight = (250 / 100) * 130 = 2 * 130 = 260.
            iWidth = (iImageSize_X / 100) * iPrcnt;
            iHeight = (iImageSize_Y / 100) * iPrcnt;

            // Resets the animation values so the first vDrawHand call below reads the starting
            // finger and thumb positions.
            AnimData.vResetAllValues();

            // Brings the checkbox back in line with GlobalClass.bZoom, which Load_BBElectrodeForm
            // set.
            if (GlobalClass.bZoom == GlobalClass.ELE_ZOOM)
            {
                cb_Zoom.Checked = true;
            }
            else
            {
                cb_Zoom.Checked = false;
            }
            UpdateEle();

            vDrawHand(AnimData.Finger1, AnimData.Finger2, AnimData.Finger3, AnimData.Finger4, AnimData.Thumb, AnimData.ThumbPos);

            // The Paint handler is attached only after the bitmaps and Graphics objects above
            // exist.
            this.Paint += new PaintEventHandler(this.ElectrodeForm_Paint);
            cb_AnimGrips.SelectedValueChanged += new System.EventHandler(this.cb_AnimGrips_SelectedValueChanged);

            // tmr_Init is started as the last step of showing the form.
            tmr_Init.Enabled = true;
	    }

        /// <summary>
        /// Closing may run twice. The first pass can stop the animation stream and cancel, and a
        /// later close completes. When a hand is connected, changed thresholds trigger a send,
        /// discard or cancel prompt. With no hand connected, the edited thresholds are written to
        /// GlobalClass without any prompt and without the minimum check.
        /// </summary>
        private void ElectrodeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No close is allowed while GlobalClass reports a send in progress.
            if (GlobalClass.currentlySending)
            {
                e.Cancel = true;
                return;
            }
                // bCloseForm makes sure the stop-stream step is attempted once only; a later close
                // skips straight to saving.
                if (!bCloseForm)
                {
                    bCloseForm = true;
                    // Sends the stop command, sets the state to CAS_STOP, starts tmr_ComsTimer
                    // with the retry count reset to zero, and cancels this close.
                    if (Coms.Instance.boConnectedToHand && Coms.Instance.boAnimationDataIsStreaming)      // If so then stop data stream and come back
                    {
                        vSendStopAnimationCmd();
                        COMS_ANIM_STATE = CAS_STOP;
                        tmr_ComsTimer.Enabled = true;
                        iRetryCnt = 0;
                        e.Cancel = true;
                        return;
                    }
                }

                // Animation updates stop before any prompt or send.
                if (AnimTimer.Enabled)
                {
                    AnimTimer.Enabled = false;
                }

                // In this section we query whether we've gone connected from standalone or whether there 
                // have been changes made and we send data if true.....
                if (Coms.Instance.boConnectedToHand)
                {
                    // Raises a raw ON threshold below 20 to Convert.ToInt32(8 * 2.55) = 20. This
                    // runs before the comparison, so a raised value counts as a change.
                    if (iThreshOn1 < MIN_ADC_VALUE)
                    {
                        iThreshOn1 = Convert.ToInt32(iOnMin * 2.55);
                    }
                    if (iThreshOn2 < MIN_ADC_VALUE)
                    {
                        iThreshOn2 = Convert.ToInt32(iOnMin * 2.55);
                    }
                    // A visible lbl_Changes also forces the prompt, even when all four thresholds
                    // match the global ones.
                    if ((iThreshOn1 != GlobalClass.GlobalThreshOn1) ||          // Has data changed?
                        (iThreshMax1 != GlobalClass.GlobalThreshMax1) ||
                        (iThreshOn2 != GlobalClass.GlobalThreshOn2) ||
                        (iThreshMax2 != GlobalClass.GlobalThreshMax2) ||
                       lbl_Changes.Visible)
                    {
                        // Ask the user whether to send, discard or cancel
                        // -----------------------------------------------------------
                        CustomMessageBox exitMsgBox =new CustomMessageBox(LocRM.GetString("BBMAIN_ExitSendHand"), LocRM.GetString("BBMAIN_ExitSafe"), LocRM.GetString("BBMAIN_ExitDiscard"), LocRM.GetString("PROGRESS_BtnCancel"));
                        // Cancel keeps the form open and Yes saves and sends; any other result
                        // closes without writing the thresholds to GlobalClass.
                        DialogResult DR = exitMsgBox.ShowDialog();
                        if (DR == DialogResult.Cancel)
                        {
                            e.Cancel = true;            // Cancel exit from form
                            return;
                        }
                        else
                        {
                            if (DR == DialogResult.Yes)     // Yes press 'Safe'
                            {
                                GlobalClass.GlobalThreshOn1 = iThreshOn1;
                                GlobalClass.GlobalThreshMax1 = iThreshMax1;
                                GlobalClass.GlobalThreshOn2 = iThreshOn2;
                                GlobalClass.GlobalThreshMax2 = iThreshMax2;
                                // The global values are already updated at this point. The data
                                // goes to the hand only if bCollectTxData returns true, and
                                // NoChanges is called only after that send.
                                if (BBMainForm.Instance.bCollectTxData())
                                {
                                    Coms.Instance.vSendHandData();
                                    BBMainForm.Instance.NoChanges();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Store current settings over the default values
                    // ----------------------------------------------
                    GlobalClass.GlobalThreshOn1 = iThreshOn1;
                    GlobalClass.GlobalThreshMax1 = iThreshMax1;
                    GlobalClass.GlobalThreshOn2 = iThreshOn2;
                    GlobalClass.GlobalThreshMax2 = iThreshMax2;
                }
                // Runs on every close that gets this far, whether or not anything was sent.
                vUnRegisterComsEvents();
        }

        /// <summary>
        /// Redraws channel 1 into bmp_Elec_A in layers, then copies it to pan_Elec_A. The layers
        /// are the background and the two grey bands, the threshold markers, the meter, and the
        /// peak line, with the meter over the bands and the peak line last so it stays visible.
        /// </summary>
        private void vDrawElecChanA()
        {
            // Zoom is only available (bold) while both maximum values lie within the zoomed range
            // ----------------------------------------------------------------------
            try
            {
                // Changing the zoom is allowed only while both MAX values are at or below 40
                // percent. The font change is made only when the bold state must change, so no new
                // Font is built on every redraw.
                if (tb_Ea_MAX.Value <= 40 && tb_Eb_Max.Value <= 40)
                {
                    cb_Zoom.Enabled = true;
                    if (!cb_Zoom.Font.Bold) cb_Zoom.Font = new System.Drawing.Font(cb_Zoom.Font, FontStyle.Bold);
                }
                else
                {
                    cb_Zoom.Enabled = false;
                    if (cb_Zoom.Font.Bold) cb_Zoom.Font = new System.Drawing.Font(cb_Zoom.Font, FontStyle.Regular);
                }

                // Percent to pixels against the current full scale. For example, with a full scale
                // of 100, ON at 20 and i16PanScrSizeY of 200, the threshold sits 20 / 100 * 200 =
                // 40 pixels above the bottom.
                float fDisplaySize = (float)tb_Ea_ON.Value / (float)GlobalClass.bZoom * i16PanScrSizeY;
                float fthreshMax = (float)tb_Ea_MAX.Value / (float)GlobalClass.bZoom * i16PanScrSizeY;
                // Clear applicable region starting at bottom and going up by i16DisplaySize
                // -------------------------------------------------------------------------
                // Clear the panel
                // ---------------
                gfx_Elec_A.Clear(Color.WhiteSmoke);
                // ---------------
                // Get 'Void/Grey' Rectangle. all together 'whitesmoke'
                using (SolidBrush brush = new SolidBrush(Color.LightGray))
                {
                    // The first fill greys the band below the ON threshold and the second greys
                    // the band above MAX, so only the strip between the two stays light.
                    gfx_Elec_A.FillRectangle(brush, 0f, i16PanScrSizeY - fDisplaySize, (float)i16PanScrSizeX, fDisplaySize);
                    gfx_Elec_A.FillRectangle(brush, 0f, 0f, (float)i16PanScrSizeX, i16PanScrSizeY - fthreshMax);
                }
                using (Pen pen = new Pen(Color.FromArgb(40, 160, 120), 3))
                { 
                    // A 60-pixel tick at each threshold edge marks the ON and MAX positions.
                    gfx_Elec_A.DrawLine(pen, 0f, i16PanScrSizeY - fDisplaySize,
                               60f, i16PanScrSizeY - fDisplaySize);
                }
                using (Pen pen = new Pen(Color.FromArgb(40, 160, 120), 3))
                {
                    gfx_Elec_A.DrawLine(pen, 0f, i16PanScrSizeY - fthreshMax,
                                   60f, i16PanScrSizeY - fthreshMax);
                }
                // ------------------
                lbl_Chan1_Thresh_Prcnt.Text = tb_Ea_ON.Value.ToString() + "%";
                lbl_Chan1_Max_Prcnt.Text = tb_Ea_MAX.Value.ToString() + "%";
                // The meter is drawn only for a level above zero.
                if (VuMeter_Level_1 > 0)
                {
                    vDrawVuMeter(VuMeter_Level_1, gfx_Elec_A, Color.Red);
                }
                // The peak line is always requested; vDrawMaxLevel itself skips values outside its
                // range.
                vDrawMaxLevel(iHighOn1, gfx_Elec_A, Color.DarkRed);
                // Only this copy to the panel makes the new frame visible. Any exception in the
                // method is swallowed, which leaves the previous frame on screen.
                using (Graphics g = pan_Elec_A.CreateGraphics()) g.DrawImage(bmp_Elec_A, 0, 0);
            }
            catch
            {
            }
         }

        /// <summary>
        /// Same layering as vDrawElecChanA, but with the channel 2 trackbars, blue colours,
        /// iHighOn2 and bmp_Elec_B. It reuses the panel size taken from pan_Elec_A.
        /// </summary>
        private void vDrawElecChanB()
        {
            // Zoom is only available (bold) while both maximum values lie within the zoomed range
            // ----------------------------------------------------------------------
            try
            {
                if (tb_Ea_MAX.Value <= 40 && tb_Eb_Max.Value <= 40)
                {
                    cb_Zoom.Enabled = true;
                    if (!cb_Zoom.Font.Bold) cb_Zoom.Font = new System.Drawing.Font(cb_Zoom.Font, FontStyle.Bold);
                }
                else
                {
                    cb_Zoom.Enabled = false;
                    if (cb_Zoom.Font.Bold) cb_Zoom.Font = new System.Drawing.Font(cb_Zoom.Font, FontStyle.Regular);
                }

                float fDisplaySize = (float)tb_Eb_ON.Value / (float)GlobalClass.bZoom * i16PanScrSizeY;
                float fthreshMax = (float)tb_Eb_Max.Value / (float)GlobalClass.bZoom * i16PanScrSizeY;
                // Clear applicable region starting at bottom and going up by i16DisplaySize
                // -------------------------------------------------------------------------
                // Clear the panel
                // ---------------
                gfx_Elec_B.Clear(Color.WhiteSmoke);
                // ---------------
                // Get 'Void/Grey' Rectangle. all together 'whitesmoke'
                using (SolidBrush brush = new SolidBrush(Color.LightGray))
                {
                    gfx_Elec_B.FillRectangle(brush, 0f, i16PanScrSizeY - fDisplaySize, (float)i16PanScrSizeX, fDisplaySize);
                    gfx_Elec_B.FillRectangle(brush, 0f, 0f, (float)i16PanScrSizeX, i16PanScrSizeY - fthreshMax);
                }
                using (Pen pen = new Pen(Color.FromArgb(40, 160, 120), 3))
                {
                    gfx_Elec_B.DrawLine(pen, 0f, i16PanScrSizeY - fDisplaySize,
                               60f, i16PanScrSizeY - fDisplaySize);
                }
                using (Pen pen = new Pen(Color.FromArgb(40, 160, 120), 3))
                {
                    gfx_Elec_B.DrawLine(pen, 0f, i16PanScrSizeY - fthreshMax,
                               60f, i16PanScrSizeY - fthreshMax);
                }
                // ------------------
                lbl_Chan2_Thresh_Prcnt.Text = tb_Eb_ON.Value.ToString() + "%";
                lbl_Chan2_Max_Prcnt.Text = tb_Eb_Max.Value.ToString() + "%";
                if (VuMeter_Level_2 > 0)
                {
                    vDrawVuMeter(VuMeter_Level_2, gfx_Elec_B, Color.Blue);
                }
                vDrawMaxLevel(iHighOn2, gfx_Elec_B, Color.DarkBlue);
                using (Graphics g = pan_Elec_B.CreateGraphics()) g.DrawImage(bmp_Elec_B, 0, 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws the meter as horizontal bars from the bottom up, spaced iLineWidth + 2 = 7 pixels
        /// apart. For example, with a 100-pixel height, a full scale of 100 and a level of 20, the
        /// target is 20 pixels and bars are drawn at offsets 0, 7 and 14.
        /// </summary>
        private void vDrawVuMeter(int iPrcnt, Graphics gfx_Dest, Color col)
        {
            // A level of zero draws nothing. Without this early return the do-while below would
            // still draw one bar at the bottom.
            if (iPrcnt == 0)
            {
                return;
            }

            try
            {
                // Levels above the current full scale are capped so the bars stop at the top of
                // the panel.
                if (iPrcnt > GlobalClass.bZoom)     // Cannot be greater than range
                {
                    iPrcnt = GlobalClass.bZoom;
                }

                int i;
                int iSpacing = 2;

                // The target height in pixels is truncated to a whole number.
                double y = (int)((i16PanScrSizeY / (float)GlobalClass.bZoom) * iPrcnt);
                 i = 0;
                // The loop draws each bar before checking the offset, so any positive level draws
                // at least the bottom bar.
                do
                {
                    using (Pen pen = new Pen(col, iLineWidth))
                    {
                        gfx_Dest.DrawLine(pen, 0, (i16PanScrSizeY) - i,
                                  i16PanScrSizeX, (i16PanScrSizeY) - i);
                    }
                    i += iSpacing;
                    i += iLineWidth;
                } while (i < y);
            }
            catch
            {
                MessageBox.Show((LocRM.GetString("COMWIN_ERR_UnexpectedProblem")), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Converts a raw peak level to a horizontal line. The raw value is scaled by 100 / 256 to
        /// a percentage, and then by 100 / bZoom to a percentage of the displayed range.
        /// </summary>
        private void vDrawMaxLevel(int iHigh, Graphics gfx_Dest, Color col)
        {
            try
            {
                float fthreshOn;

                // For example, with iHigh 128 and a full scale of 100, 12800 * 1 / 256 = 50, and
                // the line is drawn halfway up the panel.
                fthreshOn = (float)((iHigh * 100) * (100d / GlobalClass.bZoom) / 256d);
                // A peak above the displayed range, or below the iOnMin floor of 8 percent, draws
                // no line, so an empty peak of 0 stays hidden.
                if (fthreshOn > 100 || fthreshOn < iOnMin)
                {
                    return;
                }
                // Percent to pixels on the same scale the bands and meter use.
                fthreshOn = fthreshOn / 100 * i16PanScrSizeY;
                using (Pen pen = new Pen(col, iLineWidth))
                {
                    gfx_Dest.DrawLine(pen, 0, (i16PanScrSizeY) - fthreshOn,
                              i16PanScrSizeX, (i16PanScrSizeY) - fthreshOn);
                }
            }
            catch
            {
                MessageBox.Show((LocRM.GetString("COMWIN_ERR_UnexpectedProblem")), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
