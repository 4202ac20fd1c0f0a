using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TalmeVel.Properties;

namespace TalmeVel
{
    /// <summary>
    /// Dialog that edits the invoice settings held in util.QDat. Fields load on Load and are written
    /// back only on OK; the caller saves the integration object.
    /// </summary>
    public partial class InvoiceSettings : Form
    {
        /// <summary>
        /// One entry of a choice list, Id is a QuickBooks ListID or a GarroNex status id
        /// </summary>
        private class Choice
        {
            public object Id;
            public string Name;
            public override string ToString() { return Name; }
        }

        public InvoiceSettings()
        {
            InitializeComponent();
            Icon = Resources.logo;
        }

        private void InvoiceSettings_Load(object sender, EventArgs e)
        {
            btnCancel.Text = util.AyaTranslations["Cancel"];
            btnOK.Text = util.AyaTranslations["OK"];
            lblPostWOStatus.Text = util.AyaTranslations["WorkOrderStatus"] + " after invoicing";

            chkSetMemoField.Checked = util.QDat.SetMemoField;
            chkToBePrinted.Checked = util.QDat.ToBePrinted;
            // Templates and classes hold their own "default" / "no class" rows
            Fill(cbInvoiceTemplate, QBChoices(util.QBInvoiceTemplates, false), util.QDat.QBInvoiceTemplate);
            Fill(cbClass, QBChoices(util.QBClasses, false), util.QDat.TransactionClass);
            Fill(cbTerms, QBChoices(util.QBTerms, true), util.QDat.TermsDefault);
            Fill(cbMiscExpense, QBChoices(util.QBItems, true), util.QDat.MiscExpenseChargeAs);
            Fill(cbLoan, QBChoices(util.QBItems, true), util.QDat.WorkorderItemLoanChargeAs);
            Fill(cbOutsideService, QBChoices(util.QBItems, true), util.QDat.OutsideServiceChargeAs);
            var statuses = new List<Choice> { new Choice { Id = 0L, Name = "< none >" } };
            statuses.AddRange(util.AyaWOStatusList.OrderBy(z => z.Name).Select(z => new Choice { Id = z.Id, Name = z.Name }));
            Fill(cbPostWOStatus, statuses, util.QDat.PostWOStatus);
        }

        /// <summary>
        /// The rows of a QuickBooks cache table (ID, FullName) in name order, after a "none" entry
        /// when asked
        /// </summary>
        private static List<Choice> QBChoices(DataTable t, bool addNone)
        {
            var l = new List<Choice>();
            if (addNone)
                l.Add(new Choice { Id = "", Name = "< none >" });
            foreach (DataRowView r in t.DefaultView)
                l.Add(new Choice { Id = r["ID"].ToString(), Name = r["FullName"].ToString() });
            return l;
        }

        /// <summary>
        /// Show the choices and select the stored value, else the "none" / "default" entry, else the first
        /// </summary>
        private static void Fill(ComboBox cb, List<Choice> choices, object selected)
        {
            cb.Items.Clear();
            cb.Items.AddRange(choices.ToArray());
            cb.SelectedItem = choices.FirstOrDefault(z => z.Id.Equals(selected ?? ""))
                ?? choices.FirstOrDefault(z => z.Id.Equals("") || z.Id.Equals(util.TRANSACTION_CLASS_NO_CLASS_SELECTED))
                ?? choices.FirstOrDefault();
        }

        private static object Value(ComboBox cb)
        {
            return cb.SelectedItem == null ? null : ((Choice)cb.SelectedItem).Id;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //save screen values
            util.QDat.SetMemoField = chkSetMemoField.Checked;
            util.QDat.ToBePrinted = chkToBePrinted.Checked;
            util.QDat.QBInvoiceTemplate = (string)Value(cbInvoiceTemplate);
            util.QDat.TransactionClass = (string)Value(cbClass);
            util.QDat.TermsDefault = (string)Value(cbTerms);
            util.QDat.MiscExpenseChargeAs = (string)Value(cbMiscExpense);
            util.QDat.WorkorderItemLoanChargeAs = (string)Value(cbLoan);
            util.QDat.OutsideServiceChargeAs = (string)Value(cbOutsideService);
            util.QDat.PostWOStatus = (long)(Value(cbPostWOStatus) ?? 0L);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }//eoc
}//eons
