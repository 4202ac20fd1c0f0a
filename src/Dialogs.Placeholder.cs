// TEMPORARY placeholders so the build compiles while the real dialogs are written (issue: dialogs)
using System;
using System.Data;
using System.Windows.Forms;
namespace TalmeVel
{
    public class auth : Form { }
    public class tfa : Form { public string TFAPin { get; set; } }
    public class Waiting : Form { public string Ops { get; set; } public string Step { get; set; } }
    public class CopyableMessageBox : Form { public CopyableMessageBox(string s) { } }
    public class MapSelectQBItem : Form { public DataTable QBItems { get; set; } public string SelectedQBItemName { get; set; } public string SelectedQBItemId { get; set; } }
    public class MapSelectGarroNexItem : Form { public DataTable Items { get; set; } public long SelectedItemId { get; set; } }
    public class LinkAyaObjectToQBConfirm : Form { public string QBItem { get; set; } public string AyaItems { get; set; } }
    public class MapApproveUpdateSelectedItems : Form { public string UpdateMessage { get; set; } public bool ShowUpdatePriceCostOnlyCheckBox { get; set; } public bool PriceOnly { get; set; } }
    public class SetQBImportServiceRateAccounts : Form { }
    public class SetQBImportInventoryAccounts : Form { }
}
