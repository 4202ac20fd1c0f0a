using System.Windows.Forms;
using TalmeVel.Properties;

namespace TalmeVel
{
    /// <summary>
    /// Shows the QuickBooks record and the GarroNex objects about to be linked to it, for review
    /// before the link is made; OK goes ahead, Cancel stops.
    /// </summary>
    public partial class LinkAyaObjectToQBConfirm : Form
    {
        public LinkAyaObjectToQBConfirm()
        {
            InitializeComponent();
            Icon = Resources.logo;
        }

        /// <summary>
        /// Name of the chosen QuickBooks record; empty when the user chose to remove the link
        /// </summary>
        public string QBItem
        {
            set { edQBItem.Text = string.IsNullOrEmpty(value) ? "(none - remove the link)" : value; }
        }

        /// <summary>
        /// The selected GarroNex object names, one a line
        /// </summary>
        public string AyaItems
        {
            set { edAyaItems.Text = value; }
        }
    }//eoc
}//eons
