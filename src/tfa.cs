using System.Windows.Forms;
using TalmeVel.Properties;

namespace TalmeVel
{
    /// <summary>
    /// Asks for the two-factor PIN during util.TryLogin; OK or Cancel close it.
    /// </summary>
    public partial class tfa : Form
    {
        public tfa()
        {
            InitializeComponent();
            Icon = Resources.logo;
        }

        /// <summary>
        /// The PIN as entered, without surrounding spaces
        /// </summary>
        public string TFAPin
        {
            get { return edPin.Text.Trim(); }
        }
    }//eoc
}//eons
