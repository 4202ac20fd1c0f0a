using System.Windows.Forms;
using TalmeVel.Properties;

namespace TalmeVel
{
    /// <summary>
    /// Shows a long message (errors, export results) read-only in a scrollable text box so it can
    /// be selected and copied; OK closes it.
    /// </summary>
    public partial class CopyableMessageBox : Form
    {
        public CopyableMessageBox(string message)
        {
            InitializeComponent();
            Icon = Resources.logo;
            edMessage.Text = message;
            // Nothing is selected at first, so a stray key press cannot be mistaken for a copy.
            edMessage.Select(0, 0);
        }
    }//eoc
}//eons
