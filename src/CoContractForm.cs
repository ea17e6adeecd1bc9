using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace synoRix
{
    /// <summary>
    /// Hosts the WPF co-contraction screen. Every WPF type stays inside the constructor, so the
    /// rest of the program loads where WPF is missing.
    /// </summary>
    public class CoContractForm : Form
    {
        public CoContractForm()
        {
            ResourceManager LocRM = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);
            Text = LocRM.GetString("COMMON_CoconElecTitle");
            ClientSize = new Size(620, 670);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = CoContractionWPF.Instance });
            FormClosing += (s, e) => e.Cancel = !CoContractionWPF.Instance.Window_Closing();
        }
    }
}
