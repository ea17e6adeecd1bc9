/*
 * Shows a dialog with the connected hand's serial number, model, Bluetooth address and firmware
 * and hardware revisions, read from GlobalClass and Coms when the form loads. The serial box
 * becomes editable, with a confirmation box and an Apply button, only when the stored number
 * contains ten zeros or GlobalClass.bAlterSerialNum is already set. Both serial boxes force upper
 * case and strip every character outside 0-9 and A-F as the user types, adjusting the caret and
 * selection to match. Apply, through the button or Enter, validates the pair and writes a changed
 * number back to GlobalClass.GlobalSerialNo, flagging it as altered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;

namespace synoRix
{
    public partial class BuildStd : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btn_Close;
        private GroupBox gb_UnitBuildStd;
        private Label Model_No;
        private Button btn_Apply;
        private Label lbl_Model_No;
        private Label lbl_Serial_No;
        private TextBox tb_Serial_No;
        private GroupBox gb_FwBuildStd;
        private Label lbl_HwRev;
        private Label lbl_FwRev;
        private Label Fw_Rev_Main;
        private Label Hw_Rev_Main;
        private Panel panel1;
        /// <summary>
        /// Looks up localized strings under the synoRix.MainResource base name in the assembly that
        /// holds BBMainForm; GetString returns null for a missing key.
        /// </summary>
        private ResourceManager LocRM = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);
        /// <summary>
        /// Serial text as shown at load; vApply compares against it to decide whether the entry
        /// really changed, and updates it after a successful change so applying the same value
        /// again is not treated as new.
        /// </summary>
        public string sPrevSerialNo = "";
        /// <summary>
        /// These revision numbers are parsed in the load handler and stay -1 when no hand is
        /// connected, because parsing happens only in the connected branch.
        /// </summary>
        public int iFw_Main = -1;
        public int iFw_Fing = -1;
        public int iHw_Main = -1;
        public int iHw_Fing = -1;
        public int iMercurialRev = 300;

        private ToolTip ttip_SerialNum;
        private Label Lbl_BT_MAC;
        private Label Lbl_BT_MAC_Lbl;
        private TextBox tb_confirm_Serial_No;
        private Label lbl_confirm_Serial_No;

        public BuildStd()
        {
            InitializeComponent();
        }

        private void frm_BuildStd_Load( object sender, EventArgs e )
        {
            // Set language strings
            this.Text = LocRM.GetString("BUILDSTND_DevInfo");
            gb_UnitBuildStd.Text = LocRM.GetString("BUILDSTND_UnitBuildStnd");
            gb_FwBuildStd.Text = LocRM.GetString("BUILDSTND_FwHwBuildStnd");
            lbl_Serial_No.Text = string.Format("{0}:",LocRM.GetString("BUILDSTND_SerialNo"));
            lbl_Model_No.Text = string.Format("{0}:", LocRM.GetString("BUILDSTND_ModelNo"));
            lbl_FwRev.Text = string.Format("{0}:", LocRM.GetString("BUILDSTND_FwRev"));
            lbl_HwRev.Text = string.Format("{0}:", LocRM.GetString("BUILDSTND_HwRev"));
            lbl_confirm_Serial_No.Text = string.Format("{0}:", LocRM.GetString("BUILDSTND_Confirm"));
            btn_Apply.Text = LocRM.GetString("BUILDSTND_Apply");
            btn_Close.Text = LocRM.GetString("COMMON_Close");

            ttip_SerialNum.SetToolTip(tb_Serial_No, "Serial number must be in hexadecimal form\n" +
                                                    "i.e. 0123456789ABCDEF (10 characters max.)");
            // ShowAlways lets the tooltip appear even while this form is not the active window.
            ttip_SerialNum.ShowAlways = true;

            // Serial and model are copied from GlobalClass first, but the disconnected branch
            // below overwrites both with N/A.
            tb_Serial_No.Text = GlobalClass.GlobalSerialNo;
            Model_No.Text = GlobalClass.GlobalModelNo;

            // The model checks run in order and use Contains, so the first matching code wins, and
            // any other model gets the unknown-model suffix appended to its raw text.
            if (Coms.Instance.boConnectedToHand)
            {
                // Model No
                if (Model_No.Text.Contains("RP608"))
                {
                    Model_No.Text += LocRM.GetString("BUILDSTND_BebionicSmall");
                }
                else if (Model_No.Text.Contains("RP609"))
                {
                    Model_No.Text += LocRM.GetString("BUILDSTND_BebionicMedium");
                }
                else if (Model_No.Text.Contains("RP612"))
                {
                    Model_No.Text += LocRM.GetString("BUILDSTND_BebionicLarge");
                }
                else
                {
                    Model_No.Text += LocRM.GetString("BUILDSTND_UnknownHandModel");
                }

                // Bluetooth MAC Address
                if (Coms.Instance.WirelessInterface == Coms.WI_BT_DONGLE)
                {
                    // Any exception while reading the address leaves the label at N/A instead of
                    // aborting the load, and GlobalClass.sBTMACAddr then keeps its earlier value.
                    try
                    {
                        GlobalClass.sBTMACAddr = Coms.Instance.HandConnections[Coms.Instance.DevID].AddressString();
                        Lbl_BT_MAC.Text = GlobalClass.sBTMACAddr;
                    }
                    catch
                    {
                        Lbl_BT_MAC.Text = "N/A";
                    }
                }

                // Hand firmware and hardware revision
                String BeforeFW;
                String AfterFW;
                // GlobalFirmwareRev holds two five-digit decimal fields, characters 0-4 for
                // iFw_Main and 5-9 for iFw_Fing; "0012300045" gives 123 and 45, shown as V123.045.
                // Text shorter than ten characters or non-digit text throws here, and this handler
                // has no catch around it.
                BeforeFW = GlobalClass.GlobalFirmwareRev.Substring(0, 5);
                iFw_Main = System.Convert.ToInt32(BeforeFW);
                AfterFW = GlobalClass.GlobalFirmwareRev.Substring(5, 5);
                iFw_Fing = System.Convert.ToInt32(AfterFW);
                string FWRevString = string.Format("V{0}.{1}", iFw_Main.ToString("D3"), iFw_Fing.ToString("D3"));


                // Either part being zero counts as unknown and shows N/A; the non-short-circuit |
                // behaves like || here because both sides are plain comparisons.
                if (iFw_Main == 0 | iFw_Fing == 0)
                {
                    Fw_Rev_Main.Text = "N/A";
                }
                else
                {
                    Fw_Rev_Main.Text = FWRevString;
                }

                String BeforeHW;
                String AfterHW;
                // The hardware revision uses two two-digit fields: "0102" gives 1 and 2, shown as
                // V001.002 after D3 padding; at least four digit characters are needed.
                BeforeHW = GlobalClass.GlobalHardwareRev.Substring(0, 2);
                iHw_Main = System.Convert.ToInt32(BeforeHW);
                AfterHW = GlobalClass.GlobalHardwareRev.Substring(2, 2);
                iHw_Fing = System.Convert.ToInt32(AfterHW);
                string HWRevString = string.Format("V{0}.{1}", iHw_Main.ToString("D3"), iHw_Fing.ToString("D3"));
                if (iHw_Main == 0 | iHw_Fing == 0)
                {
                    Hw_Rev_Main.Text = "N/A";
                }
                else
                {
                    Hw_Rev_Main.Text = HWRevString;
                }
            }
            else
            {
                // Without a connected hand every field shows N/A and the revision fields keep -1.
                tb_Serial_No.Text = "N/A";
                Model_No.Text = "N/A";
                Fw_Rev_Main.Text = "N/A";
                Hw_Rev_Main.Text = "N/A";
            }

            // Ten is also the exact length vApply demands, so a box can hold at most one valid
            // serial.
            tb_Serial_No.MaxLength = 10;
            tb_confirm_Serial_No.MaxLength = 10;

            sPrevSerialNo = tb_Serial_No.Text;
            // Editing is unlocked for a serial containing ten zeros or when the global flag is
            // already set; setting the flag here keeps the boxes unlocked the next time this form
            // loads.
            if (tb_Serial_No.Text.Contains("0000000000") || GlobalClass.bAlterSerialNum)
            {
                GlobalClass.bAlterSerialNum = true;
                tb_Serial_No.Enabled = true;
                tb_confirm_Serial_No.Enabled = true;
                tb_confirm_Serial_No.Visible = true;
                lbl_confirm_Serial_No.Visible = true;
                btn_Apply.Visible = true;
            }
            tb_Serial_No.Refresh();
            btn_Apply.Refresh();
            
            // Attached only after every Text assignment above, so filling the boxes during load
            // does not run the filtering code; the designer does not wire these handlers.
            tb_Serial_No.TextChanged += new EventHandler(tb_Serial_No_TextChanged);
            tb_confirm_Serial_No.TextChanged += new EventHandler(tb_confirm_Serial_No_TextChanged);
        }

        private void frm_BuildStd_FormClosing( object sender, FormClosingEventArgs e )
        {
        }

        private void btn_Close_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        private void tb_Serial_No_TextChanged(object sender, System.EventArgs e)
        {
            // Any exception during filtering is discarded, leaving the box as far as the filtering
            // got.
            try
            {
                // The handler detaches itself before changing Text so upper-casing does not
                // re-enter this method, then reattaches.
                tb_Serial_No.TextChanged -= new EventHandler(tb_Serial_No_TextChanged);
                tb_Serial_No.Text = tb_Serial_No.Text.ToUpper();
                tb_Serial_No.TextChanged += new EventHandler(tb_Serial_No_TextChanged);
                // Moving the caret to the end means the selection used below is normally a
                // zero-length caret after the last character.
                tb_Serial_No.SelectionStart = tb_Serial_No.Text.Length;

                string text = tb_Serial_No.Text;

                // Matches every character that is not 0-9 or upper-case A-F; after ToUpper that is
                // anything outside the hex digits, and each match is one character long.
                Regex regex = new Regex(@"[^0-9A-F]");

                MatchCollection matches = regex.Matches(tb_Serial_No.Text);

                int i_selstart = tb_Serial_No.SelectionStart;
                int i_sellen = tb_Serial_No.SelectionLength;

                // Counts removals so far; because each match is one character, subtracting it from
                // a match's original index gives its position in the shortened text. For "A-B-C",
                // matches at 1 and 3 map to 1 and 2.
                int i_match_substract = 0;
                foreach (Match m in matches)
                {
                    if (m.Success && m.Captures.Count > 0)
                    {
                        Capture cap = m.Captures[0];

                        int i_cap_len = cap.Length;
                        int i_cap_start = cap.Index - i_match_substract;
                        int i_cap_end = i_cap_start + i_cap_len;

                        int i_sel_end = i_selstart + i_sellen;

                        text = text.Substring(0, i_cap_start) + text.Substring(i_cap_end, text.Length - i_cap_end);

                        tb_Serial_No.Text = text;

                        // Selection start and end are each classed against the removed span
                        // [cap_start, cap_end): -1 before it, 0 inside it, 1 at or after its end.
                        int i_ret1 = i_selstart < i_cap_start ? -1 : i_selstart < i_cap_end ? 0 : 1;
                        int i_ret2 = i_sel_end < i_cap_start ? -1 : i_sel_end < i_cap_end ? 0 : 1;


                        // The selection is shrunk or shifted so it still covers the same surviving
                        // characters. Example: "AB-C" with the caret at 4 and length 0; the '-'
                        // spans 2 to 3, both ends fall after it, so the caret moves to 3, the end
                        // of "ABC".
                        if (i_ret1 == -1)
                        {
                            if (i_ret2 == 0)
                                i_sellen -= (i_sel_end - i_cap_start);

                            else if (i_ret2 == 1)
                                i_sellen -= i_cap_len;

                        }
                        else if (i_ret1 == 0)
                        {
                            // A selection that starts inside the removed character collapses to a
                            // caret at the removal point.
                            if (i_ret2 == 0)
                            {
                                i_selstart = i_cap_start;
                                i_sellen = 0;
                            }
                            else if (i_ret2 == 1)
                            {
                                i_selstart = i_cap_start;
                                i_sellen -= (i_cap_end - i_selstart);
                            }

                        }
                        else if (i_ret1 == 1)
                        {
                            // The whole selection lies after the removed character, so it shifts
                            // left by that character's length.
                            i_selstart -= i_cap_len;

                        }

                        i_match_substract++;
                    }
                }

                tb_Serial_No.SelectionStart = i_selstart;
                tb_Serial_No.SelectionLength = i_sellen;
            }
            catch { };
        }

        /// <summary>
        /// Applies the same upper-casing, hex filtering and selection adjustment as
        /// tb_Serial_No_TextChanged to the confirmation box, with no catch around it.
        /// </summary>
        private void tb_confirm_Serial_No_TextChanged(object sender, System.EventArgs e)
        {
            tb_confirm_Serial_No.TextChanged -= new EventHandler(tb_confirm_Serial_No_TextChanged);
            tb_confirm_Serial_No.Text = tb_confirm_Serial_No.Text.ToUpper();
            tb_confirm_Serial_No.TextChanged += new EventHandler(tb_confirm_Serial_No_TextChanged);
            tb_confirm_Serial_No.SelectionStart = tb_confirm_Serial_No.Text.Length;

            string text = tb_confirm_Serial_No.Text;

            Regex regex = new Regex(@"[^0-9A-F]");

            MatchCollection matches = regex.Matches(tb_confirm_Serial_No.Text);

            int i_selstart = tb_confirm_Serial_No.SelectionStart;
            int i_sellen = tb_confirm_Serial_No.SelectionLength;

            int i_match_substract = 0;
            foreach (Match m in matches)
            {
                if (m.Success && m.Captures.Count > 0)
                {
                    Capture cap = m.Captures[0];

                    int i_cap_len = cap.Length;
                    int i_cap_start = cap.Index - i_match_substract;
                    int i_cap_end = i_cap_start + i_cap_len;

                    int i_sel_end = i_selstart + i_sellen;

                    text = text.Substring(0, i_cap_start) + text.Substring(i_cap_end, text.Length - i_cap_end);

                    tb_confirm_Serial_No.Text = text;

                    int i_ret1 = i_selstart < i_cap_start ? -1 : i_selstart < i_cap_end ? 0 : 1;
                    int i_ret2 = i_sel_end < i_cap_start ? -1 : i_sel_end < i_cap_end ? 0 : 1;


                    if (i_ret1 == -1)
                    {
                        if (i_ret2 == 0)
                            i_sellen -= (i_sel_end - i_cap_start);

                        else if (i_ret2 == 1)
                            i_sellen -= i_cap_len;

                    }
                    else if (i_ret1 == 0)
                    {
                        if (i_ret2 == 0)
                        {
                            i_selstart = i_cap_start;
                            i_sellen = 0;
                        }
                        else if (i_ret2 == 1)
                        {
                            i_selstart = i_cap_start;
                            i_sellen -= (i_cap_end - i_selstart);
                        }

                    }
                    else if (i_ret1 == 1)
                    {
                        i_selstart -= i_cap_len;

                    }

                    i_match_substract++;
                }
            }

            tb_confirm_Serial_No.SelectionStart = i_selstart;
            tb_confirm_Serial_No.SelectionLength = i_sellen;
        }

        private void btn_Apply_Click( object sender, EventArgs e )
        {
            vApply();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: empty, shorter than ten characters,
        /// then a confirmation mismatch. With MaxLength at 10, an entry that passes is exactly ten
        /// hex characters, identical in both boxes.
        /// </summary>
        private void vApply()
        {
            int length;
            // Check for a blank serial num
            length = tb_Serial_No.Text.Length;

            if ( tb_Serial_No.Text == "" )
            {
                MessageBox.Show(LocRM.GetString("BUILDSTND_Apply_Err1"),
                                GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (length < 10)
            {
                MessageBox.Show(LocRM.GetString("BUILDSTND_Apply_Err2"),
                                GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (tb_confirm_Serial_No.Text != tb_Serial_No.Text)
            {
                MessageBox.Show(LocRM.GetString("BUILDSTND_Apply_Err3"),
                                GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Only a value different from the last accepted one is stored and flagged as
                // altered; applying the same number again clears GlobalSerialNoAltered, even if an
                // earlier Apply in this form had set it.
                if (tb_Serial_No.Text != sPrevSerialNo)
                {
                    GlobalClass.GlobalSerialNo = tb_Serial_No.Text;
                    sPrevSerialNo = tb_Serial_No.Text;

                    GlobalClass.GlobalSerialNoAltered = true;
                    MessageBox.Show(LocRM.GetString("BUILDSTND_Msg_Reprog_hand_1"),
                                GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    GlobalClass.GlobalSerialNoAltered = false;
                }
                // Focus moves to Close only after a successful Apply; the error paths leave focus
                // where it was.
                btn_Close.Focus();
            }
        }

        /// <summary>
        /// Wired only to tb_Serial_No in the designer, so Enter in the confirmation box does not
        /// apply. Keys.Enter and Keys.Return share one value, so both tests match the same key.
        /// </summary>
        private void Serial_No_KeyDown(object sender, KeyEventArgs e)
        {
            if( e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                vApply();
            }
        }

        private void frm_BuildStd_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it whichever child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is the container the tooltip was created with, so disposing it also
            // releases ttip_SerialNum.
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildStd));
            this.btn_Close = new System.Windows.Forms.Button();
            this.gb_UnitBuildStd = new System.Windows.Forms.GroupBox();
            this.tb_confirm_Serial_No = new System.Windows.Forms.TextBox();
            this.lbl_confirm_Serial_No = new System.Windows.Forms.Label();
            this.Lbl_BT_MAC = new System.Windows.Forms.Label();
            this.Lbl_BT_MAC_Lbl = new System.Windows.Forms.Label();
            this.Model_No = new System.Windows.Forms.Label();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.lbl_Model_No = new System.Windows.Forms.Label();
            this.lbl_Serial_No = new System.Windows.Forms.Label();
            this.tb_Serial_No = new System.Windows.Forms.TextBox();
            this.gb_FwBuildStd = new System.Windows.Forms.GroupBox();
            this.Hw_Rev_Main = new System.Windows.Forms.Label();
            this.Fw_Rev_Main = new System.Windows.Forms.Label();
            this.lbl_HwRev = new System.Windows.Forms.Label();
            this.lbl_FwRev = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ttip_SerialNum = new System.Windows.Forms.ToolTip(this.components);
            this.gb_UnitBuildStd.SuspendLayout();
            this.gb_FwBuildStd.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // btn_Close
            this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Close.Location = new System.Drawing.Point(237, 248);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(98, 29);
            this.btn_Close.TabIndex = 0;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // gb_UnitBuildStd
            this.gb_UnitBuildStd.Controls.Add(this.tb_confirm_Serial_No);
            this.gb_UnitBuildStd.Controls.Add(this.lbl_confirm_Serial_No);
            this.gb_UnitBuildStd.Controls.Add(this.Lbl_BT_MAC);
            this.gb_UnitBuildStd.Controls.Add(this.Lbl_BT_MAC_Lbl);
            this.gb_UnitBuildStd.Controls.Add(this.Model_No);
            this.gb_UnitBuildStd.Controls.Add(this.btn_Apply);
            this.gb_UnitBuildStd.Controls.Add(this.lbl_Model_No);
            this.gb_UnitBuildStd.Controls.Add(this.lbl_Serial_No);
            this.gb_UnitBuildStd.Controls.Add(this.tb_Serial_No);
            this.gb_UnitBuildStd.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_UnitBuildStd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_UnitBuildStd.Location = new System.Drawing.Point(10, 11);
            this.gb_UnitBuildStd.Name = "gb_UnitBuildStd";
            this.gb_UnitBuildStd.Size = new System.Drawing.Size(341, 140);
            this.gb_UnitBuildStd.TabIndex = 1;
            this.gb_UnitBuildStd.TabStop = false;
            this.gb_UnitBuildStd.Text = "Unit Build Standard";
            // tb_confirm_Serial_No
            this.tb_confirm_Serial_No.Enabled = false;
            this.tb_confirm_Serial_No.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_confirm_Serial_No.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tb_confirm_Serial_No.Location = new System.Drawing.Point(143, 50);
            this.tb_confirm_Serial_No.Name = "tb_confirm_Serial_No";
            this.tb_confirm_Serial_No.ShortcutsEnabled = false;
            this.tb_confirm_Serial_No.Size = new System.Drawing.Size(110, 20);
            this.tb_confirm_Serial_No.TabIndex = 9;
            this.tb_confirm_Serial_No.Visible = false;
            // lbl_confirm_Serial_No
            this.lbl_confirm_Serial_No.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.lbl_confirm_Serial_No.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_confirm_Serial_No.Location = new System.Drawing.Point(9, 44);
            this.lbl_confirm_Serial_No.Name = "lbl_confirm_Serial_No";
            this.lbl_confirm_Serial_No.Size = new System.Drawing.Size(128, 30);
            this.lbl_confirm_Serial_No.TabIndex = 8;
            this.lbl_confirm_Serial_No.Text = "Confirm:";
            this.lbl_confirm_Serial_No.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_confirm_Serial_No.Visible = false;
            // Lbl_BT_MAC
            this.Lbl_BT_MAC.AutoSize = true;
            this.Lbl_BT_MAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_BT_MAC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Lbl_BT_MAC.Location = new System.Drawing.Point(115, 83);
            this.Lbl_BT_MAC.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Lbl_BT_MAC.Name = "Lbl_BT_MAC";
            this.Lbl_BT_MAC.Size = new System.Drawing.Size(30, 13);
            this.Lbl_BT_MAC.TabIndex = 6;
            this.Lbl_BT_MAC.Text = "N/A";
            // Lbl_BT_MAC_Lbl
            this.Lbl_BT_MAC_Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_BT_MAC_Lbl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Lbl_BT_MAC_Lbl.Location = new System.Drawing.Point(6, 83);
            this.Lbl_BT_MAC_Lbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Lbl_BT_MAC_Lbl.Name = "Lbl_BT_MAC_Lbl";
            this.Lbl_BT_MAC_Lbl.Size = new System.Drawing.Size(105, 14);
            this.Lbl_BT_MAC_Lbl.TabIndex = 5;
            this.Lbl_BT_MAC_Lbl.Text = "Bluetooth MAC:";
            this.Lbl_BT_MAC_Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // Model_No
            this.Model_No.AutoSize = true;
            this.Model_No.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Model_No.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Model_No.Location = new System.Drawing.Point(114, 109);
            this.Model_No.Name = "Model_No";
            this.Model_No.Size = new System.Drawing.Size(30, 13);
            this.Model_No.TabIndex = 4;
            this.Model_No.Text = "N/A";
            // btn_Apply
            this.btn_Apply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Apply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Apply.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Apply.Location = new System.Drawing.Point(260, 46);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(66, 27);
            this.btn_Apply.TabIndex = 3;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Visible = false;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // lbl_Model_No
            this.lbl_Model_No.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Model_No.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Model_No.Location = new System.Drawing.Point(6, 109);
            this.lbl_Model_No.Name = "lbl_Model_No";
            this.lbl_Model_No.Size = new System.Drawing.Size(105, 14);
            this.lbl_Model_No.TabIndex = 2;
            this.lbl_Model_No.Text = "Model No:";
            this.lbl_Model_No.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // lbl_Serial_No
            this.lbl_Serial_No.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Serial_No.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Serial_No.Location = new System.Drawing.Point(9, 26);
            this.lbl_Serial_No.Name = "lbl_Serial_No";
            this.lbl_Serial_No.Size = new System.Drawing.Size(128, 14);
            this.lbl_Serial_No.TabIndex = 1;
            this.lbl_Serial_No.Text = "Serial No:";
            this.lbl_Serial_No.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // tb_Serial_No
            this.tb_Serial_No.Enabled = false;
            this.tb_Serial_No.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Serial_No.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tb_Serial_No.Location = new System.Drawing.Point(143, 24);
            this.tb_Serial_No.Name = "tb_Serial_No";
            this.tb_Serial_No.Size = new System.Drawing.Size(110, 20);
            this.tb_Serial_No.TabIndex = 0;
            this.tb_Serial_No.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Serial_No_KeyDown);
            // gb_FwBuildStd
            this.gb_FwBuildStd.Controls.Add(this.Hw_Rev_Main);
            this.gb_FwBuildStd.Controls.Add(this.Fw_Rev_Main);
            this.gb_FwBuildStd.Controls.Add(this.lbl_HwRev);
            this.gb_FwBuildStd.Controls.Add(this.lbl_FwRev);
            this.gb_FwBuildStd.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_FwBuildStd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_FwBuildStd.Location = new System.Drawing.Point(10, 157);
            this.gb_FwBuildStd.Name = "gb_FwBuildStd";
            this.gb_FwBuildStd.Size = new System.Drawing.Size(341, 81);
            this.gb_FwBuildStd.TabIndex = 2;
            this.gb_FwBuildStd.TabStop = false;
            this.gb_FwBuildStd.Text = "Firmware / Hardware Build Standard";
            // Hw_Rev_Main
            this.Hw_Rev_Main.AutoSize = true;
            this.Hw_Rev_Main.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Hw_Rev_Main.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Hw_Rev_Main.Location = new System.Drawing.Point(115, 54);
            this.Hw_Rev_Main.Name = "Hw_Rev_Main";
            this.Hw_Rev_Main.Size = new System.Drawing.Size(30, 13);
            this.Hw_Rev_Main.TabIndex = 85;
            this.Hw_Rev_Main.Text = "N/A";
            // Fw_Rev_Main
            this.Fw_Rev_Main.AutoSize = true;
            this.Fw_Rev_Main.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Fw_Rev_Main.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Fw_Rev_Main.Location = new System.Drawing.Point(115, 29);
            this.Fw_Rev_Main.Name = "Fw_Rev_Main";
            this.Fw_Rev_Main.Size = new System.Drawing.Size(30, 13);
            this.Fw_Rev_Main.TabIndex = 2;
            this.Fw_Rev_Main.Text = "N/A";
            // lbl_HwRev
            this.lbl_HwRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HwRev.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_HwRev.Location = new System.Drawing.Point(6, 54);
            this.lbl_HwRev.Name = "lbl_HwRev";
            this.lbl_HwRev.Size = new System.Drawing.Size(105, 14);
            this.lbl_HwRev.TabIndex = 1;
            this.lbl_HwRev.Text = "Hardware Rev:";
            this.lbl_HwRev.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // lbl_FwRev
            this.lbl_FwRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_FwRev.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_FwRev.Location = new System.Drawing.Point(6, 29);
            this.lbl_FwRev.Name = "lbl_FwRev";
            this.lbl_FwRev.Size = new System.Drawing.Size(105, 14);
            this.lbl_FwRev.TabIndex = 0;
            this.lbl_FwRev.Text = "Firmware Rev:";
            this.lbl_FwRev.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // panel1
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.gb_UnitBuildStd);
            this.panel1.Controls.Add(this.gb_FwBuildStd);
            this.panel1.Location = new System.Drawing.Point(-2, -2);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(366, 244);
            this.panel1.TabIndex = 3;
            // BuildStd
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(358, 288);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuildStd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device Information";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_BuildStd_FormClosing);
            this.Load += new System.EventHandler(this.frm_BuildStd_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_BuildStd_KeyDown);
            this.gb_UnitBuildStd.ResumeLayout(false);
            this.gb_UnitBuildStd.PerformLayout();
            this.gb_FwBuildStd.ResumeLayout(false);
            this.gb_FwBuildStd.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
