/*
 * Follows GlobalClass.GlobalProgressState while Coms transfers data to or from the hand. A 100 ms
 * timer shows the state number in the label and closes the form on the done and error states.
 * bProgressFormOpen is true from Load until FormClosed, and the main window's read and send
 * handlers check it to refuse a second transfer. Cancel sets CancelTxRxCmd before closing the
 * form. With no control box, the form can close only through Cancel or a final state.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace synoRix
{
    /// <summary>
    /// Shown by Coms while it reads from or writes to the hand. It follows
    /// GlobalClass.GlobalProgressState and closes itself once a done or error state is reached.
    /// </summary>
    public class ProgressForm : Form
    {
        ResourceManager LocRM = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);
        Label PROGRESS_LblStatus = new Label();
        ProgressBar pb_Progress = new ProgressBar { Style = ProgressBarStyle.Marquee };
        Button PROGRESS_BtnCancel = new Button();
        /// <summary>
        /// This is the WinForms timer, so Tick runs on the UI thread and may close the form
        /// directly.
        /// </summary>
        Timer tmr_Poll = new Timer();

        public ProgressForm()
        {
            Name = "ProgressForm";
            Text = GlobalClass.sProgTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ClientSize = new Size(320, 110);
            PROGRESS_LblStatus.SetBounds(12, 10, 296, 20);
            pb_Progress.SetBounds(12, 35, 296, 20);
            PROGRESS_BtnCancel.SetBounds(120, 70, 80, 28);
            PROGRESS_BtnCancel.Text = LocRM.GetString("PROGRESS_BtnCancel");
            // The cancel flag is set before Close, so it is already true when FormClosed clears
            // bProgressFormOpen.
            PROGRESS_BtnCancel.Click += (s, e) => { GlobalClass.CancelTxRxCmd = true; Close(); };
            Controls.AddRange(new Control[] { PROGRESS_LblStatus, pb_Progress, PROGRESS_BtnCancel });
            tmr_Poll.Interval = 100;
            tmr_Poll.Tick += (s, e) => vShowState(GlobalClass.GlobalProgressState);
            // The state is shown once at Load so the label does not wait for the first tick, and a
            // state that is already final closes the form at once.
            Load += (s, e) => { GlobalClass.bProgressFormOpen = true; vShowState(GlobalClass.GlobalProgressState); tmr_Poll.Start(); };
            // The timer is stopped first, so no later tick calls Close on the closed form.
            FormClosed += (s, e) => { tmr_Poll.Stop(); GlobalClass.bProgressFormOpen = false; };
        }

        /// <summary>
        /// Write states run 1, 20, 10-16 (16 done); read states 2, 40-49, 30-36, 90-91 (36 done);
        /// 60, 64, 70 and 72 are errors.
        /// </summary>
        void vShowState(int state)
        {
            // The label shows the raw state number after the localized status text.
            PROGRESS_LblStatus.Text = String.Format("{0}: {1}", LocRM.GetString("PROGRESS_LblStatus"), state);
            if (state == GlobalClass.PS_WRITE_BLOCKS_OK || state == GlobalClass.PS_READ_BLOCKS_OK || state == GlobalClass.PS_NO_RESPONSE || state == GlobalClass.PS_DISCONNECT || state == GlobalClass.PS_WRITE_BLOCKS_ERROR || state == GlobalClass.PS_READ_BLOCKS_ERROR)
                Close();
        }
    }
}
