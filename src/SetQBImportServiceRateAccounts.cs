using System;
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
            SetQBImportInventoryAccounts.FillAccounts(cbIncome, "Type IN ('Income','OtherIncome')", util.QDat.QBServiceIncomeAccountRef);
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
