/*
 * Shows the application's product name and version in a fixed dialog that closes on OK or Enter.
 */
using System.Windows.Forms;

namespace AnalogClock
{
    /// <summary>
    /// Version information of this program
    /// </summary>
    public partial class VersionForm : Form
    {
        public VersionForm()
        {
            // The labels must exist before their text is set.
            InitializeComponent();
            m_ProductNameLabel.Text = Application.ProductName;
            m_VersionLabel.Text = "Version " + Application.ProductVersion;
        }
    }
}
