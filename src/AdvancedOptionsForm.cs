/*
 * Builds a dialog from a table with one row per parameter, each row holding a caption, the current
 * GlobalClass value, a range and a setter delegate. The constructor lays out one label and one
 * NumericUpDown for each row, with each value clamped into its range before it is shown. Only the
 * OK button's click handler runs the setters, writing each control's value back through its row's
 * delegate. Cancel, ESC or the close box therefore leave GlobalClass as it was. The window height
 * and the button positions grow with the row count.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace synoRix
{
    /// <summary>
    /// Sets the hand parameters that have no control on the main window, each within its
    /// _MIN/_MAX constants of BBMainForm. OK stores them in GlobalClass.
    /// </summary>
    public class AdvancedOptionsForm : Form
    {
        /// <summary>
        /// Parallel to setters: index i of each array belongs to row i of the table, and the OK
        /// handler relies on that pairing.
        /// </summary>
        private readonly NumericUpDown[] nud_Values;
        private readonly Action<int>[] setters;

        public AdvancedOptionsForm()
        {
            ResourceManager LocRM = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);
            Text = LocRM.GetString("BBMAIN_AdvOptions");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            // Columns are caption, current value, minimum, maximum and setter. The loop casts
            // column 0 to string and column 4 to Action<int>, so a row of another shape throws
            // InvalidCastException. Adding a row is all it takes to add a parameter, because the
            // layout and form height follow the row count.
            object[,] rows =
            {
                { "Open speed", GlobalClass.GlobalOpenSpeed, BBMainForm.cOpenSpeed_MIN, BBMainForm.cOpenSpeed_MAX, (Action<int>)(v => GlobalClass.GlobalOpenSpeed = v) },
                { "Close speed", GlobalClass.GlobalCloseSpeed, BBMainForm.cCloseSpeed_MIN, BBMainForm.cCloseSpeed_MAX, (Action<int>)(v => GlobalClass.GlobalCloseSpeed = v) },
                { "Grip current", GlobalClass.GlobalGripCurrent, BBMainForm.cGripCurrent_MIN, BBMainForm.cGripCurrent_MAX, (Action<int>)(v => GlobalClass.GlobalGripCurrent = v) },
                { "Switch back time", GlobalClass.GlobalMode15SwBackTime, BBMainForm.cMode12345SwBackTime_MIN, BBMainForm.cMode12345SwBackTime_MAX, (Action<int>)(v => GlobalClass.GlobalMode15SwBackTime = v) },
                { "Switch time limit (ms)", GlobalClass.GlobalMode14SwTimeLim, BBMainForm.ccMode1234SwTimeLimit_MIN, BBMainForm.ccMode1234SwTimeLimit_MAX, (Action<int>)(v => GlobalClass.GlobalMode14SwTimeLim = v) },
                { "Mode 1 open dwell time", GlobalClass.GlobalMode1OpenDwellTime, BBMainForm.cMode1LODwellTime_MIN, BBMainForm.cMode1LODwellTime_MAX, (Action<int>)(v => GlobalClass.GlobalMode1OpenDwellTime = v) },
                { "Mode 1 close dwell time", GlobalClass.GlobalMode1CloseDwellTime, BBMainForm.cMode1HIDwellTime_MIN, BBMainForm.cMode1HIDwellTime_MAX, (Action<int>)(v => GlobalClass.GlobalMode1CloseDwellTime = v) },
                { "Mode 2 dwell threshold", GlobalClass.GlobalMode2DwellThresh, BBMainForm.cMode2MinDwellThresh_MIN, BBMainForm.cMode2MinDwellThresh_MAX, (Action<int>)(v => GlobalClass.GlobalMode2DwellThresh = v) },
                { "Mode 2 dwell time", GlobalClass.GlobalMode2DwellTime, BBMainForm.cMode2MaxDwellTime_MIN, BBMainForm.cMode2MaxDwellTime_MAX, (Action<int>)(v => GlobalClass.GlobalMode2DwellTime = v) },
                { "Mode 3 direction change time (ms)", GlobalClass.GlobalMode3DirChangeTime, BBMainForm.cMode3DirChange_MIN, BBMainForm.cMode3DirChange_MAX, (Action<int>)(v => GlobalClass.GlobalMode3DirChangeTime = v) },
            };

            int count = rows.GetLength(0);
            nud_Values = new NumericUpDown[count];
            setters = new Action<int>[count];
            for (int i = 0; i < count; i++)
            {
                // Convert.ToDecimal unboxes the range constants whatever numeric type they were
                // declared with.
                decimal min = Convert.ToDecimal(rows[i, 2]), max = Convert.ToDecimal(rows[i, 3]);
                // Rows are 28 pixels apart, and each label sits 2 pixels below its spinner so the
                // text lines up. Row 3, for example, has its label at y = 98 and its spinner at y
                // = 96.
                Controls.Add(new Label { Text = (string)rows[i, 0], Bounds = new Rectangle(12, 14 + i * 28, 220, 20) });
                nud_Values[i] = new NumericUpDown { Minimum = min, Maximum = max, Bounds = new Rectangle(240, 12 + i * 28, 80, 20) };
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
                // so the stored value is clamped first. A stored 250 with a maximum of 200 is
                // shown as 200, and OK would then write 200 back.
                nud_Values[i].Value = Math.Min(max, Math.Max(min, Convert.ToDecimal(rows[i, 1])));
                Controls.Add(nud_Values[i]);
                setters[i] = (Action<int>)rows[i, 4];
            }

            Button btn_OK = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(150, 20 + count * 28, 80, 28) };
            Button btn_Cancel = new Button { Text = LocRM.GetString("PROGRESS_BtnCancel"), DialogResult = DialogResult.Cancel, Bounds = new Rectangle(240, 20 + count * 28, 80, 28) };
            // The cast truncates the decimal. The spinners keep the default of no decimal places,
            // so their values are whole numbers.
            btn_OK.Click += (s, e) => { for (int i = 0; i < count; i++) setters[i]((int)nud_Values[i].Value); };
            Controls.AddRange(new Control[] { btn_OK, btn_Cancel });
            // Enter acts as OK and applies the values, while ESC acts as Cancel and applies
            // nothing.
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            // With the 10 rows, the height is 60 + 280 = 340, and the buttons at y = 300 and 28
            // pixels tall end 12 pixels above the bottom edge.
            ClientSize = new Size(332, 60 + count * 28);
        }
    }
}
