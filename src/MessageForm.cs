/*
 * Shows a modal message with a bold heading and a single OK button. The constructor is private, so
 * callers go through the static Show, which builds the form, shows it and disposes it. Enter and
 * ESC both press OK, because the one button is both the accept and the cancel button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace synoRix
{
    /// <summary>
    /// A modal message with a heading above its text.
    /// </summary>
    public class MessageForm : Form
    {
        MessageForm(string windowTitle, string heading, string text)
        {
            Text = windowTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 170);
            Label lbl_Heading = new Label { Text = heading, Bounds = new Rectangle(12, 12, 376, 22) };
            // The bold font is derived from the label's current font, so its family and size are
            // kept.
            lbl_Heading.Font = new Font(lbl_Heading.Font, FontStyle.Bold);
            Label lbl_Text = new Label { Text = text, Bounds = new Rectangle(12, 40, 376, 84) };
            Button btn_OK = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(160, 130, 80, 28) };
            Controls.AddRange(new Control[] { lbl_Heading, lbl_Text, btn_OK });
            AcceptButton = CancelButton = btn_OK;
        }

        public static DialogResult Show(string windowTitle, string heading, string text)
        {
            // ShowDialog does not dispose a form when it closes, so the using block does it.
            using (MessageForm form = new MessageForm(windowTitle, heading, text))
                return form.ShowDialog();
        }
    }
}
