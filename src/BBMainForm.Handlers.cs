/*
 * Handles the main window's clicks and selection changes: it opens the communications, diagnostics
 * and other dialogs, starts reads from and writes to the hand through Coms, and loads a stored
 * record into the controls. Read and send do nothing while GlobalClass.bProgressFormOpen is set,
 * which ProgressForm keeps true while it is open. Handlers that change a setting end by calling
 * SettingsChanged. The grip and option helpers decode bytes from the hand into radio buttons and
 * the mode list.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace synoRix
{
    public partial class BBMainForm : Form
    {
        private void btn_Coms_Click(object sender, EventArgs e)
        {
            // Keeps one communications window: if a form with that name is open it is brought to
            // the front; otherwise a new one is made and shown modeless.
            if (Application.OpenForms["ComWin"] == null)
            {
                frm_ComWin = new ComWin();
                frm_ComWin.Show();
            }
            else
                Application.OpenForms["ComWin"].Activate();
        }

        private void btn_ReadHand_Click(object sender, EventArgs e)
        {
            // A transfer is running while ProgressForm is open, so a click here is ignored.
            if (GlobalClass.bProgressFormOpen)
                return;
            // The buttons stay disabled until Coms raises EnableGUIButtonsEvent, which calls
            // vEnableAllButtons.
            vDisableAllButtons();
            // Removed first, so a read that failed earlier leaves no second subscription.
            Coms.EnableGUIButtonsEvent -= vEnableAllButtons;
            Coms.EnableGUIButtonsEvent += vEnableAllButtons;
            // The same remove-then-add keeps GuiUpdateWrapper subscribed exactly once, however
            // many reads came before.
            Coms.UpdateBBMainGUIEvent -= GuiUpdateWrapper;
            Coms.UpdateBBMainGUIEvent += GuiUpdateWrapper;
            // Set before vReadHandData is called, so it already holds for anything that runs
            // during the read.
            readinghand = true;
            Coms.Instance.vReadHandData();
        }

        private void btn_SendHand_Click(object sender, EventArgs e)
        {
            if (GlobalClass.bProgressFormOpen)
                return;
            // Clears the flag that ProgressForm's Cancel button sets, so a cancel from an earlier
            // transfer does not carry over into this one.
            GlobalClass.CancelTxRxCmd = false;
            // The data is collected before the buttons are disabled, so when bCollectTxData
            // returns false nothing is sent and the buttons stay usable.
            if (!bCollectTxData())
                return;
            vDisableAllButtons();
            Coms.EnableGUIButtonsEvent += vEnableAllButtons;
            Coms.Instance.vSendHandData();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // bCollectTxData fills bDataBlock1-3, which the record stores.
            bCollectTxData();
            new PatientDatabase(PD_SAVE).ShowDialog(this);
        }

        private void btn_History_Click(object sender, EventArgs e)
        {
            // Cleared before the dialog, so only a true set during the dialog lets the record
            // below be loaded.
            GlobalClass.UpdateGUI = false;
            new PatientDatabase(PD_LOAD).ShowDialog(this);
            // iRecordNum counts from 1, and zero or less means no record was chosen.
            if (!GlobalClass.UpdateGUI || RecordDatabase.iRecordNum <= 0)
                return;

            // vLoad copies each record's payload, without the packet header, into bBlock1-3.
            bUpdateControlsBlock1(GlobalClass.bBlock1);
            bUpdateControlsBlock2(GlobalClass.bBlock2);
            bUpdateControlsBlock3(GlobalClass.bBlock3);

            // Record numbers count from 1, so record 3 is cPatientRec[2].
            RecordDatabase.PatientRecords rec = RecordDatabase.cPatientRec[RecordDatabase.iRecordNum - 1];
            lbl_RecNameData.Text = rec.Name;
            lbl_RecDescrData.Text = rec.Description;
            lbl_RecDateData.Text = rec.Date;
            // Param1 holds the serial number as ASCII bytes. A null Param1 shows an empty label,
            // and Trim removes any leading or trailing whitespace.
            lbl_RecSerialData.Text = rec.Param1 == null ? "" : Encoding.ASCII.GetString(rec.Param1).Trim();
            // Shows the position as, for example, "3 / 10".
            lbl_RecIdData.Text = RecordDatabase.iRecordNum + " / " + RecordDatabase.iMaxRecordNum;
            gb_RecordInfo.Visible = true;
            SettingsChanged();
        }

        private void btn_RestoreDfts_Click(object sender, EventArgs e)
        {
            // The defaults are read first and then applied, and the transducer display is
            // refreshed only after that, so it shows the default input.
            ReadDefaultParameters();
            vSetDefault();
            vShowTransducer();
            SettingsChanged();
        }

        private void btn_ElecScreen_Click(object sender, EventArgs e)
        {
            new ElectrodeForm().ShowDialog(this);
        }

        private void btn_CoconScreen_Click(object sender, EventArgs e)
        {
            // The form is made on the first click and reused after that, so its content and state
            // carry over between showings.
            if (!frm_Cocontraction_flag)
            {
                frm_Cocontraction = new CoContractForm();
                frm_Cocontraction_flag = true;
            }
            frm_Cocontraction.ShowDialog(this);
        }

        private void btn_DevInfo_Click(object sender, EventArgs e)
        {
            new BuildStd().ShowDialog(this);
            // Only an edited serial number counts as a change; merely viewing the device info does
            // not.
            if (GlobalClass.GlobalSerialNoAltered)
                SettingsChanged();
        }

        private void lbl_ComStatus_Click(object sender, EventArgs e)
        {
            // The same single-window pattern as the communications button, for the diagnostics
            // window.
            if (Application.OpenForms["Diag"] == null)
                new Diag().Show();
            else
                Application.OpenForms["Diag"].Activate();
        }

        private void btn_Advanced_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing back, so SettingsChanged is called only after OK.
            if (new AdvancedOptionsForm().ShowDialog(this) == DialogResult.OK)
                SettingsChanged();
        }

        /// <summary>
        /// Switches the input between the linear or FSR transducer and the electrodes.
        /// </summary>
        private void btn_ChangeElectrodes_Click(object sender, EventArgs e)
        {
            // The radio handlers are called directly, with this button as the sender. From
            // electrodes the input always goes to linear, never to FSR.
            if (GlobalClass.Transducer == GlobalClass.TD_ELECTRODES)
                rb_Linear_CheckedChanged(sender, e);
            else
                rb_Electrodes_CheckedChanged(sender, e);
            SettingsChanged();
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // CheckedChanged fires on the button being unchecked as well as on the one being
            // checked. Returning for the unchecked one makes a switch call SettingsChanged once,
            // not twice. Senders that are not radio buttons always go on.
            if (rb != null && !rb.Checked)
                return;
            SettingsChanged();
        }

        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For dual site, index 1 selects Mode_5 and any other index selects Mode_4. For single
            // site, index 0 gets mode 0 defaults and index n gets mode n defaults. The
            // co-contraction button is enabled only for Mode_5, as in vUpdateControlStrategy_GUI.
            if (rb_DualSite.Checked)
                vSetMode45Defaults(cb_Modes.SelectedIndex == 1 ? Mode_5 : Mode_4);
            else
            {
                btn_CoconScreen.Enabled = false;
                if (cb_Modes.SelectedIndex == 0)
                    vSetMode0Defaults();
                else
                    vSetMode123Defaults(cb_Modes.SelectedIndex);
            }
            SettingsChanged();
        }

        /// <summary>
        /// The positions must match the order of the combo box items, the imlst_Flags images and
        /// Languages.Instance.CountryStrings, since all four are indexed by the same SelectedIndex.
        /// </summary>
        private static readonly string[] sCultures = { "en-US", "fr-FR", "de-DE", "es-ES", "pt-PT", "it-IT", "tr-TR", "ru-RU", "nl-NL", "sv-SE" };

        private void cb_LanguageBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which would be out of range for
            // sCultures.
            if (cb_LanguageBox.SelectedIndex < 0)
                return;
            Languages.Instance.SetLanguage(sCultures[cb_LanguageBox.SelectedIndex]);
            vUpdateGUILanguages();
            // Raised after the main window has been relabelled. The null check skips it when
            // nothing is subscribed.
            ChangeLanguageEvent?.Invoke();
        }

        private void cb_LanguageBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when the edit area is drawn with nothing selected, so only the
            // background and the focus rectangle are drawn then.
            if (e.Index >= 0)
            {
                Image flag = imlst_Flags.Images[e.Index];
                // The flag is centred vertically: a 20-pixel row with a 16-pixel flag puts it 2
                // pixels below the top. The text starts 6 pixels to the right of the flag.
                e.Graphics.DrawImage(flag, e.Bounds.Left + 2, e.Bounds.Top + (e.Bounds.Height - flag.Height) / 2);
                TextRenderer.DrawText(e.Graphics, Languages.Instance.CountryStrings[e.Index], e.Font,
                    new Point(e.Bounds.Left + flag.Width + 6, e.Bounds.Top + 2), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Primary opposed grips: default * 5 + alternate, in the order Tripod, Power, Trigger,
        /// PrecOpen, PrecClose. Values above 24 fall back to cOppPri_DFT.
        /// </summary>
        private bool bUpdateOppPriRadioButtons(byte opp_pri)
        {
            return bUpdateGripPair(opp_pri, cOppPri_DFT, "Opposed Primary",
                new[] { rb_OppPriDft_Tripod, rb_OppPriDft_Power, rb_OppPriDft_Trigger, rb_OppPriDft_PrecOpen, rb_OppPriDft_PrecClose },
                new[] { rb_OppPriAlt_Tripod, rb_OppPriAlt_Power, rb_OppPriAlt_Trigger, rb_OppPriAlt_PrecOpen, rb_OppPriAlt_PrecClose });
        }

        /// <summary>
        /// Primary non-opposed grips: default * 5 + alternate, in the order Key, Finger, Mouse,
        /// Column, Relaxed. Values above 24 fall back to cNonOppPri_DFT.
        /// </summary>
        private bool bUpdateNonOppPriRadioButtons(byte non_opp_pri)
        {
            return bUpdateGripPair(non_opp_pri, cNonOppPri_DFT, "Non-Opposed Primary",
                new[] { rb_NonOppPriDft_Key, rb_NonOppPriDft_Finger, rb_NonOppPriDft_Mouse, rb_NonOppPriDft_Column, rb_NonOppPriDft_Relaxed },
                new[] { rb_NonOppPriAlt_Key, rb_NonOppPriAlt_Finger, rb_NonOppPriAlt_Mouse, rb_NonOppPriAlt_Column, rb_NonOppPriAlt_Relaxed });
        }

        /// <summary>
        /// The byte packs two grips in base 5: the default grip is value / 5 and the alternate is
        /// value % 5. For example, 17 checks dft[3] and alt[2], and 24 is the highest pair. Any
        /// exception, such as an index out of range, shows an error box naming the grip set and
        /// returns false, leaving the buttons as they were.
        /// </summary>
        private bool bUpdateGripPair(byte value, int fallback, string what, RadioButton[] dft, RadioButton[] alt)
        {
            try
            {
                int i = value > 24 ? fallback : value;
                dft[i / 5].Checked = true;
                alt[i % 5].Checked = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("An error has occured while updating " + what + " Data\nError: " + exc.Message, GlobalClass.sProgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the site and mode list for a mode read from the hand, before its index is set.
        /// </summary>
        private void vUpdateControlStrategy_GUI(byte mode)
        {
            // A mode above Mode_5 is replaced by cMode_DFT before any control changes.
            if (mode > Mode_5)
                mode = (byte)cMode_DFT;
            if (mode < Mode_4)
            {
                rb_SingleSite.Checked = true;
                // The combo options are filled before SelectedIndex is set, so the index refers to
                // the new list.
                vSetSingleSiteComboOptions(mode);
            }
            else
            {
                rb_DualSite.Checked = true;
                vSetDualSiteComboOptions(mode);
            }
            // Also selects the fallback mode, which the caller's index switch leaves out.
            cb_Modes.SelectedIndex = mode < Mode_4 ? mode : mode - Mode_4;
            btn_CoconScreen.Enabled = mode == Mode_5;
            vSetOpenCloseStrategy(mode);
        }

        /// <summary>
        /// Decodes the option byte that bCollectTxData builds: bit 0 electrode B first, bit 1
        /// proportional, the bits above them the input (0 electrodes, 1 linear, 2 FSR).
        /// </summary>
        private void vUpdateControlOptions_GUI(int mode, byte option)
        {
            // For example, option 0x07 gives input 1 (linear), electrode B first and proportional
            // control. An input above TD_FSR falls back to cTransType_DFT.
            int input = option >> 2;
            GlobalClass.Transducer = input > GlobalClass.TD_FSR ? cTransType_DFT : input;
            if ((option & 0x01) != 0)
                rb_Electrode_B.Checked = true;
            else
                rb_Electrode_A.Checked = true;
            if ((option & 0x02) != 0)
                rb_Proportional.Checked = true;
            else
                rb_Threshold.Checked = true;
            // Called after the electrode and proportional buttons are set, so the strategy is
            // applied with the new choices.
            vSetOpenCloseStrategy(mode);
        }
    }
}
