namespace synoRix
{
    using MELTAZA.Vienna.TellaVik.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Resources;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    public partial class ElectrodeForm : Form
    {
        #region Animation

        /// <summary>
        /// One tick of the precision-closed cycle. Fingers 3 and 4 follow Finger2. The index closes
        /// and opens twice before the thumb and the other fingers open again.
        /// </summary>
        private void vAnimate_PrecCloseGrip()
        {
            switch (ANIM_GRIP_STATE)
            {
                case PREC_CLOSE_FINGERS_CLOSE:                                                                 // close ring two finger to touch Thumb            
                    vSimulateElectrode(DIR_CLOSE);
                    // The test sees the value before the increment. The tick that starts at 79
                    // leaves 80, and the next line pulls it back to 79.
                    if (AnimData.Finger2++ >= 79)
                    {
                        AnimData.Finger2 = 79;
                        ANIM_GRIP_STATE = PREC_CLOSE_THUMB_CLOSE;
                    }
                    AnimData.Finger3 = AnimData.Finger2;
                    AnimData.Finger4 = AnimData.Finger2;
                    break;

                case PREC_CLOSE_THUMB_CLOSE:                                                                 // small Thumb adjustment
                    // Not clamped: the state changes once the thumb was above 12 before the tick,
                    // for example 13 becoming 14, and it stays at that value.
                    if (AnimData.Thumb++ > 12)
                    {
                        ANIM_GRIP_STATE = PREC_CLOSE_INDEX_CLOSE;
                    }
                    break;

                case PREC_CLOSE_INDEX_CLOSE:                                                                 // close index finger enough so ring finger can touch Thumb           
                    if (AnimData.Finger1++ > 32)
                    {
                        ANIM_GRIP_STATE = PREC_CLOSE_INDEX_WAIT;
                        // This wait counter is shared with PREC_CLOSE_THUMB_OPEN_WAIT. Each wait
                        // resets it on exit, so both start from 0.
                        PREC_CLOSE_WAIT_TIMER = 0;
                    }
                    break;

                case PREC_CLOSE_INDEX_WAIT:                                                                 // wait a little
                    // Counting from 0, this passes on the seventh tick, when the old value is 6.
                    if (PREC_CLOSE_WAIT_TIMER++ > 5)
                    {
                        PREC_CLOSE_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = PREC_CLOSE_INDEX_OPEN;
                        vSimulateElectrode(DIR_OPEN);
                    }
                    break;

                case PREC_CLOSE_INDEX_OPEN:                                                                 // open index finger 
                    if (AnimData.Finger1-- <= 4)
                    {
                        AnimData.Finger1 = 4;
                        // The next state set here is replaced below once the retry count is used
                        // up.
                        ANIM_GRIP_STATE = PREC_CLOSE_INDEX_CLOSE;
                        // On the first pass 0 > 0 fails, the counter becomes 1 and the index
                        // closes again. The second pass resets the counter and moves on, so the
                        // index closes twice per cycle.
                        if (PREC_CLOSE_RETRIES++ > 0)
                        {
                            PREC_CLOSE_RETRIES = 0;
                            ANIM_GRIP_STATE = PREC_CLOSE_THUMB_OPEN;
                            vSimulateElectrode(DIR_OPEN);
                        }
                        else
                        {
                            vSimulateElectrode(DIR_CLOSE);
                        }
                    }
                    break;

                case PREC_CLOSE_THUMB_OPEN:                                                                 // open thumb
                    if (AnimData.Thumb-- <= 2)
                    {
                        AnimData.Thumb = 2;
                        ANIM_GRIP_STATE = PREC_CLOSE_THUMB_OPEN_WAIT;
                    }
                    break;

                case PREC_CLOSE_THUMB_OPEN_WAIT:                                                                 // wait a little
                    if (PREC_CLOSE_WAIT_TIMER++ > 5)
                    {
                        PREC_CLOSE_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = PREC_CLOSE_FINGERS_OPEN;
                    }
                    break;

                case PREC_CLOSE_FINGERS_OPEN:                                                                 // open ring finger
                    if (AnimData.Finger2-- <= 4)
                    {
                        AnimData.Finger2 = 4;
                        ANIM_GRIP_STATE = PREC_CLOSE_FINGERS_CLOSE;
                    }
                    AnimData.Finger3 = AnimData.Finger2;
                    AnimData.Finger4 = AnimData.Finger2;
                    break;
            }
        }
        
        /// <summary>
        /// One tick of the key-grip cycle. All four fingers move together, then the thumb, each
        /// followed by a pause with both meter levels at zero.
        /// </summary>
        private void vAnimate_KeyGrip()
        {
            switch (ANIM_GRIP_STATE)
            {
                case KEY_FINGERS_CLOSE:                                                                 // close fingers
                    vSimulateElectrode(DIR_CLOSE);
                    // Not clamped. From 4 in whole steps, the state changes on the tick that takes
                    // Finger1 from 40 to 41.
                    if (AnimData.Finger1++ >= 40)
                    {
                        ANIM_GRIP_STATE = KEY_THUMB_CLOSE;
                    }
                    AnimData.Finger2 = AnimData.Finger1;
                    AnimData.Finger3 = AnimData.Finger1;
                    AnimData.Finger4 = AnimData.Finger1;
                    break;

                case KEY_THUMB_CLOSE:                                                                 // close thumb
                    if (AnimData.Thumb++ >= 17)
                    {
                        ANIM_GRIP_STATE = KEY_CLOSE_WAIT;
                        // DIR_NONE zeroes both simulated levels while the grip is held.
                        vSimulateElectrode(DIR_NONE);
                    }
                    break;

                case KEY_CLOSE_WAIT:                                                                 // wait a little
                    // With the post-increment, this waits 16 ticks from 0.
                    if (KEY_CLOSE_WAIT_TIMER++ > 14)
                    {
                        KEY_CLOSE_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = KEY_THUMB_OPEN;
                        vSimulateElectrode(DIR_OPEN);
                    }
                    break;

                case KEY_THUMB_OPEN:                                                                 // open thumb
                    if (AnimData.Thumb-- <= 2)
                    {
                        AnimData.Thumb = 2;
                        ANIM_GRIP_STATE = KEY_FINGERS_OPEN;
                    }
                    break;

                case KEY_FINGERS_OPEN:                                                                 // open fingers
                    if (AnimData.Finger1-- <= 4)
                    {
                        AnimData.Finger1 = 4;
                        ANIM_GRIP_STATE = KEY_OPEN_WAIT;
                        vSimulateElectrode(DIR_NONE);
                    }
                    AnimData.Finger2 = AnimData.Finger1;
                    AnimData.Finger3 = AnimData.Finger1;
                    AnimData.Finger4 = AnimData.Finger1;
                    break;

                case KEY_OPEN_WAIT:                                                                 // wait a little
                    if (KEY_OPEN_WAIT_TIMER++ > 14)
                    {
                        KEY_OPEN_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = KEY_FINGERS_CLOSE;
                    }
                    break;
            }
        }
        
        /// <summary>
        /// One tick of the finger-point cycle. The index stays where it is while fingers 2 to 4 and
        /// the thumb close and open.
        /// </summary>
        private void vAnimate_FingerPointGrip()
        {
            switch (ANIM_GRIP_STATE)
            {
                case FINGER_FINGERS_CLOSE:                                                                 // close ring and middle fingers to palm
                    vSimulateElectrode(DIR_CLOSE);
                    if (AnimData.Finger2++ >= 79)
                    {
                        AnimData.Finger2 = 79;
                        ANIM_GRIP_STATE = FINGER_THUMB_CLOSE;
                    }
                    AnimData.Finger3 = AnimData.Finger2;
                    AnimData.Finger4 = AnimData.Finger2;
                    break;

                case FINGER_THUMB_CLOSE:                                                                 // close thumb
                    // Fractional step with no clamp. From 2 the thumb passes 19 after 22 ticks (2
                    // + 0.8 × 22 = 19.6) and stays at that value.
                    AnimData.Thumb += 0.8;
                    if (AnimData.Thumb >= 19)
                    {
                        ANIM_GRIP_STATE = FINGER_CLOSE_WAIT;
                        vSimulateElectrode(DIR_NONE);
                    }
                    break;

                case FINGER_CLOSE_WAIT:                                                                 // wait a little
                    if (FINGER_CLOSE_WAIT_TIMER++ > 14)
                    {
                        FINGER_CLOSE_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = FINGER_THUMB_OPEN;
                        vSimulateElectrode(DIR_OPEN);
                    }
                    break;

                case FINGER_THUMB_OPEN:                                                                 // open thumb
                    if (AnimData.Thumb-- <= 2)
                    {
                        AnimData.Thumb = 2;
                        ANIM_GRIP_STATE = FINGER_FINGERS_OPEN;
                    }
                    break;

                case FINGER_FINGERS_OPEN:                                                                 // open fingers
                    if (AnimData.Finger2-- <= 4)
                    {
                        AnimData.Finger2 = 4;
                        ANIM_GRIP_STATE = FINGER_OPEN_WAIT;
                        vSimulateElectrode(DIR_NONE);
                    }
                    AnimData.Finger3 = AnimData.Finger2;
                    AnimData.Finger4 = AnimData.Finger2;
                    break;

                case FINGER_OPEN_WAIT:                                                                 // wait a little
                    if (FINGER_OPEN_WAIT_TIMER++ > 14)
                    {
                        FINGER_OPEN_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = FINGER_FINGERS_CLOSE;
                    }
                    break;
            }
        }
        
        /// <summary>
        /// One tick of the mouse-grip cycle. The little finger closes, the thumb adjusts, then the
        /// index closes and opens twice before everything opens.
        /// </summary>
        private void vAnimate_MouseGrip()
        {
            switch (ANIM_GRIP_STATE)
            {
                case MOUSE_LITTLE_CLOSE:                                                                 // close little finger to touch Thumb         
                    vSimulateElectrode(DIR_CLOSE);
                    // From 4, the limit is reached on the 47th tick (4 + 1.6 × 47 = 79.2) and then
                    // clamped to 79.
                    AnimData.Finger4 += 1.6;
                    if (AnimData.Finger4 >= 79)
                    {
                        AnimData.Finger4 = 79;
                        ANIM_GRIP_STATE = MOUSE_THUMB_CLOSE;
                    }
                    break;

                case MOUSE_THUMB_CLOSE:                                                                 // small Thumb adjustment
                    // Here the increment happens before the test. From 2 the test passes on the
                    // 16th tick, with the thumb at 18.
                    AnimData.Thumb++;
                    if (AnimData.Thumb > 17)
                    {
                        ANIM_GRIP_STATE = MOUSE_INDEX_CLOSE;
                    }
                    break;

                case MOUSE_INDEX_CLOSE:                                                                 // close index finger         
                    // Set again on every pass, because MOUSE_INDEX_OPEN is entered with DIR_OPEN.
                    vSimulateElectrode(DIR_CLOSE);
                    AnimData.Finger1 += 1.6;
                    if (AnimData.Finger1 >= 40)
                    {
                        ANIM_GRIP_STATE = MOUSE_INDEX_OPEN;
                        vSimulateElectrode(DIR_OPEN);
                    }
                    break;

                case MOUSE_INDEX_OPEN:                                                                 // open index finger 
                    AnimData.Finger1 -= 1.6;
                    if (AnimData.Finger1 <= 4)
                    {
                        AnimData.Finger1 = 4;
                        ANIM_GRIP_STATE = MOUSE_INDEX_CLOSE;
                        // Same two-pass count as the precision-closed grip: the index closes
                        // twice, then the thumb opens.
                        if (MOUSE_CLOSE_RETRIES++ > 0)
                        {
                            MOUSE_CLOSE_RETRIES = 0;
                            ANIM_GRIP_STATE = MOUSE_THUMB_OPEN;
                        }
                    }
                    break;

                case MOUSE_THUMB_OPEN:                                                                 // open thumb
                    if (AnimData.Thumb-- <= 2)
                    {
                        AnimData.Thumb = 2;
                        ANIM_GRIP_STATE = MOUSE_LITTLE_OPEN;
                    }
                    break;

                case MOUSE_LITTLE_OPEN:                                                                 // open little finger
                    AnimData.Finger4 -= 1.6;
                    if (AnimData.Finger4 <= 4)
                    {
                        AnimData.Finger4 = 4;
                        ANIM_GRIP_STATE = MOUSE_LITTLE_CLOSE;
                    }
                    break;
            }
        }
        
        /// <summary>
        /// One tick of the column-grip cycle. The thumb closes first, then the fingers close with
        /// no pause, and everything reopens before a single wait.
        /// </summary>
        private void vAnimate_ColumnGrip()
        {
            switch (ANIM_GRIP_STATE)
            {
                case COLUMN_THUMB_CLOSE:                                                                 // close thumb
                    // From 2 the thumb needs 29 ticks to reach 19 (2 + 0.6 × 29 = 19.4), then it
                    // is clamped to exactly 19.
                    AnimData.Thumb += 0.6;
                    if (AnimData.Thumb >= 19)
                    {
                        AnimData.Thumb = 19;
                        ANIM_GRIP_STATE = COLUMN_FINGERS_CLOSE;
                    }
                    break;

                case COLUMN_FINGERS_CLOSE:                                                                 // close fingers 
                    vSimulateElectrode(DIR_CLOSE);
                    AnimData.Finger1++;
                    if (AnimData.Finger1 >= 36)
                    {
                        AnimData.Finger1 = 36;
                    }
                    AnimData.Finger2++;
                    if (AnimData.Finger2 >= 79)
                    {
                        AnimData.Finger2 = 79;
                    }
                    AnimData.Finger3 = AnimData.Finger2;
                    AnimData.Finger4 = AnimData.Finger2;
                    // These exact comparisons work only because the clamps above assign exactly 36
                    // and 79. Fractional values would not match otherwise.
                    if ((AnimData.Finger1 == 36) && (AnimData.Finger2 == 79))
                    {
                        ANIM_GRIP_STATE = COLUMN_FINGERS_OPEN;
                        vSimulateElectrode(DIR_OPEN);
                    }
                    break;

                case COLUMN_FINGERS_OPEN:                                                                 // open fingers 
                    // The two rates differ, so the state leaves only when both have reached 4.
                    // From 36 and 79 that takes about 40 and 50 ticks.
                    AnimData.Finger1 -= 0.8;
                    if (AnimData.Finger1 <= 4)
                    {
                        AnimData.Finger1 = 4;
                    }
                    AnimData.Finger2 -= 1.5;
                    if (AnimData.Finger2 <= 4)
                    {
                        AnimData.Finger2 = 4;
                    }
                    AnimData.Finger3 = AnimData.Finger2;
                    AnimData.Finger4 = AnimData.Finger2;
                    if ((AnimData.Finger1 <= 4) && (AnimData.Finger2 <= 4))
                    {
                        ANIM_GRIP_STATE = COLUMN_THUMB_OPEN;
                    }
                    break;

                case COLUMN_THUMB_OPEN:                                                                 // open thumb
                    AnimData.Thumb -= 0.6;
                    if (AnimData.Thumb <= 2)
                    {
                        AnimData.Thumb = 2;
                        ANIM_GRIP_STATE = COLUMN_OPEN_WAIT;
                    }
                    break;

                case COLUMN_OPEN_WAIT:                                                                 // wait a little
                    // Waits 12 ticks from 0.
                    if (COLUMN_OPEN_WAIT_TIMER++ > 10)
                    {
                        COLUMN_OPEN_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = COLUMN_THUMB_CLOSE;
                    }
                    break;
            }
        }

        /// <summary>
        /// One tick of the relaxed cycle. All fingers half close, the thumb closes, there is a
        /// pause, then the fingers close fully, pause, and everything opens.
        /// </summary>
        private void vAnimate_RelaxedGrip()
        {
            switch (ANIM_GRIP_STATE)
            {
                case RELAX_FINGERS_CLOSE:                                                                 // open and close all digits
                    vSimulateElectrode(DIR_CLOSE);
                    AnimData.Finger1++;
                    // Incremented before the test and not clamped. From 4 this passes on the 36th
                    // tick, with Finger1 at 40.
                    if (AnimData.Finger1 >= 40)
                    {
                        ANIM_GRIP_STATE = RELAX_THUMB_CLOSE;
                    }
                    AnimData.Finger2 = AnimData.Finger1;
                    AnimData.Finger3 = AnimData.Finger1;
                    AnimData.Finger4 = AnimData.Finger1;
                    break;

                case RELAX_THUMB_CLOSE:                                                                 // inc thumb
                    AnimData.Thumb += 0.8;
                    // From 2 this passes after 17 ticks, with the thumb at about 15.6.
                    if (AnimData.Thumb > 15)
                    {
                        ANIM_GRIP_STATE = RELAX_WAIT_MID_WAY;
                    }
                    break;

                case RELAX_WAIT_MID_WAY:                                                                 // pause
                        // Shared with RELAX_CLOSE_WAIT. Each wait resets it on exit and lasts 9
                        // ticks.
                        if (RELAX_WAIT_TIMER++ > 7)
                        {
                            RELAX_WAIT_TIMER = 0;
                            ANIM_GRIP_STATE = RELAX_FINGERS_CLOSE_FULLY;
                        }
                        break;

                case RELAX_FINGERS_CLOSE_FULLY:                                                                 // close fingers           
                    AnimData.Finger1++;
                    if (AnimData.Finger1 >= 79)
                    {
                        AnimData.Finger1 = 79;
                        ANIM_GRIP_STATE = RELAX_CLOSE_WAIT;
                    }
                    AnimData.Finger2 = AnimData.Finger1;
                    AnimData.Finger3 = AnimData.Finger1;
                    AnimData.Finger4 = AnimData.Finger1;
                    break;

                case RELAX_CLOSE_WAIT:                                                                 // pause
                    if (RELAX_WAIT_TIMER++ > 7)
                    {
                        RELAX_WAIT_TIMER = 0;
                        ANIM_GRIP_STATE = RELAX_FINGER_OPEN;
                    }
                    break;

                case RELAX_FINGER_OPEN:                                                                 // open fingers
                    AnimData.Finger1--;
                    if (AnimData.Finger1 <= 4)
                    {
                        AnimData.Finger1 = 4;
                        ANIM_GRIP_STATE = RELAX_THUMB_OPEN;
                    }
                    AnimData.Finger2 = AnimData.Finger1;
                    AnimData.Finger3 = AnimData.Finger1;
                    AnimData.Finger4 = AnimData.Finger1;
                    break;

                case RELAX_THUMB_OPEN:                                                                 // open thumbs
                    AnimData.Thumb -= 0.8;
                    if (AnimData.Thumb <= 2)
                    {
                        AnimData.Thumb = 2;
                        ANIM_GRIP_STATE = RELAX_FINGERS_CLOSE;
                    }
                    break;
            }
        }

        /// <summary>
        /// Fakes the two meter inputs to match the motion shown. Level 1 is 40 while opening and
        /// level 2 is 40 while closing. Any other dir, including DIR_NONE, sets both to 0.
        /// </summary>
        private void vSimulateElectrode(int dir)
        {
            if (dir == DIR_OPEN)
            {
                VuMeter_Level_1 = 40;
                VuMeter_Level_2 = 0;
            }
            else if (dir == DIR_CLOSE)
            {
                VuMeter_Level_1 = 0;
                VuMeter_Level_2 = 40;
            }
            else
            {
                VuMeter_Level_1 = 0;
                VuMeter_Level_2 = 0;
            }
        }

        #endregion

        #region electrode status

        /// <summary>
        /// Green with the connected text when state is true, red with the disconnected text
        /// otherwise.
        /// </summary>
        private void vConnectionStatusIndicator(bool state)
        {
            const bool STATUS_CONNECTED    = true;

            if (state == STATUS_CONNECTED)
            {
                lbl_ComStatus.BackColor = Color.LimeGreen;
                lbl_ComStatus.Text = LocRM.GetString("COMWIN_Connected");
            }
            else
            {
                lbl_ComStatus.BackColor = Color.Red;
                lbl_ComStatus.Text = LocRM.GetString("BBMAIN_Disconnected");
            }
        }

        #endregion

        #region electrode changed

        /// <summary>
        /// True when any of the four working thresholds differs from its GlobalClass counterpart.
        /// </summary>
        private bool bHaveElectrodesChanged()
        {
            if ((iThreshOn1 == GlobalClass.GlobalThreshOn1) &&
                (iThreshMax1 == GlobalClass.GlobalThreshMax1) &&
                (iThreshOn2 == GlobalClass.GlobalThreshOn2) &&
                (iThreshMax2 == GlobalClass.GlobalThreshMax2))
            {
                return false;   // no change
            }
            else
            {
                return true;    // change
            }
        }

        /// <summary>
        /// Restore is enabled only while the working thresholds differ from the global ones.
        /// </summary>
        private void vCheckElectrodeValues()
        {
            if (bHaveElectrodesChanged())
            {
                btn_Restore.Enabled = true;
            }
            else
            {
                btn_Restore.Enabled = false;
            }
        }

        #endregion

        #region loading and saving settings

        /// <summary>
        /// Loads the default thresholds into the working fields and the co-contraction values into
        /// GlobalClass. Returns false on any failure.
        /// </summary>
        private bool bReadDefaultParameters()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, DTDs and external entities named in the document are not
                // fetched.
                doc.XmlResolver = null;

                string pathname = GlobalClass.dataPath;
                string fileName = "\\Bin\\DefaultParameters.xml";

                // A missing file shows its full path and returns false before anything is changed.
                if (File.Exists(pathname + fileName) == false)
                {
                    string msg = LocRM.GetString("BBMAIN_ERR_CannotFindFile") + fileName + "'\n" + pathname + fileName;
                    MessageBox.Show(msg, GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                string XmlizedString = null;

                // A failure while reading, in DecryptMessage or in LoadXml shows one message and
                // returns false, with no field changed yet.
                try
                {
                    using (StreamReader sr = new StreamReader(pathname + fileName))
                    {
                        XmlizedString = sr.ReadToEnd();
                    }

                    TelroTec sEncrypter = new TelroTec();
                    XmlizedString = sEncrypter.DecryptMessage(XmlizedString);

                    doc.LoadXml(XmlizedString);
                }
                catch
                {
                    MessageBox.Show("Unable to restore default values", GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                XmlNodeList nodeThreshMax1 = doc.GetElementsByTagName("threshmax1");
                XmlNodeList nodeThreshOn = doc.GetElementsByTagName("threshon");
                XmlNodeList nodeThreshMax2 = doc.GetElementsByTagName("threshmax2");
                XmlNodeList nodeThreshOn2 = doc.GetElementsByTagName("threshon2");

                XmlNodeList nodeCoconSpace = doc.GetElementsByTagName("coconspace");

                XmlNodeList nodeCoconThreshold1  = doc.GetElementsByTagName("coconthreshold1");
                XmlNodeList nodeCoconThreshold2  = doc.GetElementsByTagName("coconthreshold2");

                // Item(0) is null when a tag is absent. The exception goes to the outer catch,
                // which returns false without a message. Values are assigned in order, so a
                // failure partway leaves the earlier ones already changed.
                iThreshOn1                       = Convert.ToInt32(nodeThreshOn.Item(0).InnerText);
                iThreshOn2                       = Convert.ToInt32(nodeThreshOn2.Item(0).InnerText);
                iThreshMax1                      = Convert.ToInt32(nodeThreshMax1.Item(0).InnerText);
                iThreshMax2                      = Convert.ToInt32(nodeThreshMax2.Item(0).InnerText);

                // Unlike the thresholds, these values go straight into GlobalClass.
                GlobalClass.GlobalCoconThreshold1  = Convert.ToInt32(nodeCoconThreshold1.Item(0).InnerText);
                GlobalClass.GlobalCoconThreshold2  = Convert.ToInt32(nodeCoconThreshold2.Item(0).InnerText);

                GlobalClass.GlobalCoconSpace     = Convert.ToInt32(nodeCoconSpace.Item(0).InnerText);
            }
            catch 
            {
                return false;
            }

            return true;
        }

        #endregion

        #region keyboard events

        private void ElectrodeForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        #endregion

        #region Disable and Enable controls

        private void vDisableAllControls()
        {
            btn_SendHand.Enabled = false;
            btn_Cancel.Enabled = false;
            btn_ClearMaxLevel.Enabled = false;
            btn_Close.Enabled = false;
            btn_Restore.Enabled = false;
            tb_Ea_MAX.Enabled = false;
            tb_Ea_ON.Enabled = false;
            tb_Eb_Max.Enabled = false;
            tb_Eb_ON.Enabled = false;
            cb_FlipHand.Enabled = false;
            cb_AnimGrips.Enabled = false;
            cb_Animate.Enabled = false;
        }

        /// <summary>
        /// Handler for Coms.EnableGUIButtonsEvent that removes itself, so it runs once per
        /// subscription.
        /// </summary>
        private void vEnableAllControls()
        {
            // The work is queued on the UI thread, so the event may be raised from another thread.
            // The two sleeps block the UI thread for about 0.8 s in all.
            this.BeginInvoke(new Action(() => 
            {
                Thread.Sleep(400);
                // The animation is restarted only when no other transfer is in progress.
                if (GlobalClass.currentlySending == false)
                {
                    vSendStartAnimationCmd();
                }

                Thread.Sleep(400);
                btn_SendHand.Enabled = true;
                btn_Cancel.Enabled = true;
                btn_ClearMaxLevel.Enabled = true;
                btn_Close.Enabled = true;
                btn_Restore.Enabled = true;
                tb_Ea_MAX.Enabled = true;
                tb_Ea_ON.Enabled = true;
                tb_Eb_Max.Enabled = true;
                tb_Eb_ON.Enabled = true;
                cb_FlipHand.Enabled = true;
                // The pending-changes markers are cleared only when the transfer was not
                // cancelled.
                if (GlobalClass.CancelTxRxCmd == false)
                {
                    lbl_Changes.Visible = false;
                    btn_SendHandActive.Visible = false;
                    BBMainForm.Instance.NoChanges();
                }
            }));

            // This runs right after queueing, before the queued work executes, so a later raise of
            // the event does not reach this handler.
            Coms.EnableGUIButtonsEvent -= vEnableAllControls;            
        }

        #endregion

        #region Timers

        /// <summary>
        /// Advances the selected grip's state machine by one tick, then checks the values and
        /// repaints. An unknown pattern still checks and repaints.
        /// </summary>
        private void AnimTimer_Tick(System.Object sender, System.EventArgs e)
        {
            // do the one animation function based on the pattern...
            switch (ANIM_GRIP_PATTERN)
            {
                case AS_OPEN_ALL_DIGITS:
                    vAnimate_OpenAllDigits(); break;
                case AS_TRIPOD:
                    vAnimate_TripodGrip();
                    break;
                case AS_POWER:
                    vAnimate_PowerGrip();
                    break;
                case AS_TRIGGER:
                    vAnimate_TriggerGrip();
                    break;
                case AS_PREC_OPEN:
                    vAnimate_PrecOpenGrip();
                    break;
                case AS_PREC_CLOSE:
                    vAnimate_PrecCloseGrip();
                    break;
                case AS_KEY:
                    vAnimate_KeyGrip();
                    break;
                case AS_FINGER:
                    vAnimate_FingerPointGrip();
                    break;
                case AS_MOUSE:
                    vAnimate_MouseGrip();
                    break;
                case AS_COLUMN:
                    vAnimate_ColumnGrip();
                    break;
                case AS_RELAXED:
                    vAnimate_RelaxedGrip();
                    break;
            }
            vCheckAnimValues();
            // Called directly with null arguments, so the paint handler must not use sender or e.
            ElectrodeForm_Paint(null, null);
        }

        /// <summary>
        /// One-shot: the timer stops itself on its first tick.
        /// </summary>
        private void tmr_VuMeter_Tick(System.Object sender, System.EventArgs e)
        {
            tmr_VuMeter.Enabled = false;
        }

        /// <summary>
        /// Retry timer for the start or stop animation command. Each tick resends the command for
        /// the current COMS_ANIM_STATE until the count runs out.
        /// </summary>
        private void tmr_ComsTimer_Tick(System.Object sender, System.EventArgs e)
        {
            // Counting from 0, ticks 1 to 10 resend and the 11th gives up.
            iRetryCnt++;
            if (iRetryCnt > 10)
            {
                iRetryCnt = 0;
                tmr_ComsTimer.Enabled = false;
                btn_Cancel.Text = LocRM.GetString("COMMON_Close");
                // Repaint now, because the sleep below blocks the UI thread for 2 s and the new
                // button text would not show until it ends.
                this.Refresh();
                Thread.Sleep(2000);

                pan_CmdRetry.Visible = false;
                btn_Cancel.Text = LocRM.GetString("PROGRESS_BtnCancel");

                if (COMS_ANIM_STATE == CAS_START)
                {
                    lbl_ProgTitle.Text = "Starting Animation...";
                }
                else if (COMS_ANIM_STATE == CAS_STOP)
                {
                    lbl_ProgTitle.Text = "Stopping Animation...";
                }

                // After giving up, the local hand simulation takes over.
                vHandSimEnabled();
            }
            else
            {
                pan_CmdRetry.Visible = true;

                if (COMS_ANIM_STATE == CAS_START)
                {
                    vSendStartAnimationCmd();
                }
                else if (COMS_ANIM_STATE == CAS_STOP)
                {
                    vSendStopAnimationCmd();
                }
            }
        }

        /// <summary>
        /// One-shot start-up step. It runs on the first tick only, because it disables its own
        /// timer at the end.
        /// </summary>
        private void tmr_Init_Tick(System.Object sender, System.EventArgs e)
        {
            if (Coms.Instance.boConnectedToHand)
            {
                vHandSimDisabled();
                vSendStartAnimationCmd();
                // Set before the retry timer starts, so each retry resends the start command.
                COMS_ANIM_STATE = CAS_START;// go to animation state
                tmr_ComsTimer.Enabled = true;
            }
            else
            {
                vHandSimEnabled();
            }

            // Coms events are registered after the connection check, whichever branch was taken.
            vRegisterComsEvents();
            this.tmr_Init.Enabled = false;
        }

        #endregion

        #region INITIALISE PAGE

        private void cb_Zoom_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Axis labels run 0 to 100 in steps of 20 when cb_Zoom is unchecked, and 0 to 40 in steps
        /// of 8 when it is checked.
        /// </summary>
        private void UpdateEle()
        {
            if (!cb_Zoom.Checked)
            {
                lbl_Channel_1.Visible = false;
                lbl_Channel_2.Visible = false;

                lbl_eaon0.Text = "0";
                lbl_eamax0.Text = "0";
                lbl_ebon0.Text = "0";
                lbl_ebmax0.Text = "0";

                lbl_eaon1.Text = "20";
                lbl_eamax1.Text = "20";
                lbl_ebon1.Text = "20";
                lbl_ebmax1.Text = "20";

                lbl_eaon2.Text = "40";
                lbl_eamax2.Text = "40";
                lbl_ebon2.Text = "40";
                lbl_ebmax2.Text = "40";


                lbl_eaon3.Text = "60";
                lbl_eamax3.Text = "60";
                lbl_ebon3.Text = "60";
                lbl_ebmax3.Text = "60";


                lbl_eaon4.Text = "80";
                lbl_eamax4.Text = "80";
                lbl_ebon4.Text = "80";
                lbl_ebmax4.Text = "80";

                lbl_eaon5.Text = "100";
                lbl_eamax5.Text = "100";
                lbl_ebon5.Text = "100";
                lbl_ebmax5.Text = "100";

                lbl_eaon.Top = 298;
                lbl_ebon.Top = 298;
                lbl_eahi.Top = 238;
                lbl_ebhi.Top = 238;
            }
            else
            {
                lbl_Channel_1.Visible = true;
                lbl_Channel_2.Visible = true;

                lbl_eaon0.Text = "0";
                lbl_eamax0.Text = "0";
                lbl_ebon0.Text = "0";
                lbl_ebmax0.Text = "0";

                lbl_eaon1.Text = "8";
                lbl_eamax1.Text = "8";
                lbl_ebon1.Text = "8";
                lbl_ebmax1.Text = "8";

                lbl_eaon2.Text = "16";
                lbl_eamax2.Text = "16";
                lbl_ebon2.Text = "16";
                lbl_ebmax2.Text = "16";


                lbl_eaon3.Text = "24";
                lbl_eamax3.Text = "24";
                lbl_ebon3.Text = "24";
                lbl_ebmax3.Text = "24";


                lbl_eaon4.Text = "32";
                lbl_eamax4.Text = "32";
                lbl_ebon4.Text = "32";
                lbl_ebmax4.Text = "32";

                lbl_eaon5.Text = "40";
                lbl_eamax5.Text = "40";
                lbl_ebon5.Text = "40";
                lbl_ebmax5.Text = "40";


                lbl_eaon.Top = 244;
                lbl_ebon.Top = 244;
                lbl_eahi.Top = 99;
                lbl_ebhi.Top = 99;
            }

            // The track bar maxima come from GlobalClass.bZoom, not from cb_Zoom, so that value
            // has to match the scale chosen above.
            tb_Ea_ON.Maximum = GlobalClass.bZoom;
            tb_Eb_ON.Maximum = GlobalClass.bZoom;
            tb_Ea_MAX.Maximum = GlobalClass.bZoom;
            tb_Eb_Max.Maximum = GlobalClass.bZoom;

            // Both channels are redrawn so the bars match the new scale and maxima.
            vDrawElecChanA();
            vDrawElecChanB();
        }

        #region Windows Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
