/*
 * Holds the integration's settings as plain read-write properties: invoice text templates, invoice
 * options and QuickBooks account references, all strings apart from the flags and the long status.
 * The two computed properties work out their value from the templates on each read, so they follow
 * any later edit.
 */
namespace TalmeVel
{
    /// <summary>
    /// QBI's settings, kept as JSON in Integration.IntegrationData
    /// </summary>
    public class QBIIntegrationData
    {
        //Invoice templates
        public string InvoiceHeaderTemplate { get; set; }
        public string InvoiceFooterTemplate { get; set; }
        public string InvoiceUnitTemplate { get; set; }
        public string InvoiceServiceTemplate { get; set; }
        public string InvoiceTravelTemplate { get; set; }
        public string InvoiceOutsideServiceTemplate { get; set; }
        public string InvoiceMiscExpenseTemplate { get; set; }
        public string InvoiceLoanItemTemplate { get; set; }

        /// <summary>
        /// True only when the header template has non-whitespace text; null, empty or all-space
        /// values count as no template.
        /// </summary>
        public bool HasInvoiceHeaderTemplate
        {
            get { return !string.IsNullOrWhiteSpace(InvoiceHeaderTemplate); }
        }

        /// <summary>
        /// True if any one of the seven non-header templates has non-whitespace text, so a unit
        /// template alone counts even with no footer template; the header is not checked here.
        /// </summary>
        public bool HasAnyInvoiceFooterTemplateFields
        {
            get
            {
                return !string.IsNullOrWhiteSpace(InvoiceFooterTemplate) ||
                    !string.IsNullOrWhiteSpace(InvoiceUnitTemplate) ||
                    !string.IsNullOrWhiteSpace(InvoiceServiceTemplate) ||
                    !string.IsNullOrWhiteSpace(InvoiceTravelTemplate) ||
                    !string.IsNullOrWhiteSpace(InvoiceOutsideServiceTemplate) ||
                    !string.IsNullOrWhiteSpace(InvoiceMiscExpenseTemplate) ||
                    !string.IsNullOrWhiteSpace(InvoiceLoanItemTemplate);
            }
        }

        //Invoice settings, QuickBooks ListIDs unless noted
        public bool SetMemoField { get; set; }
        public bool ToBePrinted { get; set; }
        public string QBInvoiceTemplate { get; set; }
        public string TransactionClass { get; set; }
        public string TermsDefault { get; set; }
        public string MiscExpenseChargeAs { get; set; }
        public string WorkorderItemLoanChargeAs { get; set; }
        public string OutsideServiceChargeAs { get; set; }
        /// <summary>
        /// GarroNex work order status set after invoicing, 0 = none
        /// </summary>
        public long PostWOStatus { get; set; }

        //QuickBooks accounts for items exported from GarroNex
        public string QBServiceIncomeAccountRef { get; set; }
        /// <summary>
        /// The account dialogs read these references: when one is null or empty, the first listed
        /// account of the matching type is preselected instead.
        /// </summary>
        public string QBInventoryIncomeAccountRef { get; set; }
        public string QBInventoryCOGSAccountRef { get; set; }
        public string QBInventoryAssetAccountRef { get; set; }
    }//eoc
}//eons
