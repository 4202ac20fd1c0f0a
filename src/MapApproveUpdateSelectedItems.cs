using System.Windows.Forms;
using TalmeVel.Properties;

namespace TalmeVel
{
    /// <summary>
    /// Asks before Map updates the selected records; for parts it also offers to update prices
    /// and cost only.
    /// </summary>
    public partial class MapApproveUpdateSelectedItems : Form
    {
        public MapApproveUpdateSelectedItems()
        {
            InitializeComponent();
            Icon = Resources.logo;
        }

        public string UpdateMessage
        {
            set { lblUpdateMessage.Text = value; }
        }

        public bool ShowUpdatePriceCostOnlyCheckBox
        {
            set { ckPriceOnly.Visible = value; }
        }

        /// <summary>
        /// False unless the check box was shown and ticked
        /// </summary>
        public bool PriceOnly
        {
            get { return ckPriceOnly.Checked; }
        }
    }//eoc
}//eons
