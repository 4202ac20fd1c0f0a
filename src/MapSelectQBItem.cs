using System;
using System.Data;
using System.Windows.Forms;
using TalmeVel.Properties;

namespace TalmeVel
{
    /// <summary>
    /// Picks the one QuickBooks record that the selected GarroNex objects are linked to. "Remove
    /// link" answers OK with an empty id, which Map's link handler takes as removing the link.
    /// </summary>
    public partial class MapSelectQBItem : Form
    {
        public MapSelectQBItem()
        {
            InitializeComponent();
            Icon = Resources.logo;
        }

        /// <summary>
        /// Rows shaped like Map's _qb: name, id (string), linked (bool)
        /// </summary>
        public DataTable QBItems
        {
            set { gridItems.DataSource = value; }
        }

        public string SelectedQBItemName { get; private set; }
        public string SelectedQBItemId { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (gridItems.SelectedRows.Count == 0)
                return;
            DataRowView row = (DataRowView)gridItems.SelectedRows[0].DataBoundItem;
            SelectedQBItemName = row["name"].ToString();
            SelectedQBItemId = row["id"].ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnRemoveLink_Click(object sender, EventArgs e)
        {
            SelectedQBItemName = "";
            SelectedQBItemId = "";
            DialogResult = DialogResult.OK;
            Close();
        }
    }//eoc
}//eons
