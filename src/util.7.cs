using System;
using System.Collections;
using System.Data;
using System.Threading.Tasks;

namespace TalmeVel
{
    public partial class util
    {
        // TEMPORARY signatures until the QuickBooks-side members are written
        public static async Task<pfstat> QBValidate() { await Task.CompletedTask; throw new NotImplementedException(); }
        public static async Task PopulateQBListCache() { await Task.CompletedTask; throw new NotImplementedException(); }
        public static DataTable QBItems { get { return _dtQBItems; } }
        public static async Task PopulateQBItemCacheAsync() { await Task.CompletedTask; throw new NotImplementedException(); }
        public static long? AyaVendorForQBItem(string QBItemListID) { throw new NotImplementedException(); }
        public static async Task ImportAyaVendor(long VendorId, ArrayList alErrors) { await Task.CompletedTask; throw new NotImplementedException(); }
        public static async Task ImportAyaServiceRate(long RateId, ArrayList alErrors) { await Task.CompletedTask; throw new NotImplementedException(); }
        public static async Task ImportAyaTravelRate(long RateId, ArrayList alErrors) { await Task.CompletedTask; throw new NotImplementedException(); }
        public static async Task ImportAyaPart(long PartId, ArrayList alErrors) { await Task.CompletedTask; throw new NotImplementedException(); }
        public static async Task RefreshQBVendorFromGarroNexAsync(IntegrationItem im) { await Task.CompletedTask; throw new NotImplementedException(); }
        public static async Task RefreshQBPartFromGarroNex(IntegrationItem im, bool pricesOnly) { await Task.CompletedTask; throw new NotImplementedException(); }
    }
}
