/*
 * Copies a handle's stored configuration into the main form's controls and into GlobalClass
 * settings. vUpdateMainControls queues work on the form's UI thread. That work takes three stored
 * data blocks from GlobalClass, drops the first three bytes of each and passes each block to a
 * bUpdateControlsBlock parser. Each parser checks bytes or byte pairs against limits, puts
 * defaults in place of values out of range, and sets globals, check boxes and radio buttons. Block
 * 1 decodes the grip-pattern bytes through the radio-button methods, which split a 0-24 code into
 * a default and an alternate choice. The method then shows or hides groups for Myonik mode, clears
 * the changed flags, waits for the progress form to close and unsubscribes itself from the update
 * event.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using System.Threading;

namespace synoRix
{
    public partial class BBMainForm : Form
    {
        // Update radio buttons to match control strategy read from handle
        private bool bUpdateOppSecRadioButtons(byte opp_sec)
        {
            // Any exception is shown in a message box and turned into a false return.
            // bUpdateControlsBlock1 then stops before it sets the grip current, speeds, thresholds
            // and the speaker and vibration boxes.
            try
            {
                // The byte is widened to int. A code above cOppSec_MAX is replaced by cOppSec_DFT
                // before the switch, so a bad stored code still selects a pair of buttons as long
                // as that default is itself in 0-24.
                int iOppSec = opp_sec;
                if (iOppSec > cOppSec_MAX)
                    iOppSec = cOppSec_DFT;
                else if (iOppSec < 0)
                    iOppSec = cOppSec_DFT;

                // Each code packs two five-way choices as default index times 5 plus alternate
                // index. Both groups use the order Tripod, Power, Trigger, PrecOpen, PrecClose.
                // For example, 13 = 2*5 + 3 selects Trigger as default and PrecOpen as alternate.
                // A code outside 0-24 matches no case and leaves both groups as they were.
                switch (iOppSec)
                {
                    case 0://Cylind(Prim1); Cylind(Prim2)
                        {
                            // Code 0 is index 0 in both groups, so the default and the alternate
                            // are both Tripod.
                            rb_OppSecDft_Tripod.Checked = true;
                            rb_OppSecAlt_Tripod.Checked = true;
                        }
                        break;
                    case 1://Cylind(Prim1); Side(Prim2)
                        {
                            rb_OppSecDft_Tripod.Checked = true;
                            rb_OppSecAlt_Power.Checked = true;
                        }
                        break;
                    case 2://Cylind(Prim1); Smart(Prim2)
                        {
                            rb_OppSecDft_Tripod.Checked = true;
                            rb_OppSecAlt_Trigger.Checked = true;
                        }
                        break;
                    case 3://Cylind(Prim1); Precision1(Prim2)
                        {
                            rb_OppSecDft_Tripod.Checked = true;
                            rb_OppSecAlt_PrecOpen.Checked = true;
                        }
                        break;
                    case 4://Cylind(Prim1); Precision2(Prim2)
                        {
                            rb_OppSecDft_Tripod.Checked = true;
                            rb_OppSecAlt_PrecClose.Checked = true;
                        }
                        break;

                    // Codes 5-9 share Power as the default, while the alternate again runs through
                    // the five buttons in the same order.
                    case 5://Side(Prim1); Cylind(Prim2)
                        {
                            rb_OppSecDft_Power.Checked = true;
                            rb_OppSecAlt_Tripod.Checked = true;
                        }
                        break;
                    case 6://Side(Prim1); Side(Prim2)
                        {
                            rb_OppSecDft_Power.Checked = true;
                            rb_OppSecAlt_Power.Checked = true;
                        }
                        break;
                    case 7://Side(Prim1); Smart(Prim2)
                        {
                            rb_OppSecDft_Power.Checked = true;
                            rb_OppSecAlt_Trigger.Checked = true;
                        }
                        break;
                    case 8://Side(Prim1); Precision1(Prim2)
                        {
                            rb_OppSecDft_Power.Checked = true;
                            rb_OppSecAlt_PrecOpen.Checked = true;
                        }
                        break;
                    case 9://Side(Prim1); Precision2(Prim2)
                        {
                            rb_OppSecDft_Power.Checked = true;
                            rb_OppSecAlt_PrecClose.Checked = true;
                        }
                        break;

                    // Codes 10-14 share Trigger as the default, with the alternate cycling as
                    // before.
                    case 10://Smart(Prim1); Cylind(Prim2)
                        {
                            rb_OppSecDft_Trigger.Checked = true;
                            rb_OppSecAlt_Tripod.Checked = true;
                        }
                        break;
                    case 11://Smart(Prim1); Side(Prim2)
                        {
                            rb_OppSecDft_Trigger.Checked = true;
                            rb_OppSecAlt_Power.Checked = true;
                        }
                        break;
                    case 12://Smart(Prim1); Smart(Prim2)
                        {
                            rb_OppSecDft_Trigger.Checked = true;
                            rb_OppSecAlt_Trigger.Checked = true;
                        }
                        break;
                    case 13://Smart(Prim1); Precision1(Prim2)
                        {
                            rb_OppSecDft_Trigger.Checked = true;
                            rb_OppSecAlt_PrecOpen.Checked = true;
                        }
                        break;
                    case 14://Smart(Prim1); Precision2(Prim2)
                        {
                            rb_OppSecDft_Trigger.Checked = true;
                            rb_OppSecAlt_PrecClose.Checked = true;
                        }
                        break;

                    // Codes 15-19 share PrecOpen as the default.
                    case 15://Precision1(Prim1); Cylind(Prim2)
                        {
                            rb_OppSecDft_PrecOpen.Checked = true;
                            rb_OppSecAlt_Tripod.Checked = true;
                        }
                        break;
                    case 16://Precision1(Prim1); Side(Prim2)
                        {
                            rb_OppSecDft_PrecOpen.Checked = true;
                            rb_OppSecAlt_Power.Checked = true;
                        }
                        break;
                    case 17://Precision1(Prim1); Smart(Prim2)
                        {
                            rb_OppSecDft_PrecOpen.Checked = true;
                            rb_OppSecAlt_Trigger.Checked = true;
                        }
                        break;
                    case 18://Precision1(Prim1); Precision1(Prim2)
                        {
                            rb_OppSecDft_PrecOpen.Checked = true;
                            rb_OppSecAlt_PrecOpen.Checked = true;
                        }
                        break;
                    case 19://Precision1(Prim1); Precision2(Prim2)
                        {
                            rb_OppSecDft_PrecOpen.Checked = true;
                            rb_OppSecAlt_PrecClose.Checked = true;
                        }
                        break;

                    // Codes 20-24 share PrecClose as the default. Code 24 = 4*5 + 4 is the highest
                    // code the table handles.
                    case 20://Precision2(Prim1); Cylind(Prim2)
                        {
                            rb_OppSecDft_PrecClose.Checked = true;
                            rb_OppSecAlt_Tripod.Checked = true;
                        }
                        break;
                    case 21://Precision2(Prim1); Side(Prim2)
                        {
                            rb_OppSecDft_PrecClose.Checked = true;
                            rb_OppSecAlt_Power.Checked = true;
                        }
                        break;
                    case 22://Precision2(Prim1); Smart(Prim2)
                        {
                            rb_OppSecDft_PrecClose.Checked = true;
                            rb_OppSecAlt_Trigger.Checked = true;
                        }
                        break;
                    case 23://Precision2(Prim1); Precision1(Prim2)
                        {
                            rb_OppSecDft_PrecClose.Checked = true;
                            rb_OppSecAlt_PrecOpen.Checked = true;
                        }
                        break;
                    case 24://Precision2(Prim1); Precision2(Prim2)
                        {
                            rb_OppSecDft_PrecClose.Checked = true;
                            rb_OppSecAlt_PrecClose.Checked = true;
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("An error has occured while updating Opposed Secondary Data\nError: " + exc.Message, GlobalClass.sProgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // False makes the caller skip every later field of block 1. True is returned only
                // when the switch ran without an exception.
                return false;
            }
            return true;
        }

        //Clear non-opposed secondary grip radio buttons
        private void vClrNonOppSecRadioButtons()
        {
            // Unchecks all ten buttons, so that both the default and the alternate group show no
            // selection. bUpdateNonOppSecRadioButtons does not call this itself.
            rb_NonOppSecDft_Key.Checked = false;
            rb_NonOppSecDft_Finger.Checked = false;
            rb_NonOppSecDft_Mouse.Checked = false;
            rb_NonOppSecDft_Column.Checked = false;
            rb_NonOppSecDft_Relaxed.Checked = false;

            rb_NonOppSecAlt_Key.Checked = false;
            rb_NonOppSecAlt_Finger.Checked = false;
            rb_NonOppSecAlt_Mouse.Checked = false;
            rb_NonOppSecAlt_Column.Checked = false;
            rb_NonOppSecAlt_Relaxed.Checked = false;
        }

        //Update radio buttons to match non-opposed secondary grip pattern read from handle
        private bool bUpdateNonOppSecRadioButtons(byte non_opp_sec)
        {
            // As with the opposed table, an exception is reported here and becomes a false return
            // that stops bUpdateControlsBlock1 before the opposed grip patterns are set.
            try
            {
                // A code above cNonOppSec_MAX falls back to cNonOppSec_DFT before the switch.
                int iNonOppSec = non_opp_sec;
                if (iNonOppSec > cNonOppSec_MAX)
                    iNonOppSec = cNonOppSec_DFT;
                else if (iNonOppSec < 0)
                    iNonOppSec = cNonOppSec_DFT;


                // Uses the same packing as the opposed table: default index times 5 plus alternate
                // index, with the order Key, Finger, Mouse, Column, Relaxed. For example, 7 = 1*5
                // + 2 checks Finger as default and Mouse as alternate. The case comments use other
                // labels for the Finger and Mouse positions; the buttons set here are what takes
                // effect. A code outside 0-24 changes nothing.
                switch (iNonOppSec)
                {
                    case 0://Key(Sec1); Key(Sec2)
                        {
                            rb_NonOppSecDft_Key.Checked = true;
                            rb_NonOppSecAlt_Key.Checked = true;
                        }
                        break;
                    case 1://Key(Sec1); Sat(Sec2)
                        {
                            rb_NonOppSecDft_Key.Checked = true;
                            rb_NonOppSecAlt_Finger.Checked = true;
                        }
                        break;
                    case 2://Key(Sec1); Spray(Sec2)
                        {
                            rb_NonOppSecDft_Key.Checked = true;
                            rb_NonOppSecAlt_Mouse.Checked = true;
                        }
                        break;
                    case 3://Key(Sec1); Column(Sec2)
                        {
                            rb_NonOppSecDft_Key.Checked = true;
                            rb_NonOppSecAlt_Column.Checked = true;
                        }
                        break;
                    case 4://Key(Sec1); Relaxed(Sec2)
                        {
                            rb_NonOppSecDft_Key.Checked = true;
                            rb_NonOppSecAlt_Relaxed.Checked = true;
                        }
                        break;

                    // Codes 5-9 share Finger as the default.
                    case 5://Sat(Sec1); Key(Sec2)
                        {
                            rb_NonOppSecDft_Finger.Checked = true;
                            rb_NonOppSecAlt_Key.Checked = true;
                        }
                        break;
                    case 6://Sat(Sec1); Sat(Sec2)
                        {
                            rb_NonOppSecDft_Finger.Checked = true;
                            rb_NonOppSecAlt_Finger.Checked = true;
                        }
                        break;
                    case 7://Sat(Sec1); Spray(Sec2)
                        {
                            rb_NonOppSecDft_Finger.Checked = true;
                            rb_NonOppSecAlt_Mouse.Checked = true;
                        }
                        break;
                    case 8://Sat(Sec1); Column(Sec2)
                        {
                            rb_NonOppSecDft_Finger.Checked = true;
                            rb_NonOppSecAlt_Column.Checked = true;
                        }
                        break;
                    case 9://Sat(Sec1); Relaxed(Sec2)
                        {
                            rb_NonOppSecDft_Finger.Checked = true;
                            rb_NonOppSecAlt_Relaxed.Checked = true;
                        }
                        break;

                    // Codes 10-14 share Mouse as the default.
                    case 10://Spray(Sec1); Key(Sec2)
                        {
                            rb_NonOppSecDft_Mouse.Checked = true;
                            rb_NonOppSecAlt_Key.Checked = true;
                        }
                        break;
                    case 11://Spray(Sec1); Sat(Sec2)
                        {
                            rb_NonOppSecDft_Mouse.Checked = true;
                            rb_NonOppSecAlt_Finger.Checked = true;
                        }
                        break;
                    case 12://Spray(Sec1); Spray(Sec2)
                        {
                            rb_NonOppSecDft_Mouse.Checked = true;
                            rb_NonOppSecAlt_Mouse.Checked = true;
                        }
                        break;
                    case 13://Spray(Sec1); Column(Sec2)
                        {
                            rb_NonOppSecDft_Mouse.Checked = true;
                            rb_NonOppSecAlt_Column.Checked = true;
                        }
                        break;
                    case 14://Spray(Sec1); Relaxed(Sec2)
                        {
                            rb_NonOppSecDft_Mouse.Checked = true;
                            rb_NonOppSecAlt_Relaxed.Checked = true;
                        }
                        break;

                    // Codes 15-19 share Column as the default.
                    case 15://Column(Sec1); Key(Sec2)
                        {
                            rb_NonOppSecDft_Column.Checked = true;
                            rb_NonOppSecAlt_Key.Checked = true;
                        }
                        break;
                    case 16://Column(Sec1); Sat(Sec2)
                        {
                            rb_NonOppSecDft_Column.Checked = true;
                            rb_NonOppSecAlt_Finger.Checked = true;
                        }
                        break;
                    case 17://Column(Sec1); Spray(Sec2)
                        {
                            rb_NonOppSecDft_Column.Checked = true;
                            rb_NonOppSecAlt_Mouse.Checked = true;
                        }
                        break;
                    case 18://Column(Sec1); Column(Sec2)
                        {
                            rb_NonOppSecDft_Column.Checked = true;
                            rb_NonOppSecAlt_Column.Checked = true;
                        }
                        break;
                    case 19://Column(Sec1); Relaxed(Sec2)
                        {
                            rb_NonOppSecDft_Column.Checked = true;
                            rb_NonOppSecAlt_Relaxed.Checked = true;
                        }
                        break;

                    // Codes 20-24 share Relaxed as the default, ending at 24 = 4*5 + 4 with
                    // Relaxed in both groups.
                    case 20://Relaxed(Sec1); Key(Sec2)
                        {
                            rb_NonOppSecDft_Relaxed.Checked = true;
                            rb_NonOppSecAlt_Key.Checked = true;
                        }
                        break;
                    case 21://Relaxed(Sec1); Sat(Sec2)
                        {
                            rb_NonOppSecDft_Relaxed.Checked = true;
                            rb_NonOppSecAlt_Finger.Checked = true;
                        }
                        break;
                    case 22://Relaxed(Sec1); Spray(Sec2)
                        {
                            rb_NonOppSecDft_Relaxed.Checked = true;
                            rb_NonOppSecAlt_Mouse.Checked = true;
                        }
                        break;
                    case 23://Relaxed(Sec1); Column(Sec2)
                        {
                            rb_NonOppSecDft_Relaxed.Checked = true;
                            rb_NonOppSecAlt_Column.Checked = true;
                        }
                        break;
                    case 24://Relaxed(Sec1); Relaxed(Sec2)
                        {
                            rb_NonOppSecDft_Relaxed.Checked = true;
                            rb_NonOppSecAlt_Relaxed.Checked = true;
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("An error has occured while updating Non-Opposed Secondary grip patterns\nError: " + exc.Message, GlobalClass.sProgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // False stops bUpdateControlsBlock1 before the opposed primary and secondary grip
                // patterns are decoded.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Function to initialize the main control panel on this form with the current settings.
        /// If the handle has not been read, then the gui display will not get updated.
        /// </summary>
        private void vUpdateMainControls()
        {
            // The try covers only queuing the two delegates and the wait loop. A BeginInvoke
            // delegate runs later on the UI thread, so exceptions thrown inside it do not reach
            // the catch below.
            try
            {
                // BeginInvoke returns at once, so the wait loop below can start before these
                // controls are updated.
                BeginInvoke(new Action(() =>
                {
                    // When no handle has been read, nothing is copied. Returning here also skips
                    // resetting the connection and settings flags at the end of the delegate.
                    if (!GlobalClass.bHandRead)
                        return;

                    if (gb_RecordInfo.Visible)
                        gb_RecordInfo.Visible = false;

                    //Update receive status of all variables modified in main interface screen
                    byte[] bBlk = new byte[GlobalClass.ciDB1_LEN];
                    // The copy starts at offset 3, so the first three bytes of each stored block
                    // are skipped, and it takes exactly ciDB1_LEN bytes. Array.Copy throws if the
                    // stored block is shorter than 3 plus that length.
                    Array.Copy(GlobalClass.bBlock1, 3, bBlk, 0, GlobalClass.ciDB1_LEN);

                    // False from block 1 or block 2 ends the delegate. Later blocks, the panels
                    // that depend on the mode, and the change flags are then left untouched.
                    if (!bUpdateControlsBlock1(bBlk))
                        return;

                    byte[] bBlk2 = new byte[GlobalClass.ciDB2_LEN];
                    Array.Copy(GlobalClass.bBlock2, 3, bBlk2, 0, GlobalClass.ciDB2_LEN);

                    if (!bUpdateControlsBlock2(bBlk2))
                        return;

                    byte[] bBlk3 = new byte[GlobalClass.ciDB3_LEN];
                    Array.Copy(GlobalClass.bBlock3, 3, bBlk3, 0, GlobalClass.ciDB3_LEN);
                    // The result of block 3 is not checked, so the rest of the update runs even
                    // when block 3 stopped partway through its fields.
                    bUpdateControlsBlock3(bBlk3);

                    // In Myonik mode the strategy, mode, option and response groups are hidden,
                    // and the Myonik group and label are shown in their place.
                    if (GlobalClass.myonikmode)
                    {
                        //Hide Control Strat., Modes, Open-Close Strategy groupboxes
                        gb_ControlStrategy.Visible = false;
                        gb_Modes.Visible = false;
                        gb_OpenCloseStrat.Visible = false;

                        //Hide Control Options, Control Response groupboxes; show Change indicators groupbox
                        gb_ControlOptions.Visible = false;
                        gb_ControlResponse.Visible = false;
                        gb_ChangeInd.Visible = true;
                        // btn_ElecScreen is disabled only in this branch and enabled again in the
                        // other one.
                        btn_ElecScreen.Enabled = false;

                        //Reveal Myonik groupbox and label
                        gb_Myonik.Visible = true;
                        lbl_Myonik.Visible = true;
                    }
                    else
                    {
                        //Re-enable Control Strat., Modes, Open-Close Strategy groupboxes
                        gb_ControlStrategy.Visible = true;
                        // The non-Myonik branch makes the same groups visible again, hides the
                        // Myonik controls and is the only path that calls vShowTransducer.
                        gb_Modes.Visible = true;
                        gb_OpenCloseStrat.Visible = true;

                        //Re-enable Control Response groupboxes
                        gb_ControlResponse.Visible = true;
                        gb_ChangeInd.Visible = true;
                        btn_ElecScreen.Enabled = true;
                        //Hide Myonik groupbox and label
                        lbl_Myonik.Visible = false;
                        gb_Myonik.Visible = false;

                        // Called last in this branch, after all three blocks have set the globals.
                        vShowTransducer();
                    }

                    //Hide "settings changed" indicator
                    lbl_Changes.Visible = false;
                    // The change label and the send button are hidden, and both global flags are
                    // cleared below. The form then shows no pending edits against the values just
                    // loaded.
                    btn_SendhandActive.Visible = false;

                    //Update global connection status
                    GlobalClass.connectionclosed = false;

                    //Update global settings status
                    GlobalClass.settingschanged = false;
                }));

                /*Wait while the progress form checks the check sum twice. If the form hasn't
                closed by then, something is not right.*/
                int counter = 0;
                // Polls every 100 ms while the progress form reports itself open. counter runs
                // from 1 to 51, so the wait ends after at most 51 sleeps, about 5.1 seconds,
                // whether or not the form has closed. The sleeps block whichever thread invoked
                // this method.
                while (GlobalClass.bProgressFormOpen && counter <= 50)
                {
                    counter++;
                    Thread.Sleep(100);
                }

                // Queued after the wait, so the default-settings message appears after the
                // progress form closes or the wait runs out. It is shown only in Myonik mode when
                // defaultsettings is false.
                BeginInvoke(new Action(() =>
                {
                    if ((GlobalClass.defaultsettings == false) && GlobalClass.myonikmode)
                    {
                        // The text comes from the form's LocRM resource manager under the
                        // COM_Defaultmsg key.
                        MessageBox.Show(LocRM.GetString("COM_Defaultmsg"), GlobalClass.sProgTitle, MessageBoxButtons.OK);
                    }
                }));

            }
            catch
            {
                // After this message the method still removes itself from
                // Coms.UpdateBBMainGUIEvent. This handler therefore does not run again for later
                // events unless it is subscribed again.
                MessageBox.Show(string.Format("Unable to update {0} GUI", GlobalClass.sProgTitle), GlobalClass.sErrMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //Unsubscribe
            Coms.UpdateBBMainGUIEvent -= vUpdateMainControls;
        }

        /// <summary>
        /// Decodes block 1 in byte order: 0 control strategy, 1 control options, 2-5 grip patterns,
        /// 6 grip current, 7-8 opening and closing speed, 9 feedback mechanism, 10-13 electrode
        /// thresholds, 14 speaker, 15 vibration. It returns false at the first step that fails, so
        /// every field after that step keeps its previous value.
        /// </summary>
        private bool bUpdateControlsBlock1(byte[] bBlockData)
        {
            // Set to current stored values
            // Set control strategy combobox
            try
            {
                vUpdateControlStrategy_GUI(bBlockData[0]);
                // For Mode_0 to Mode_3 the raw byte itself becomes the cb_Modes index, so those
                // constants must be valid indices of the list. Mode_4 and Mode_5 map back to
                // indices 0 and 1. Any other value leaves the current selection. An index outside
                // the list throws and becomes a false return.
                switch (bBlockData[0])
                {
                    case Mode_0:
                    case Mode_1:
                    case Mode_2:
                    case Mode_3:
                        cb_Modes.SelectedIndex = bBlockData[0];
                        break;
                    case Mode_4:
                        cb_Modes.SelectedIndex = 0;
                        break;
                    case Mode_5:
                        cb_Modes.SelectedIndex = 1;
                        break;
                }
                // Refreshed inside the try so that a repaint error is also reported as false.
                cb_Modes.Refresh();
            }
            catch
            { return false; }

            // Set control mode options
            vUpdateControlOptions_GUI(bBlockData[0], bBlockData[1]);

            // Set primary non-opposed grip pattern
            if (!bUpdateNonOppPriRadioButtons(bBlockData[2]))
            {
                // Grip patterns are decoded in this order: non-opposed primary, non-opposed
                // secondary, opposed primary, opposed secondary. A failure in any one returns
                // before the later ones.
                return false;
            }

            // Set secondary non-opposed grip pattern
            if (!bUpdateNonOppSecRadioButtons(bBlockData[3]))
            {
                return false;
            }

            // Set primary opposed grip pattern
            if (!bUpdateOppPriRadioButtons(bBlockData[4]))
            {
                return false;
            }

            // Set secondary opposed grip pattern
            if (!bUpdateOppSecRadioButtons(bBlockData[5]))
            {
                return false;
            }

            // Set hand grip current
            try
            { GlobalClass.GlobalGripCurrent = bBlockData[6]; }
            catch { return false; }

            // Set speed opening
            try
            {
                // The raw byte is stored in the form's speedOpen field and then, after the range
                // check, in the global. A value outside cOpenSpeed_MIN to cOpenSpeed_MAX is
                // replaced by cOpenSpeed_DFT, so the field and the global always end up equal.
                speedOpen = bBlockData[7];
                if (speedOpen > cOpenSpeed_MAX)
                    speedOpen = cOpenSpeed_DFT;
                else if (speedOpen < cOpenSpeed_MIN)
                    speedOpen = cOpenSpeed_DFT;
                GlobalClass.GlobalOpenSpeed = speedOpen;
            }
            catch { return false; }

            // Set speed closing
            try
            {
                // The closing speed follows the same rule with its own limits and default, kept in
                // speedClose and in the global.
                speedClose = bBlockData[8];
                if (speedClose > cCloseSpeed_MAX)
                    speedClose = cCloseSpeed_DFT;
                else if (speedClose < cCloseSpeed_MIN)
                    speedClose = cCloseSpeed_DFT;
                GlobalClass.GlobalCloseSpeed = speedClose;
            }
            catch { return false; }

            //Feedback mech.
            try
            {
                int iFeedbackMech = bBlockData[9];
                if ((iFeedbackMech < 0) || (iFeedbackMech > 2))
                    iFeedbackMech = 0;
            }
            catch { return false; }

            //Set Threshold, On 1
            try
            {
                // With a linear transducer the raw value is doubled before the range check, so the
                // limits apply to the doubled value. A raw 90 becomes 180 and is kept only if 180
                // does not exceed cElecEaON_MAX; otherwise cElecEaON_DFT replaces it.
                GlobalClass.GlobalThreshOn1 = bBlockData[10];
                if (GlobalClass.Transducer == GlobalClass.TD_LINEAR)//The linear transducer's range is 0-127; multiply by 2 so the in-use range becomes 0-255
                    GlobalClass.GlobalThreshOn1 *= 2;

                if (GlobalClass.GlobalThreshOn1 > cElecEaON_MAX)
                    GlobalClass.GlobalThreshOn1 = cElecEaON_DFT;
                else if (GlobalClass.GlobalThreshOn1 < 0)
                    GlobalClass.GlobalThreshOn1 = cElecEaON_DFT;
            }
            catch { return false; }

            //Set Threshold, Max 1
            try
            {
                // Doubled first and then range-checked, in the same order as On 1 but against the
                // Max 1 limits.
                GlobalClass.GlobalThreshMax1 = bBlockData[11];
                if (GlobalClass.Transducer == GlobalClass.TD_LINEAR)//The linear transducer's range is 0-127; multiply by 2 so the in-use range becomes 0-255
                    GlobalClass.GlobalThreshMax1 *= 2;

                if (GlobalClass.GlobalThreshMax1 > cElecEaMAX_MAX)
                    GlobalClass.GlobalThreshMax1 = cElecEaMAX_DFT;
                else if (GlobalClass.GlobalThreshMax1 < 0)
                    GlobalClass.GlobalThreshMax1 = cElecEaMAX_DFT;
            }
            catch { return false; }

            //Set Threshold, On 2
            try
            {
                // Same doubling rule, with a fallback of 60 (cElecEbON_DFT).
                GlobalClass.GlobalThreshOn2 = bBlockData[12];
                if (GlobalClass.Transducer == GlobalClass.TD_LINEAR)//The linear transducer's range is 0-127; multiply by 2 so the in-use range becomes 0-255
                    GlobalClass.GlobalThreshOn2 *= 2;

                if (GlobalClass.GlobalThreshOn2 > cElecEbON_MAX)
                    GlobalClass.GlobalThreshOn2 = cElecEbON_DFT;
                else if (GlobalClass.GlobalThreshOn2 < cElecEbON_MIN)
                    GlobalClass.GlobalThreshOn2 = cElecEbON_DFT;
            }
            catch { return false; }

            //Set Threshold, Max 2
            try
            {
                // Same doubling rule, with a fallback of 179 (cElecEbMAX_DFT), as on channel 1.
                GlobalClass.GlobalThreshMax2 = bBlockData[13];
                if (GlobalClass.Transducer == GlobalClass.TD_LINEAR)//The linear transducer's range is 0-127; multiply by 2 so the in-use range becomes 0-255
                    GlobalClass.GlobalThreshMax2 *= 2;

                if (GlobalClass.GlobalThreshMax2 > cElecEbMAX_MAX)
                    GlobalClass.GlobalThreshMax2 = cElecEbMAX_DFT;
                else if (GlobalClass.GlobalThreshMax2 < cElecEbMAX_MIN)
                    GlobalClass.GlobalThreshMax2 = cElecEbMAX_DFT;
            }
            catch { return false; }

            //Set Hand Speaker Enabled
            try
            {
                // Any nonzero byte checks the speaker box; only 0 leaves it unchecked.
                if (bBlockData[14] > 0)
                    cb_Beep.Checked = true;
                else
                    cb_Beep.Checked = false;

                cb_Beep.Refresh();
            }
            catch
            {
                return false;
            }

            //Set Hand Vibration Motor Enabled
            try
            {
                // Uses the same rule as the speaker: any nonzero value enables vibration.
                if (bBlockData[15] > 0)
                    cb_Vibrate.Checked = true;
                else
                    cb_Vibrate.Checked = false;

                cb_Vibrate.Refresh();
            }
            catch
            {
                return false;
            }
            return true;
        }

        private bool bUpdateControlsBlock2(byte[] bBlockData)
        {
            // Set to current stored values
            try
            {
                GlobalClass.GlobalMode15SwBackTime = bBlockData[0];// give a valid number, as old .cfg's are padded with 0's
                if (GlobalClass.GlobalMode15SwBackTime > cMode12345SwBackTime_MAX)
                    GlobalClass.GlobalMode15SwBackTime = cMode12345SwBackTime_DFT;
                else if (GlobalClass.GlobalMode15SwBackTime < 0)
                    GlobalClass.GlobalMode15SwBackTime = cMode12345SwBackTime_DFT;

                // Bytes 1 and 2 form a 16-bit value, high byte first. For example, 0x01 and 0xF4
                // give 256 + 244 = 500, which is kept only inside ccMode1234SwTimeLimit_MIN to MAX
                // and otherwise replaced by the default.
                GlobalClass.GlobalMode14SwTimeLim = (bBlockData[1]) << 8;
                GlobalClass.GlobalMode14SwTimeLim += bBlockData[2];
                if (GlobalClass.GlobalMode14SwTimeLim > ccMode1234SwTimeLimit_MAX)//out of range - use default
                    GlobalClass.GlobalMode14SwTimeLim = ccMode1234SwTimeLimit_DFT;
                else if (GlobalClass.GlobalMode14SwTimeLim < ccMode1234SwTimeLimit_MIN)//out of range - use default
                    GlobalClass.GlobalMode14SwTimeLim = ccMode1234SwTimeLimit_DFT;

                /*BYTE 0x510: Default: Disabled (0)
                   If the handle supports the Myonik myosignal algorithm, then @510 is
                   interpreted as a bitmask:
                    xxxx xxx? ; if the LSB is 1, then the Auto-grip mode is Enabled,
                               otherwise, if 0, then the Auto-grip mode is Disabled.*/
                GlobalClass.GlobalAutoGrip = bBlockData[3];
                // Only 0 and 1 are kept. Any other value becomes 0, including values with the
                // lowest bit set such as 3, so the whole byte is compared rather than masked.
                if ((GlobalClass.GlobalAutoGrip < 0) || (GlobalClass.GlobalAutoGrip > 1))
                    GlobalClass.GlobalAutoGrip = 0;
            }
            catch { return false; }

            //BYTE 0x511: Sig Select, Default: 0
            //   sets signal preprocessing for Patterns 4/5.
            //   0: Maximum difference between 2 electrodes  
            //   1: Average difference between 4 electrodes
            //   2: 2 channels channel 1: 0-1; channel 2: 2-3.
            GlobalClass.GlobalMode45SigSel = bBlockData[4];

            //BYTE 0x512: first signal threshold. Default = 100
            GlobalClass.GlobalMode45FirstSigThresh = bBlockData[5];

            //BYTE 0x513:
            //    Signal Settings, Default 15
            //        Bit 0 (1): invert signal polarity (defaults to non-inverted)
            //        Bit 1 (2): deferred reset mode (defaults to normal mode)
            //        Bit 2 (4): External switch and battery control enable
            if ((bBlockData[6] & 0b00000001) > 0)
                GlobalClass.GlobalMode0InvertSignal = true;
            else
                GlobalClass.GlobalMode0InvertSignal = false;
            // Bits 1 and 2 are tested like bit 0, each into its own flag. For example, 5 (binary
            // 101) sets invert and external control and clears deferred reset. Bits above bit 2
            // are ignored.
            if ((bBlockData[6] & 0b00000010) > 0)
                GlobalClass.bDeferredReset = true;
            else
                GlobalClass.bDeferredReset = false;
            if ((bBlockData[6] & 0b00000100) > 0)
                GlobalClass.bExternalControl = true;
            else
                GlobalClass.bExternalControl = false;
            // Only the first four bytes are inside the try, so false means reading them failed.
            // Bytes 4 and 5 are stored with no range check.
            return true;
        }

        /// <summary>
        /// Decodes block 3. Each one-byte field, and each two-byte field read high byte first, is
        /// checked against its MIN and MAX and replaced by its default when outside them. One try
        /// covers all fields, so an exception stops at that field, skips the refresh and returns
        /// false, a result vUpdateMainControls does not check.
        /// </summary>
        private bool bUpdateControlsBlock3(byte[] bBlockData)
        {
            // Set Dwell Time Open
            try
            {
                GlobalClass.GlobalMode1OpenDwellTime = bBlockData[0];
                if (GlobalClass.GlobalMode1OpenDwellTime > cMode1LODwellTime_MAX)//out of range - use default
                    GlobalClass.GlobalMode1OpenDwellTime = cMode1LODwellTime_DFT;
                else if (GlobalClass.GlobalMode1OpenDwellTime < cMode1LODwellTime_MIN)//out of range - use default
                    GlobalClass.GlobalMode1OpenDwellTime = cMode1LODwellTime_DFT;

                // Bytes 1 and 2 form the close dwell time, high byte first. For example, 0x03 and
                // 0xE8 give 768 + 232 = 1000 before the range check.
                GlobalClass.GlobalMode1CloseDwellTime = (bBlockData[1]) << 8;
                GlobalClass.GlobalMode1CloseDwellTime += bBlockData[2];
                if (GlobalClass.GlobalMode1CloseDwellTime > cMode1HIDwellTime_MAX)//out of range - use default
                    GlobalClass.GlobalMode1CloseDwellTime = cMode1HIDwellTime_DFT;
                else if (GlobalClass.GlobalMode1CloseDwellTime < cMode1HIDwellTime_MIN)//out of range - use default
                    GlobalClass.GlobalMode1CloseDwellTime = cMode1HIDwellTime_DFT;

                // Byte 3 is range-checked against its own limits like the open dwell time.
                GlobalClass.GlobalMode2DwellThresh = bBlockData[3];
                if (GlobalClass.GlobalMode2DwellThresh > cMode2MinDwellThresh_MAX)//out of range - use default
                    GlobalClass.GlobalMode2DwellThresh = cMode2MinDwellThresh_DFT;
                else if (GlobalClass.GlobalMode2DwellThresh < cMode2MinDwellThresh_MIN)//out of range - use default
                    GlobalClass.GlobalMode2DwellThresh = cMode2MinDwellThresh_DFT;

                GlobalClass.GlobalMode2DwellTime = bBlockData[4];
                if (GlobalClass.GlobalMode2DwellTime > cMode2MaxDwellTime_MAX)//out of range - use default
                    GlobalClass.GlobalMode2DwellTime = cMode2MaxDwellTime_DFT;
                else if (GlobalClass.GlobalMode2DwellTime < cMode2MaxDwellTime_MIN)//out of range - use default
                    GlobalClass.GlobalMode2DwellTime = cMode2MaxDwellTime_DFT;

                // Bytes 5 and 6 combine in the same high-byte-first order into the
                // direction-change time.
                GlobalClass.GlobalMode3DirChangeTime = (bBlockData[5]) << 8;
                GlobalClass.GlobalMode3DirChangeTime += bBlockData[6];
                if (GlobalClass.GlobalMode3DirChangeTime > cMode3DirChange_MAX)//out of range - use default
                    GlobalClass.GlobalMode3DirChangeTime = cMode3DirChange_DFT;
                else if (GlobalClass.GlobalMode3DirChangeTime < cMode3DirChange_MIN)//out of range - use default
                    GlobalClass.GlobalMode3DirChangeTime = cMode3DirChange_DFT;

                // Bytes 7 and 8 are separate thresholds for each channel, each checked against its
                // own limits and default.
                GlobalClass.GlobalCoconThreshold1 = bBlockData[7];
                if (GlobalClass.GlobalCoconThreshold1 > cMode5EaCoCon_MAX)//out of range - use default
                    GlobalClass.GlobalCoconThreshold1 = cMode5EaCoCon_DFT;
                else if (GlobalClass.GlobalCoconThreshold1 < cMode5EaCoCon_MIN)//out of range - use default
                    GlobalClass.GlobalCoconThreshold1 = cMode5EaCoCon_DFT;

                GlobalClass.GlobalCoconThreshold2 = bBlockData[8];
                if (GlobalClass.GlobalCoconThreshold2 > cMode5EbCoCon_MAX)//out of range - use default
                    GlobalClass.GlobalCoconThreshold2 = cMode5EbCoCon_DFT;
                else if (GlobalClass.GlobalCoconThreshold2 < cMode5EbCoCon_MIN)//out of range - use default
                    GlobalClass.GlobalCoconThreshold2 = cMode5EbCoCon_DFT;

                // Bytes 9 and 10 are combined in one expression with the same order, high byte
                // first: 0x00 and 0xC8 give 200.
                GlobalClass.GlobalCoconSpace = (bBlockData[9] << 8) + bBlockData[10];
                if (GlobalClass.GlobalCoconSpace > cMode5CoConTimeLim_MAX)//out of range - use default
                    GlobalClass.GlobalCoconSpace = cMode5CoConTimeLim_DFT;
                else if (GlobalClass.GlobalCoconSpace < cMode5CoConTimeLim_MIN)//out of range - use default
                    GlobalClass.GlobalCoconSpace = cMode5CoConTimeLim_DFT;
            }
            catch { return false; }
            // Repaints the whole form once every block 3 value is in place. It is skipped when an
            // exception ends the try.
            this.Refresh();
            return true;
        }
    }
}
