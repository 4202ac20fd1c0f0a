using System;
using System.Data;
using System.Windows.Forms;
using TalmeVel.Properties;

namespace TalmeVel
{
    /// <summary>
    /// Chooses the QuickBooks income account for service items created from GarroNex service and
    /// travel rates. Starts from util.QDat and stores the choice there on OK; Map saves it.
    /// </summary>
    public partial class SetQBImportServiceRateAccounts : Form
    {
        public SetQBImportServiceRateAccounts()
        {
            InitializeComponent();
            Icon = Resources.logo;
        }

        private void SetQBImportServiceRateAccounts_Load(object sender, EventArgs e)
        {
            cbIncome.DisplayMember = "FullName";
            cbIncome.ValueMember = "ID";
            cbIncome.DataSource = new DataView(util.QBAccounts, "Type IN ('Income','OtherIncome')", "FullName asc", DataViewRowState.CurrentRows);
            if (!string.IsNullOrEmpty(util.QDat.QBServiceIncomeAccountRef))
                cbIncome.SelectedValue = util.QDat.QBServiceIncomeAccountRef;
            // A stored account that no longer exists falls back to the first one listed.
            if (cbIncome.SelectedIndex == -1 && cbIncome.Items.Count > 0)
                cbIncome.SelectedIndex = 0;
            btnOK.Enabled = cbIncome.SelectedIndex != -1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            util.QDat.QBServiceIncomeAccountRef = cbIncome.SelectedValue.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }
    }//eoc
}//eons
