using System.Drawing;
using System.Windows.Forms;

namespace synoRix
{
    /// <summary>
    /// A modal question with three buttons: the first answers Yes, the second No, the third
    /// Cancel. The close box and ESC answer Cancel.
    /// </summary>
    public class CustomMessageBox : Form
    {
        public CustomMessageBox(string message, string yesText, string noText, string cancelText)
        {
            Text = GlobalClass.sProgTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 130);
            Label lbl_Message = new Label { Text = message, Bounds = new Rectangle(12, 12, 396, 64) };
            Button btn_Yes = new Button { Text = yesText, DialogResult = DialogResult.Yes, Bounds = new Rectangle(12, 88, 124, 30) };
            Button btn_No = new Button { Text = noText, DialogResult = DialogResult.No, Bounds = new Rectangle(148, 88, 124, 30) };
            Button btn_Cancel = new Button { Text = cancelText, DialogResult = DialogResult.Cancel, Bounds = new Rectangle(284, 88, 124, 30) };
            Controls.AddRange(new Control[] { lbl_Message, btn_Yes, btn_No, btn_Cancel });
            CancelButton = btn_Cancel;
        }
    }
}
