/*
 * Draws an animated hand and two electrode channels, and edits each channel's on and max
 * thresholds with trackbars. Trackbar positions are scaled by 2.55 into the iThresh fields, which
 * btn_SendHand_Click copies into GlobalClass before asking Coms to send them. While a hand is
 * connected, Coms events arrive off the UI thread and are marshalled with BeginInvoke, and each
 * received packet repaints the channels and hand from AnimData. While disconnected, a timer
 * elsewhere drives the vAnimate_* state machines, which move the AnimData digit positions and feed
 * simulated electrode signals through vSimulateElectrode. vRegisterComsEvents and
 * vUnRegisterComsEvents must be called as a pair, since most of the events are static.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using synoRix.Properties;
using System.Resources;

namespace synoRix
{
    public partial class ElectrodeForm : Form
    {
        /// <summary>
        /// Builds the whole hand on the off-screen surface, then copies it to pan_Hand in one call
        /// so partly drawn layers never show. Each digit value is a position used as an index into
        /// its image list. Any exception, such as an index past the end of a list, is swallowed, so
        /// that frame is simply not drawn.
        /// </summary>
        private void vDrawHand(double Fin1, double Fin2, double Fin3, double Fin4, double Thumb, bool ThumbPos)
        {
            try
            {
                // Adding 0.5 before each (int) cast turns truncation into rounding for
                // non-negative values, because the animations move digits in fractional steps: a
                // thumb at 13.6 becomes 14.1 and picks image 14, while 13.4 becomes 13.9 and picks
                // image 13.
                Fin1 += 0.5;
                Fin2 += 0.5;
                Fin3 += 0.5;
                Fin4 += 0.5;
                Thumb += 0.5;

                // Wipes the previous frame so digits that have moved leave no traces behind.
                offScreenDC.Clear(Color.WhiteSmoke);

                if (ThumbPos == true)
                {
                    offScreenDC.DrawImage(imlst_Palm_Opp.Images[(int)Thumb], new Point(0, 95));

                }
                else
                {
                    offScreenDC.DrawImage(imlst_Palm_NonOpp.Images[(int)Thumb], new Point(0, 95));
                    offScreenDC.DrawImage(imlst_Thumb_NonOpp.Images[(int)Thumb], new Point(63, 75));
                }

                // Each finger layer has a fixed pixel offset inside the composite image, and
                // Finger1 to Finger4 run from right (x 64) to left (x 0).
                offScreenDC.DrawImage(imlst_Finger1.Images[(int)Fin1], new Point(64, 16));
                offScreenDC.DrawImage(imlst_Finger2.Images[(int)Fin2], new Point(42, 0));
                offScreenDC.DrawImage(imlst_Finger3.Images[(int)Fin3], new Point(21, 3));
                offScreenDC.DrawImage(imlst_Finger4.Images[(int)Fin4], new Point(0, 25));

                if (ThumbPos == true)
                {
                    offScreenDC.DrawImage(imlst_Thumb_Opp.Images[(int)Thumb], new Point(61, 71));
                }
                // Draws straight onto the panel outside a Paint event, so the panel shows nothing
                // new until the next call to this method.
                Graphics g = pan_Hand.CreateGraphics();
                int iXPos;
                int iYPos;
                if (cb_FlipHand.Checked==false )
                {
                    // Centres the image in the panel. For a panel 300 wide and an iWidth of 200,
                    // the image starts at x 50.
                    iXPos = pan_Hand.Size.Width / 2 - iWidth / 2;
                    iYPos = pan_Hand.Size.Height / 2 - iHeight / 2;
                    g.DrawImage(offScreenBmp, iXPos, iYPos,iImageSize_X,iImageSize_Y );
                }
                else
                {
                    // A negative width makes DrawImage mirror the bitmap and draw it leftwards
                    // from the given x, so the start is moved right by iImageSize_X. With x 50 and
                    // a size of 200, drawing starts at 250 and fills 250 back to 50, the same area
                    // as the unflipped hand.
                    iXPos = pan_Hand.Size.Width / 2 - iWidth / 2;
                    iXPos = iXPos + iImageSize_X ;
                    iYPos = pan_Hand.Size.Height / 2 - iHeight / 2;
                    g.DrawImage(offScreenBmp, iXPos, iYPos, -iImageSize_X, iImageSize_Y );
                }
                g.Dispose();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Also called directly with a null PaintEventArgs from AnimationRxData_EventHandler, so
        /// the handler must never read e. When connected, bDisplayNewElectrodeValues draws both
        /// channels from the latest readings. Otherwise the channel bars are only redrawn. The hand
        /// is drawn in both cases.
        /// </summary>
        private void ElectrodeForm_Paint(object sender, PaintEventArgs e)
        {
            if (Coms.Instance.boConnectedToHand)
            {
                bDisplayNewElectrodeValues(AnimData.ElecEa, AnimData.ElecEb);
            }
            else
            {
                vDrawElecChanA();
                vDrawElecChanB();
            }
            vDrawHand(AnimData.Finger1 , AnimData.Finger2 , AnimData.Finger3 , AnimData.Finger4 , AnimData.Thumb  , AnimData.ThumbPos );
        }

        //*************************************************************
        //                      TRACKBAR CLICK EVENT HANDLERS
        //*************************************************************
        #region "trackbar control events"

        private void tb_Ea_ON_Scroll(object sender, EventArgs e)
        {
            // Keeps the on level within [iOnMin, current max], converts it to the iThreshOn1 scale
            // and redraws channel A.
            try
            {
                // Setting Value from inside its own Scroll handler moves the slider back, so the
                // user sees the clamp at once.
                if (tb_Ea_ON.Value < iOnMin)
                {
                    tb_Ea_ON.Value = iOnMin;
                }
                // The on threshold may equal the max but never exceed it. tb_Ea_MAX_Scroll keeps
                // the matching rule from the other side.
                if (tb_Ea_ON.Value >= tb_Ea_MAX.Value)
                {
                    tb_Ea_ON.Value = tb_Ea_MAX.Value;
                }

                // Scales the trackbar value by 2.55 and rounds. For example, 41 gives 104.55 + 0.5
                // = 105.05, which becomes 105.
                iThreshOn1 = Convert.ToInt32((tb_Ea_ON.Value * 2.55) + 0.5);

                // A second floor applied on the scaled value, separate from the iOnMin floor
                // applied to the trackbar position.
                if (iThreshOn1 < MIN_ADC_VALUE)
                {
                    iThreshOn1 = MIN_ADC_VALUE;
                }
                vDrawElecChanA();

                // Only shown while connected, to flag that the thresholds on screen now differ
                // from those last sent and to offer the send button.
                if (Coms.Instance.boConnectedToHand)
                {
                    lbl_Changes.Visible = true;
                    btn_SendHandActive.Visible = true;
                }
            }
            catch
            {
            }
        }
        //*************************************************************

        private void tb_Ea_MAX_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Max may equal on but never drop below it. Unlike the on threshold, the scaled
                // max gets no MIN_ADC_VALUE floor.
                if (tb_Ea_MAX.Value <= tb_Ea_ON.Value)
                {
                    tb_Ea_MAX.Value = tb_Ea_ON.Value;
                }

                // Same 2.55 scaling as the on threshold: 100 becomes 255.5, which rounds to 256
                // under Convert.ToInt32's banker's rounding.
                iThreshMax1 = Convert.ToInt32((tb_Ea_MAX.Value * 2.55) + 0.5);
                vDrawElecChanA();

                if (Coms.Instance.boConnectedToHand)
                {
                    lbl_Changes.Visible = true;
                    btn_SendHandActive.Visible = true;
                }
            }
            catch
            {
            }
        }
        //*************************************************************
        private void tb_Eb_ON_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Channel B counterpart of tb_Ea_ON_Scroll, with the same clamps, scaling and
                // floor, writing iThreshOn2.
                if (tb_Eb_ON.Value < iOnMin)
                {
                    tb_Eb_ON.Value = iOnMin;
                }
                if (tb_Eb_ON.Value >= tb_Eb_Max.Value)
                {
                    tb_Eb_ON.Value = tb_Eb_Max.Value;
                }

                iThreshOn2 = Convert.ToInt32((tb_Eb_ON.Value * 2.55) + 0.5);

                if (iThreshOn2 < MIN_ADC_VALUE)
                {
                    iThreshOn2 = MIN_ADC_VALUE;
                }
                vDrawElecChanB();

                if (Coms.Instance.boConnectedToHand)
                {
                    lbl_Changes.Visible = true;
                    btn_SendHandActive.Visible = true;
                }
            }
            catch
            {
            }
        }
        //*************************************************************

        private void tb_EbMax_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Channel B counterpart of tb_Ea_MAX_Scroll, writing iThreshMax2.
                if (tb_Eb_Max.Value <= tb_Eb_ON.Value)
                {
                    tb_Eb_Max.Value = tb_Eb_ON.Value;
                }

                iThreshMax2 = Convert.ToInt32((tb_Eb_Max.Value * 2.55) + 0.5);
                vDrawElecChanB();

                if (Coms.Instance.boConnectedToHand)
                {
                    lbl_Changes.Visible = true;
                    btn_SendHandActive.Visible = true;
                }
            }
            catch
            {
            }
        }
        //*************************************************************
        #endregion

        //*************************************************************
        //                      BUTTON CLICK EVENT HANDLERS
        //*************************************************************
        #region "button control events"

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
         }

        //*************************************************************

        private void btn_ClearMaxLevel_Click(object sender, EventArgs e)
        {
            // Clears the peak-hold values captured in bDisplayNewElectrodeValues. The next reading
            // that differs from the previous one starts a new peak.
            iHighOn1 = 0;
            iHighOn2 = 0;

        }
        //*************************************************************
        private void btn_Restore_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before overwriting the current thresholds with defaults.
            DialogResult drRes = MessageBox.Show(LocRM.GetString("ELEC_RestoreDefaultsQuest"),
                                   GlobalClass.sErrMsgTitle,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question);
            if (drRes == DialogResult.No)
            {
                return;
            }
            if (drRes == DialogResult.Yes)
            {
                // The lines that follow convert the iThresh fields back into trackbar positions,
                // so they rely on this call leaving the defaults in those fields.
                bReadDefaultParameters();

                // Inverse of the scroll scaling: 102 / 2.55 = 40. Setting Value in code raises no
                // Scroll event, so the clamps in the scroll handlers are not applied to restored
                // values.
                tb_Ea_ON.Value = Convert.ToInt32(iThreshOn1 / 2.55);
                tb_Ea_MAX.Value = Convert.ToInt32(iThreshMax1 / 2.55);
                tb_Eb_ON.Value = Convert.ToInt32(iThreshOn2 / 2.55);
                tb_Eb_Max.Value = Convert.ToInt32(iThreshMax2 / 2.55);

                // Invalidate only queues a repaint, so the channels and hand are also drawn
                // directly for immediate feedback.
                Invalidate();

                vDrawElecChanA();
                vDrawElecChanB();

                vDrawHand(AnimData.Finger1, AnimData.Finger2, AnimData.Finger3, AnimData.Finger4, AnimData.Thumb, AnimData.ThumbPos);

                if (Coms.Instance.boConnectedToHand)
                {
                    lbl_Changes.Visible = true;
                    btn_SendHandActive.Visible = true;
                }
            }
        }

        //*************************************************************

        private void btn_Cancel_Click(object sender, EventArgs e)
        {

            // Abandons a pending command retry: the simulation controls come back, the comms retry
            // timer stops, the retry panel is hidden and the retry count restarts from zero.
            vHandSimEnabled();
            tmr_ComsTimer.Enabled = false;
            pan_CmdRetry.Visible = false;
            iRetryCnt = 0;
        }

        //*************************************************************
        #region "Send Hand Data to hand"
        private void btn_SendHand_Click(object sender, EventArgs e)
        {
            // Refuses to start while a progress window is already open.
            if (GlobalClass.bProgressFormOpen == false)
            {
                // Clears any earlier cancel request before starting a new transfer.
                GlobalClass.CancelTxRxCmd = false;

                // The thresholds are copied into GlobalClass before bCollectTxData runs.
                GlobalClass.GlobalThreshOn1 = iThreshOn1;
                GlobalClass.GlobalThreshMax1 = iThreshMax1;
                GlobalClass.GlobalThreshOn2 = iThreshOn2;
                GlobalClass.GlobalThreshMax2 = iThreshMax2;

                // Returns before any controls are disabled, so a failed collection leaves the
                // window usable.
                if (BBMainForm.Instance.bCollectTxData() == false)
                {
                    return;
                }
                // Controls stay disabled until Coms raises EnableGUIButtonsEvent. The handler is
                // attached before the send starts so that event can reach vEnableAllControls.
                vDisableAllControls();

                Coms.EnableGUIButtonsEvent += vEnableAllControls;
                Coms.Instance.vSendHandData();
            }

        }

        #endregion
        //*************************************************************
        #endregion

        //*************************************************************
        //                      CHECKBOX CHECKCHANGED EVENTS
        //*************************************************************
        #region "checkbox checkedchanged events"

        private void cb_FlipHand_CheckedChanged(object sender, EventArgs e)
        {
            // The text is changed only when the box is unchecked. The hand is then redrawn so the
            // mirroring in vDrawHand takes effect at once.
            if (cb_FlipHand.Checked == false) { cb_FlipHand.Text = LocRM.GetString("ELEC_LeftHand"); }
            vDrawHand(AnimData.Finger1, AnimData.Finger2, AnimData.Finger3, AnimData.Finger4, AnimData.Thumb, AnimData.ThumbPos);
        }

        #endregion
        //*************************************************************

        //*************************************************************
        //                       COMBOBOX EVENTS
        //*************************************************************
        #region "combobox events"

        //*************************************************************

        private void cb_AnimGrips_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changing the grip never switches straight to it. The hand first runs the
            // open-all-digits pattern, and vAnimate_OpenAllDigits moves to the queued NXT pattern
            // and state once every digit is fully open.
            int i = cb_AnimGrips.SelectedIndex;

            // Choosing the grip already running leaves the animation undisturbed.
            if (ANIM_GRIP_PATTERN == i)
            {
                //  New value for grip same as current value
                return;
            }

            NXT_ANIM_GRIP_PATTERN = i;
            ANIM_GRIP_PATTERN = AS_OPEN_ALL_DIGITS;
            ANIM_GRIP_STATE = OPEN_FINGERS_THUMB;
            // The timer is started even when Animate is unchecked, so the opening transition
            // always plays. vAnimate_OpenAllDigits stops it again afterwards in that case.
            AnimTimer.Enabled = true;

            // Sets the title and the first state of the chosen grip. The grips that repeat a
            // movement (trigger, precision open, precision closed) also reset their repeat
            // counters. An index matching no case leaves the title and the next state unchanged.
            switch (i)
            {
                case AS_TRIPOD:
                    lbl_AnimGripTitle.Text = LocRM.GetString("BBMAIN_TripodGrip").ToUpper();
                    NXT_ANIM_GRIP_STATE = TRI_INDEX_MIDDLE_CLOSE;
                    break;
                case AS_POWER:
                    lbl_AnimGripTitle.Text = LocRM.GetString("BBMAIN_PowerGrip").ToUpper();
                    NXT_ANIM_GRIP_STATE = POW_FINGERS_CLOSE;
                    break;
                case AS_TRIGGER:
                    lbl_AnimGripTitle.Text = LocRM.GetString("BBMAIN_TriggerGrip").ToUpper();
                    NXT_ANIM_GRIP_STATE = TRIG_FINGERS_CLOSE;
                    TRIG_RETRIES = 0;
                    break;
                case AS_PREC_OPEN:
                    lbl_AnimGripTitle.Text = LocRM.GetString("BBMAIN_PrecOpenGrip").ToUpper();
                    NXT_ANIM_GRIP_STATE = PREC_OPEN_THUMB_CLOSE;
                    PREC_OPEN_RETRIES = 0;
                    break;
                case AS_PREC_CLOSE:
                    lbl_AnimGripTitle.Text = LocRM.GetString("BBMAIN_PrecCloseGrip").ToUpper();
                    NXT_ANIM_GRIP_STATE = PREC_CLOSE_FINGERS_CLOSE;
                    PREC_CLOSE_RETRIES = 0;
                    break;
                case AS_KEY:
                    lbl_AnimGripTitle.Text = LocRM.GetString("BBMAIN_KeyGrip").ToUpper();
                    NXT_ANIM_GRIP_STATE = KEY_FINGERS_CLOSE;
                    break;
                case AS_FINGER:
                    lbl_AnimGripTitle.Text = LocRM.GetString("BBMAIN_FingerPointGrip").ToUpper();
                    NXT_ANIM_GRIP_STATE = FINGER_FINGERS_CLOSE;
                    break;
                case AS_MOUSE:
                    lbl_AnimGripTitle.Text = LocRM.GetString("BBMAIN_MouseGrip").ToUpper();
                    NXT_ANIM_GRIP_STATE = MOUSE_LITTLE_CLOSE;
                    break;
                case AS_COLUMN:
                    lbl_AnimGripTitle.Text = LocRM.GetString("BBMAIN_ColumnGrip").ToUpper();
                    NXT_ANIM_GRIP_STATE = COLUMN_THUMB_CLOSE;
                    break;
                case AS_RELAXED:
                    lbl_AnimGripTitle.Text = LocRM.GetString("BBMAIN_RelaxedGrip").ToUpper();
                    NXT_ANIM_GRIP_STATE = RELAX_FINGERS_CLOSE;
                    break;
            }
            // Appends the localized pattern suffix to the grip name chosen above.
            lbl_AnimGripTitle.Text = lbl_AnimGripTitle.Text + " " + LocRM.GetString("ELEC_LANG_Grip_Pattern").ToUpper();

        }
        #endregion
        //*************************************************************

        //*************************************************************
        //                       CHECKBOX CHECKEDCHANGED EVENTS
        //*************************************************************
        #region "checkbox checkedchanged events"
        private void cb_Animate_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking stops the timer, passes DIR_NONE to vSimulateElectrode and redraws both
            // channel bars so they show that result. Checking only restarts the timer, so the
            // animation continues from its current state.
            if (cb_Animate.Checked == false)
            {
                AnimTimer.Enabled = false;
                vSimulateElectrode(DIR_NONE);
                vDrawElecChanA();
                vDrawElecChanB();
            }
            else
            {
                AnimTimer.Enabled = true;

            }
        }
        #endregion
        //*************************************************************

        //*************************************************************---------------------
        //                          START / STOP ANIMATION
        //*************************************************************

        //*************************************************************       // send "start animation" command
        private void vSendStartAnimationCmd()
        {
            // Does nothing unless a hand is connected. Any exception from logging or from Coms
            // becomes a generic error box.
            try
            {   // check if connected to hand
                if (Coms.Instance.boConnectedToHand == false)
                {   
                    return;                             
                }

                // Blocks the calling thread for 500 ms before the start request is sent.
                System.Threading.Thread.Sleep(500);

                // In logging mode
                if (GlobalClass.bEnableSerialComsLogging == true)
                {
                    Logs.vLogConnections(Coms.Instance.seperator);
                    Logs.vLogConnections(" STREAM ANIMATION DATA");
                    Logs.vLogConnections(Coms.Instance.seperator);
                }
                Coms.Instance.bStartAnimation();
                 
            }
            catch
            {   //tell user there was a problem
                MessageBox.Show(LocRM.GetString("COMWIN_ERR_UnexpectedProblem"), 
                                                GlobalClass.sErrMsgTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
            }
        }
        //*************************************************************
        // Cancel "start animation" command
        private void vSendStopAnimationCmd()
        {
            try
            {
                // Same guard and error handling as vSendStartAnimationCmd, but without the delay
                // or logging.
                if (Coms.Instance.boConnectedToHand == false)
                {
                    return;
                }
                Coms.Instance.bStopAnimation();
            }
            catch
            {   //tell user there was a problem
                MessageBox.Show(LocRM.GetString("COMWIN_ERR_UnexpectedProblem"),
                                                GlobalClass.sErrMsgTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
            }
        }
        //*************************************************************

        private bool bDisplayNewElectrodeValues(byte bElec_Ea, byte bElec_Eb)
        {
            // Updates a channel's state only when its reading changed since the last call, but
            // both bars are redrawn on every call. Returns false as soon as either block throws,
            // skipping any drawing after that point.
            try
            {
                // (If not first time) If there was a change in data, then parse and update graphics
                if (bElec_Ea != AnimData.PrevElecEa)
                {
                    // Peak hold: iHighOn1 keeps the largest raw reading until it is cleared by the
                    // button or a new connection.
                    if (bElec_Ea > iHighOn1) { iHighOn1 = bElec_Ea; }     // capture highest reading for Ea
                    AnimData.PrevElecEa = bElec_Ea;                   // Make data current

                    // Integer percentage of the byte reading: 255 gives 99, 128 gives 50, and 2
                    // gives 0.
                    VuMeter_Level_1 = (bElec_Ea * 100) / 256;
                    // tmr_VuMeter is enabled only when the level is 0. Both channels share the
                    // timer, so when both readings change, channel B's result decides its final
                    // state.
                    if (VuMeter_Level_1 == 0) { tmr_VuMeter.Enabled = true; }
                    else { tmr_VuMeter.Enabled = false; }
                }
            }
            catch
            {
                // On failure the level is zeroed and channel A is not redrawn.
                VuMeter_Level_1 = 0;
                return false;
            }
            vDrawElecChanA();

            try
            {
                // Same steps as channel A, using iHighOn2, PrevElecEb and VuMeter_Level_2.
                if (bElec_Eb != AnimData.PrevElecEb)
                {
                    if (bElec_Eb > iHighOn2) { iHighOn2 = bElec_Eb; }       // capture highest reading for Eb
                    AnimData.PrevElecEb = bElec_Eb;                 // Make data current

                    VuMeter_Level_2 = (bElec_Eb * 100) / 256;
                    if (VuMeter_Level_2 == 0) { tmr_VuMeter.Enabled = true; }
                    else { tmr_VuMeter.Enabled = false; }
                }
            }
            catch
            {
                VuMeter_Level_2 = 0;
                return false;
            }
            vDrawElecChanB();

            // True only when both channels were processed without an exception.
            return true;
        }

        
        //***************************************************************
        //          EVENT HANDLERS FOR HAND CONNECT / DIS-CONNECT & Instance UPDATE
        //***************************************************************
        #region "event handlers for hand connect / disconnect / & instance update"
        //---------------------------------------------------------
        private void vDisconnected()
        {
            try
            {
                // Puts the window back into simulation mode: the status indicator, the global
                // progress state and the simulation controls are reset, and the animation restarts
                // from open-all-digits with tripod queued next.
                vConnectionStatusIndicator(RFSI_DISCONECTED);
                // GlobalProgressState is set to PS_DISCONNECT on disconnect.
                GlobalClass.GlobalProgressState = GlobalClass.PS_DISCONNECT;

                btn_ClearMaxLevel.Enabled = true;
                lbl_AnimGripTitle.Visible = true;
                cb_Animate.Enabled = true;
                lbl_Grips.Enabled = true;
                cb_AnimGrips.Enabled = true;



                // Starts the animation afresh: open every digit first, then begin the tripod grip.
                ANIM_GRIP_PATTERN = AS_OPEN_ALL_DIGITS;
                ANIM_GRIP_STATE = OPEN_FINGERS_THUMB;
                NXT_ANIM_GRIP_PATTERN = AS_TRIPOD;
                NXT_ANIM_GRIP_STATE = TRI_INDEX_MIDDLE_CLOSE;
                AnimTimer.Enabled = true;
       
                // The handler is detached while Checked is cleared. If it ran, it would disable
                // the AnimTimer just enabled above. With the timer left running and Animate
                // unchecked, the hand opens once and vAnimate_OpenAllDigits then stops the timer.
                cb_Animate.CheckedChanged -= cb_Animate_CheckedChanged;
                cb_Animate.Checked = false;
                cb_Animate.CheckedChanged += cb_Animate_CheckedChanged;

                // Nothing can be sent without a hand.
                btn_SendHand.Enabled = false;

            }
            catch
            {
            }
        }
        //---------------------------------------------------------
        private void vConnected()
        {
            try
            {
                // Switches to live mode: peaks are cleared, the simulation controls and timer are
                // turned off, and sending becomes possible.
                vConnectionStatusIndicator(RFSI_CONNECTED);

                iHighOn1 = 0;
                iHighOn2 = 0;

                btn_ClearMaxLevel.Enabled = false;
                lbl_AnimGripTitle.Visible = false;
                cb_Animate.Enabled = false;
                lbl_Grips.Enabled = false;
                cb_AnimGrips.Enabled = false;
                AnimTimer.Enabled = false;
 
                // Same detach trick as in vDisconnected, so that unchecking Animate does not call
                // vSimulateElectrode or redraw the channel bars while live data takes over.
                cb_Animate.CheckedChanged -= cb_Animate_CheckedChanged;
                cb_Animate.Checked = false;
                cb_Animate.CheckedChanged += cb_Animate_CheckedChanged;
                btn_SendHand.Enabled = true;
            }
            catch
            {
            }
        }
 
        //--------------------------------------------------------- Connected / disconnected event handlers for GUI

        private void ElectrodeForm_ConnectedEventHandler(object sender, Coms.HandConnectedEventArgs e)
        {
            try
            {
                // BeginInvoke queues vConnected on the UI thread and returns at once. An exception
                // here, for example when the form has no window handle, is swallowed and the
                // update is lost.
                this.lbl_ComStatus.BeginInvoke(new Action(() => { vConnected(); }));
            }
            catch
            {
            }
        }
        //---------------------------------------------------------
        private void ElectrodeForm_DisconnectedEventHandler(object sender, Coms.HandDisconnectedEventArgs e)
        {
            try
            {
                // vHandSimEnabled runs after vDisconnected, which has already cleared cb_Animate.
                // Setting Checked to false again therefore raises no CheckedChanged and leaves
                // AnimTimer running.
                this.BeginInvoke(new Action(() => { vDisconnected(); vHandSimEnabled(); }));  //Invokes -> Updates the corresponding property [Thread Safe]

            }
            catch
            {
            }
        }
        #endregion
        //***************************************************************
        //          EVENT HANDLERS FOR ELECTRODE DATA RECEIVE & ANIM STATUS
        //***************************************************************
        #region "event handlers for electrode data receive & anim status"
        //---------------------------------------------------------
        private void AnimationRxData_EventHandler()
        {
            try
            {
                // Each received packet triggers a full repaint of the channels and hand on the UI
                // thread, reusing the Paint handler with null arguments.
                this.BeginInvoke(new Action(() => { ElectrodeForm_Paint(this, null); }));  //Invokes -> Updates the corresponding property [Thread Safe]

            }
            catch
            {
            }
        }
        //--------------------------------------------------------- Event Handlers for Communications Parameters

        private void AnimationStart_EventHandler()      // delegated function
        {
            try
            {
                // The whole block runs on the UI thread, so the 1500 ms sleep freezes the window
                // for that time.
                this.BeginInvoke(new Action(() =>
                {
                    tmr_ComsTimer.Enabled = false;
                    System.Threading.Thread.Sleep(1500);        // needed for a slower hand to respond

                    // A confirmed start ends any retry cycle: the retry panel is hidden and the
                    // count reset.
                    pan_CmdRetry.Visible = false;
                    iRetryCnt = 0;

                    // Now the animation has started, register to receive animation data

                    if (bRxData_Subscribed == false)
                    {
                        // The flag prevents a second subscription. vRegisterComsEvents already
                        // sets it, so this only subscribes when the flag has been false.
                        bRxData_Subscribed = true;
                        Coms.AnimationRxData_Event += new Action(AnimationRxData_EventHandler);
                    }

                }));  //Invokes -> Updates the corresponding property [Thread Safe]
            }
            catch
            {
            }
        }
        //--------------------------------------------------------- 
        private void AnimationStop_EventHandler()      // delegated function
        {
            // If data is currently being sent mustn't change streaming
            if (GlobalClass.currentlySending == true)
            {
                // Ignores a stop notification while a send is in progress, leaving the window
                // open.
                return;
            }

            try
            {
                // A stop from the hand stops the comms timer and closes this window on the UI
                // thread.
                this.BeginInvoke(new Action(() =>
               {
                   tmr_ComsTimer.Enabled = false;

                   Close();

               }));  //Invokes -> Updates the corresponding property [Thread Safe]
            }
            catch
            {
            }
        }
        #endregion

        private void Usb_DeviceRemoved()
        {
            // USB removal goes through the same path as a hand disconnect. That handler never
            // reads its arguments, so null is passed.
            ElectrodeForm_DisconnectedEventHandler(this, null);
        }

        //***************************************************************
        //                      Register/unregister events
        //***************************************************************
        #region "registe/unregister events"

        private void vRegisterComsEvents()
        {
            // holds a reference to ElectrodeForm_ConnectedEventHandler
            Coms.Instance.HandConnectedEvent += ElectrodeForm_ConnectedEventHandler;

            // holds a reference to ElectrodeForm_DisconnectedEventHandler
            Coms.Instance.HandDisconnectedEvent += ElectrodeForm_DisconnectedEventHandler;

            // holds a reference to AnimationRxData_EventHandler
            Coms.AnimationRxData_Event += AnimationRxData_EventHandler;
            // Marks the receive event as subscribed so AnimationStart_EventHandler does not add
            // the same handler again.
            bRxData_Subscribed = true;

            // holds a reference to AnimationStart_EventHandler
            Coms.AnimationStart_Event += AnimationStart_EventHandler;

            // holds a reference to AnimationStop_EventHandler
            Coms.AnimationStop_Event += AnimationStop_EventHandler;

            // The events reached through the Coms and BBMainForm type names are static and keep a
            // reference to this form, so each subscription here must be removed by
            // vUnRegisterComsEvents.
            BBMainForm.USBDeviceRemovedEvent += Usb_DeviceRemoved;
        }

        /// <summary>
        /// Removes each subscription made by vRegisterComsEvents. Removing a handler that is not
        /// attached has no effect.
        /// </summary>
        private void vUnRegisterComsEvents()
        {
            // holds a reference to ElectrodeForm_ConnectedEventHandler
            Coms.Instance.HandConnectedEvent -= ElectrodeForm_ConnectedEventHandler;

            // holds a reference to ElectrodeForm_DisconnectedEventHandler
            Coms.Instance.HandDisconnectedEvent -= ElectrodeForm_DisconnectedEventHandler;

            // holds a reference to AnimationRxData_EventHandler
            Coms.AnimationRxData_Event -= AnimationRxData_EventHandler;

            // holds a reference to AnimationStart_EventHandler
            Coms.AnimationStart_Event -= AnimationStart_EventHandler;

            // holds a reference to AnimationStop_EventHandler
            Coms.AnimationStop_Event -= AnimationStop_EventHandler;

            BBMainForm.USBDeviceRemovedEvent -= Usb_DeviceRemoved;
        }
        #endregion

        /// <summary>
        /// Locks the simulation controls and hides the grip title.
        /// </summary>
        private void vHandSimDisabled()
        {
            cb_Animate.Enabled = false;
            cb_AnimGrips.Enabled = false;
            lbl_Grips.Enabled = false;
            lbl_AnimGripTitle.Visible = false;
        }

        /// <summary>
        /// Unlocks the Animate box and the grip list, unchecks Animate and hides the retry panel.
        /// lbl_Grips and the grip title are left as they are.
        /// </summary>
        private void vHandSimEnabled()
        {
            cb_Animate.Enabled = true;
            cb_AnimGrips.Enabled = true;
            cb_Animate.Checked = false;
            pan_CmdRetry.Visible = false;
        }

        /// <summary>
        /// Clamps the digits to fingers 4 to 79 and thumb 2 to 29. With the 0.5 rounding in
        /// vDrawHand, these bounds become the same image indexes.
        /// </summary>
        private void vCheckAnimValues()
        {
            if (AnimData.Finger1 < 4) { AnimData.Finger1 = 4; }
            if (AnimData.Finger2 < 4) { AnimData.Finger2 = 4; }
            if (AnimData.Finger3 < 4) { AnimData.Finger3 = 4; }
            if (AnimData.Finger4 < 4) { AnimData.Finger4 = 4; }
            if (AnimData.Thumb < 2) { AnimData.Thumb = 2; }
            if (AnimData.Thumb >= 30) { AnimData.Thumb = 29; }

            if (AnimData.Finger1 >= 80) { AnimData.Finger1 = 79; }
            if (AnimData.Finger2 >= 80) { AnimData.Finger2 = 79; }
            if (AnimData.Finger3 >= 80) { AnimData.Finger3 = 79; }
            if (AnimData.Finger4 >= 80) { AnimData.Finger4 = 79; }
        }

        private void vAnimate_OpenAllDigits()
        {
            // One tick of the opening transition. Fingers drop by 1 and the thumb by 0.4, with
            // floors of 4 and 2. A finger at 79 needs 75 ticks, while a thumb at 29 needs about
            // 68, so the fingers usually finish last.
            switch (ANIM_GRIP_STATE)
            {

                case OPEN_FINGERS_THUMB: 
                    AnimData.Finger1--;
                    if (AnimData.Finger1 < 4) { AnimData.Finger1 = 4; }
                    AnimData.Finger2--;
                    if (AnimData.Finger2 < 4) { AnimData.Finger2 = 4; }
                    AnimData.Finger3--;
                    if (AnimData.Finger3 < 4) { AnimData.Finger3 = 4; }
                    AnimData.Finger4--;
                    if (AnimData.Finger4 < 4) { AnimData.Finger4 = 4; }

                    AnimData.Thumb = AnimData.Thumb - 0.4;
                    if (AnimData.Thumb < 2) { AnimData.Thumb = 2; }

                    // Only when every digit is at its floor does the queued pattern and its first
                    // state take over.
                    if (AnimData.Finger1 <= 4 &&
                        AnimData.Finger2 <= 4 &&
                        AnimData.Finger3 <= 4 &&
                        AnimData.Finger4 <= 4 &&
                        AnimData.Thumb <= 2)
                    {
                        ANIM_GRIP_PATTERN = NXT_ANIM_GRIP_PATTERN;
                        ANIM_GRIP_STATE = NXT_ANIM_GRIP_STATE;
                        // Grip indexes of 5 and above use the non-opposed thumb images in
                        // vDrawHand, and lower indexes use the opposed ones.
                        if (ANIM_GRIP_PATTERN >= 5)
                        {
                            AnimData.ThumbPos = false;// added to allow appropriate display of nextgrip
                        }
                        else
                        {
                            AnimData.ThumbPos = true;// added to allow appropriate display of nextgrip
                        }
                        // Without Animate checked, the timer stops once the hand is open, so the
                        // new grip's first state does not run yet.
                        if (cb_Animate.Checked ==false)
                        {
                            AnimTimer.Enabled = false;
                        }
                    }

                    break;
            }
        }

        private void vAnimate_TripodGrip()
        {
            // Cycles through index/middle close, fingers close, close wait, fingers open, open
            // wait, and back to the start. The two wait states share TRI_WAIT_TIMER, which is
            // reset to 0 each time.
            switch (ANIM_GRIP_STATE)
            {
                // All four fingers rise by 1 and the thumb by 0.4, and
                // vSimulateElectrode(DIR_CLOSE) is called on every tick. Finger1 stops at 34,
                // Finger2 at 36 and the thumb at 14.
                case TRI_INDEX_MIDDLE_CLOSE:
                    vSimulateElectrode(DIR_CLOSE);
                    AnimData.Finger1++;
                    AnimData.Finger2++;
                    AnimData.Finger3++;
                    AnimData.Finger4++;

                    AnimData.Thumb = AnimData.Thumb +0.4 ;

                    if (AnimData.Finger1 > 34)
                    {
                        AnimData.Finger1 = 34;
                    }

                    if (AnimData.Finger2 > 36)
                    {
                        AnimData.Finger2 = 36;
                    }

                    if (AnimData.Thumb >= 14)
                    {
                        AnimData.Thumb = 14;
                    }

                    // Exact equality works because the caps above assign the limit values. From 4,
                    // 4 and 2, Finger2 takes 32 ticks to reach 36, which is the slowest of the
                    // three.
                    if (AnimData.Finger1 == 34 &&
                        AnimData.Finger2 == 36 &&
                        AnimData.Thumb == 14)
                    {
                        ANIM_GRIP_STATE = TRI_FINGERS_CLOSE;
                    }

                    if (AnimData.Thumb >= 30) { AnimData.Thumb = 29; }
                    break;

                // Finger3 and Finger4 carry on past the others until both reach 79.
                case TRI_FINGERS_CLOSE:
                    AnimData.Finger3++;
                    AnimData.Finger4++;

                    if (AnimData.Finger3 >= 79 && AnimData.Finger4 >= 79 )
                    {
                        ANIM_GRIP_STATE = TRI_CLOSE_WAIT;
                    }

                    break;

                case TRI_CLOSE_WAIT:
                    // The comparison uses the value before the increment: 0 to 10 fail and 11
                    // passes, so the hand stays closed for 12 ticks.
                    if (TRI_WAIT_TIMER++ > 10)
                    {
                        TRI_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = TRI_FINGERS_OPEN;
                    }
                    break;

                // Finger2 follows Finger1 down by 0.8 per tick, Finger4 follows Finger3 down by
                // 2.5, and the thumb falls by 1. Each is floored at its limit, so the equality
                // test below can match.
                case TRI_FINGERS_OPEN:
                    AnimData.Finger1 = AnimData.Finger1 - 0.8;
                    if (AnimData.Finger1 < 4)
                    {
                        AnimData.Finger1 = 4;
                    }
                    AnimData.Finger2 = AnimData.Finger1;

                    AnimData.Finger3 = AnimData.Finger3 - 2.5;
                    if (AnimData.Finger3 < 4)
                    {
                        AnimData.Finger3 = 4;
                    }
                    AnimData.Finger4 = AnimData.Finger3;

                    AnimData.Thumb--;

                    if (AnimData.Thumb < 2)
                    {
                        AnimData.Thumb = 2;
                    }
                    // Simulate triggering rising edge
                    vSimulateElectrode(DIR_OPEN);

                    // From 34, Finger1 needs 38 steps of 0.8 to reach its floor of 4, so the
                    // opening phase takes about 38 ticks.
                    if (AnimData.Finger1 == 4 && AnimData.Finger2 == 4 && AnimData.Finger3 == 4 && AnimData.Finger4 == 4 && AnimData.Thumb == 2)
                    {
                        ANIM_GRIP_STATE = TRI_OPEN_WAIT;
                    }
                    break;

                case TRI_OPEN_WAIT:
                    // Stays open for 16 ticks (old values 0 to 15) before closing again.
                    if (TRI_WAIT_TIMER++ > 14)
                    {
                        TRI_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = TRI_INDEX_MIDDLE_CLOSE;
                    }
                    break;

            }
        }

        private void vAnimate_PowerGrip()
        {
            // Only Finger1 is driven, and after the switch the other three fingers copy it, so all
            // four fingers move together.
            switch (ANIM_GRIP_STATE)
            {
                // Fingers rise by 1 per tick with DIR_CLOSE sent on each tick, and the thumb
                // starts once Finger1 reaches 80.
                case POW_FINGERS_CLOSE:
                    vSimulateElectrode(DIR_CLOSE);
                    AnimData.Finger1++;
                    if (AnimData.Finger1 >= 80)
                    {
                        ANIM_GRIP_STATE = POW_THUMB_CLOSE;
                    }
                    break;

                case POW_THUMB_CLOSE:
                    // The thumb rises by 0.8 until it reaches 30, then DIR_OPEN is sent once as
                    // the hand goes into its wait.
                    AnimData.Thumb = AnimData.Thumb + 0.8;
                    if (AnimData.Thumb >= 30)
                    {
                        ANIM_GRIP_STATE = POW_CLOSE_WAIT;
                        vSimulateElectrode(DIR_OPEN);
                    }
                    break;

                case POW_CLOSE_WAIT:
                    // Holds closed for 12 ticks, reusing POW_WAIT_TIMER with the open wait.
                    if (POW_WAIT_TIMER++ > 10)
                    {
                        POW_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = POW_THUMB_OPEN;
                    }
                    break;

                case POW_THUMB_OPEN:
                    // The thumb falls by 0.8 without a floor, and stops at the first value of 2 or
                    // below.
                    AnimData.Thumb = AnimData.Thumb - 0.8;
                    if (AnimData.Thumb <= 2)
                    {
                        ANIM_GRIP_STATE = POW_FINGERS_OPEN;
                    }
                    break;

                case POW_FINGERS_OPEN:
                    // Fingers fall by 1 until they reach 4, then DIR_CLOSE is sent once before the
                    // open wait.
                    AnimData.Finger1--;
                    if (AnimData.Finger1 <= 4)
                    {
                        ANIM_GRIP_STATE = POW_OPEN_WAIT;
                        vSimulateElectrode(DIR_CLOSE);
                    }
                    break;

                case POW_OPEN_WAIT:
                    if (POW_WAIT_TIMER++ > 10)
                    {
                        POW_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = POW_FINGERS_CLOSE;
                    }
                    break;

            }

            // Copying Finger1 after every state keeps Finger2 to Finger4 level with it.
            AnimData.Finger2 = AnimData.Finger1;
            AnimData.Finger3 = AnimData.Finger1;
            AnimData.Finger4 = AnimData.Finger1;

        }

        private void vAnimate_TriggerGrip()
        {
            switch (ANIM_GRIP_STATE)
            {
                // Finger2 to Finger4 close together by 1 per tick to 79, with DIR_CLOSE sent on
                // each tick.
                case TRIG_FINGERS_CLOSE:
                    vSimulateElectrode(DIR_CLOSE);
                    AnimData.Finger2++;
                    if (AnimData.Finger2 >= 79)
                    {
                        ANIM_GRIP_STATE = TRIG_THUMB_CLOSE;
                    }
                    AnimData.Finger3 = AnimData.Finger2;
                    AnimData.Finger4 = AnimData.Finger2;
                    break;

                case TRIG_THUMB_CLOSE:
                    // The thumb closes by 1 per tick until it reaches 29.
                    AnimData.Thumb++;
                    if (AnimData.Thumb >= 29) { ANIM_GRIP_STATE = TRIG_INDEX_CLOSE; }

                    break;

                case TRIG_INDEX_CLOSE:
                    // Finger1 rises by 1.2 per tick until it reaches 46, then DIR_OPEN is sent and
                    // the opening phase begins.
                    AnimData.Finger1 = AnimData.Finger1 + 1.2;
                    if (AnimData.Finger1 >= 46)
                    {
                        ANIM_GRIP_STATE = TRIG_INDEX_OPEN;
                        // Simulate a rising edge
                        vSimulateElectrode(DIR_OPEN);
                        break;
                    }
                    break;

                case TRIG_INDEX_OPEN:
                    // Finger1 falls by 1.2. Once below 4 it is set to 4 and the index closes
                    // again.
                    AnimData.Finger1 = AnimData.Finger1 - 1.2;
                    if (AnimData.Finger1 < 4)
                    {
                        AnimData.Finger1 = 4;
                        ANIM_GRIP_STATE = TRIG_INDEX_CLOSE;
                        // Post-increment makes the index flex twice per cycle. The first pass sees
                        // 0, sends DIR_CLOSE and repeats the close. The second pass sees 1, resets
                        // the counter, sends DIR_OPEN and moves on to opening the thumb.
                        if (TRIG_RETRIES++ > 0)
                        {
                            TRIG_RETRIES = 0;
                            ANIM_GRIP_STATE = TRIG_THUMB_OPEN;

                            // Simulate a rising edge
                            vSimulateElectrode(DIR_OPEN);

                            break;
                        }
                        vSimulateElectrode(DIR_CLOSE);

                    }
                    break;

                case TRIG_THUMB_OPEN:
                    // The thumb falls by 1 until it is below 2, then it is set to 2 and the
                    // fingers open.
                    AnimData.Thumb--;
                    if (AnimData.Thumb < 2)
                    {
                        AnimData.Thumb = 2;
                        ANIM_GRIP_STATE = TRIG_FINGERS_OPEN;
                    }
                    break;

                case TRIG_FINGERS_OPEN:
                    // Finger2 falls by 1 and Finger3 and Finger4 copy it. Below 4 the value is set
                    // to 4 and the cycle restarts with the fingers closing.
                    AnimData.Finger2 = AnimData.Finger2 - 1;
                    if (AnimData.Finger2 < 4)
                    {
                        AnimData.Finger2 = 4;
                        ANIM_GRIP_STATE = TRIG_FINGERS_CLOSE;
                    }
                    AnimData.Finger3 = AnimData.Finger2;
                    AnimData.Finger4 = AnimData.Finger2;

                    break;

            }

        }

        private void vAnimate_PrecOpenGrip()
        {
            // Thumb close, index close, wait, index open (twice), thumb open, wait, then repeat.
            // Both waits share PREC_OPEN_WAIT_TIMER, which is reset to 0 after each.
            switch (ANIM_GRIP_STATE)
            {
                case PREC_OPEN_THUMB_CLOSE:
                    vSimulateElectrode(DIR_CLOSE);
                    // Compares the value before the increment. From 2, the test first passes on
                    // the 12th tick, when the old value is 13, leaving the thumb at 14.
                    if (AnimData.Thumb++ > 12)
                    {
                        ANIM_GRIP_STATE = PREC_OPEN_INDEX_CLOSE;
                    }
                    break;

                case PREC_OPEN_INDEX_CLOSE:
                    // From 4 the test first passes when the old value is 33, so Finger1 ends at 34
                    // after 30 ticks.
                    if (AnimData.Finger1++ > 32)
                    {
                        ANIM_GRIP_STATE = PREC_OPEN_INDEX_WAIT;
                    }
                    break;

                case PREC_OPEN_INDEX_WAIT:
                    // The index is held for 7 ticks (old values 0 to 6), then DIR_OPEN is sent as
                    // it starts to open.
                    if (PREC_OPEN_WAIT_TIMER++ > 5)
                    {
                        PREC_OPEN_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = PREC_OPEN_INDEX_OPEN;
                        vSimulateElectrode(DIR_OPEN);
                    }
                    break;

                case PREC_OPEN_INDEX_OPEN:
                    // The test sees the value before the decrement, so 4 passes and drops to 3,
                    // which is then set back to 4.
                    if (AnimData.Finger1-- <= 4)
                    {
                        AnimData.Finger1 = 4;
                        ANIM_GRIP_STATE = PREC_OPEN_INDEX_CLOSE;
                        // Same two-pass pattern as the trigger grip. The first pass sends
                        // DIR_CLOSE and closes the index again, and the second resets the counter,
                        // sends DIR_OPEN and opens the thumb.
                        if (PREC_OPEN_RETRIES++ > 0)
                        {
                            PREC_OPEN_RETRIES = 0;
                            ANIM_GRIP_STATE = PREC_OPEN_THUMB_OPEN;
                            vSimulateElectrode(DIR_OPEN);
                            break;
                        }
                        vSimulateElectrode(DIR_CLOSE);


                    }
                    break;

                case PREC_OPEN_THUMB_OPEN:
                    // Like the index, the thumb is tested before it is decremented and then set
                    // back to exactly 2.
                    if (AnimData.Thumb-- <= 2)
                    {
                        AnimData.Thumb = 2;
                        ANIM_GRIP_STATE = PREC_OPEN_THUMB_OPEN_WAIT;
                    }
                    break;

                case PREC_OPEN_THUMB_OPEN_WAIT:
                    // The hand stays open for 7 ticks before the thumb closes again.
                    if (PREC_OPEN_WAIT_TIMER++ > 5)
                    {
                        PREC_OPEN_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = PREC_OPEN_THUMB_CLOSE;
                    }
                    break;

            }
        }

    }
}
