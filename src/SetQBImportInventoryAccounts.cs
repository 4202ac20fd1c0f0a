using System;
using System.Data;
using System.Windows.Forms;
using TalmeVel.Properties;

namespace TalmeVel
{
    /// <summary>
    /// Chooses the QuickBooks income, cost of goods sold and asset accounts for inventory items
    /// created from GarroNex parts. Starts from util.QDat and stores the choice there on OK; Map
    /// saves it.
    /// </summary>
    public partial class SetQBImportInventoryAccounts : Form
    {
        public SetQBImportInventoryAccounts()
        {
            InitializeComponent();
            Icon = Resources.logo;
        }

        private void SetQBImportInventoryAccounts_Load(object sender, EventArgs e)
        {
            FillAccounts(cbIncome, "Type IN ('Income','OtherIncome')", util.QDat.QBInventoryIncomeAccountRef);
            FillAccounts(cbCOGS, "Type = 'CostOfGoodsSold'", util.QDat.QBInventoryCOGSAccountRef);
            FillAccounts(cbAsset, "Type = 'OtherCurrentAsset'", util.QDat.QBInventoryAssetAccountRef);
            btnOK.Enabled = cbIncome.SelectedIndex != -1 && cbCOGS.SelectedIndex != -1 && cbAsset.SelectedIndex != -1;
        }

        /// <summary>
        /// Lists the accounts of the filtered types and selects the stored one, or the first one
        /// listed when none is stored or it no longer exists.
        /// </summary>
        internal static void FillAccounts(ComboBox cb, string typeFilter, string accountRef)
        {
            cb.DisplayMember = "FullName";
            cb.ValueMember = "ID";
            cb.DataSource = new DataView(util.QBAccounts, typeFilter, "FullName asc", DataViewRowState.CurrentRows);
            if (!string.IsNullOrEmpty(accountRef))
                cb.SelectedValue = accountRef;
            if (cb.SelectedIndex == -1 && cb.Items.Count > 0)
                cb.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            util.QDat.QBInventoryIncomeAccountRef = cbIncome.SelectedValue.ToString();
            util.QDat.QBInventoryCOGSAccountRef = cbCOGS.SelectedValue.ToString();
            util.QDat.QBInventoryAssetAccountRef = cbAsset.SelectedValue.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }
    }//eoc
}//eons
