using System;
using System.Data;
using System.Windows.Forms;
using TalmeVel.Properties;

namespace TalmeVel
{
    /// <summary>
    /// Picks the one GarroNex object that the selected QuickBooks record is linked to.
    /// </summary>
    public partial class MapSelectGarroNexItem : Form
    {
        public MapSelectGarroNexItem()
        {
            InitializeComponent();
            Icon = Resources.logo;
        }

        /// <summary>
        /// Rows shaped like Map's _aya: name, id (long), linked (QuickBooks name or null)
        /// </summary>
        public DataTable Items
        {
            set { gridItems.DataSource = value; }
        }

        public long SelectedItemId { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (gridItems.SelectedRows.Count == 0)
                return;
            SelectedItemId = (long)((DataRowView)gridItems.SelectedRows[0].DataBoundItem)["id"];
            DialogResult = DialogResult.OK;
            Close();
        }
    }//eoc
}//eons
