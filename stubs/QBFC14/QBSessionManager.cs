// Stand-in for the QuickBooks Desktop SDK (QBFC 14): its session manager, doing QuickBooks' work
// on a JSON company file instead of a running QuickBooks.
//
// The company file (stubs/QBFC14/company.json is the sample, copied beside QBI.exe by the build):
//   companyName, country, supportedQBXMLVersions ["1.0", ... "13.0"],
//   customers / vendors: listId, name, isActive, editSequence, timeCreated, timeModified,
//       billAddress + shipAddress (customers) or vendorAddress (vendors) {addr1..addr4, city, state,
//       postalCode, country}, phone, fax, altPhone, email, contact, accountNumber, termsId (customers)
//   items: listId, name, type (Service, NonInventory, OtherCharge, Inventory, Assembly), isActive,
//       editSequence, salesDesc, salesPrice, purchaseCost, prefVendorId, incomeAccountId,
//       cogsAccountId, assetAccountId (a service, non-inventory or other charge item with a cost or
//       preferred vendor answers in the SalesAndPurchase shape, else SalesOrPurchase)
//   accounts: listId, name, accountType (as the SDK spells it: Income, CostOfGoodsSold, Bank ...), isActive
//   terms: listId, name, dateDriven, isActive;  classes: listId, name, isActive
//   templates: listId, name, templateType (Invoice, Estimate ...), isActive
//   invoices: txnId, refNumber, txnDate, customerId, classId, templateId, isToBePrinted, memo,
//       lines [{itemId, desc, quantity, rate}]
// Times are local "yyyy-MM-ddTHH:mm:ss". Status codes as QuickBooks': 0 ok, 1 query found nothing,
// 3100 name in use, 3120 object not found, 3140 invalid reference, 3200 edit sequence out of date.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Interop.QBFC14
{
    public class QBSessionManager
    {
        // Which list a reference field points into
        static readonly Dictionary<string, string> RefLists = new Dictionary<string, string>
        {
            ["termsId"] = "terms", ["prefVendorId"] = "vendors", ["incomeAccountId"] = "accounts", ["cogsAccountId"] = "accounts",
            ["assetAccountId"] = "accounts", ["customerId"] = "customers", ["classId"] = "classes", ["templateId"] = "templates", ["itemId"] = "items"
        };

        JObject co;
        string file;
        bool changed;

        public void OpenConnection2(string appID, string appName, ENConnectionType connType) { }

        /// <summary>
        /// Opens the company file named by QBFC14_COMPANY_FILE, else company.json beside the program;
        /// when there is none, fails as the SDK does when QuickBooks can't be started.
        /// </summary>
        public void BeginSession(string qbFile, ENOpenMode openMode)
        {
            string f = Environment.GetEnvironmentVariable("QBFC14_COMPANY_FILE");
            if (string.IsNullOrEmpty(f))
                f = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "company.json");
            if (!File.Exists(f))
                throw new COMException("Could not start QuickBooks.", unchecked((int)0x80040408));
            using (var r = new JsonTextReader(new StreamReader(f)) { DateParseHandling = DateParseHandling.None })
                co = JObject.Load(r);
            file = Path.GetFullPath(f);
            changed = false;
        }

        public string GetCurrentCompanyFileName() { return file; }

        public IMsgSetRequest CreateMsgSetRequest(string country, short majorVersion, short minorVersion) { return new QbMsgSet(); }

        /// <summary>Runs the requests in order, one response each; after a failed one only roeContinue goes on</summary>
        public IMsgSetResponse DoRequests(IMsgSetRequest request)
        {
            if (co == null)
                throw new COMException("There is no QuickBooks session: BeginSession has not been called.");
            var set = (QbMsgSet)request;
            var done = new QbResponses();
            foreach (var rq in set.Requests)
            {
                QbResponse r = Run(rq.Key, rq.Value);
                done.L.Add(r);
                if (r.StatusCode > 1 && set.OnError != ENRqOnError.roeContinue)
                    break;
            }
            return done;
        }

        /// <summary>Writes the company back to its file when a request changed it</summary>
        public void EndSession()
        {
            if (co != null && changed)
                File.WriteAllText(file, co.ToString(Formatting.Indented));
            co = null;
            changed = false;
        }

        public void CloseConnection() { }

        QbResponse Run(string kind, QbBag rq)
        {
            var q = rq as QbQuery;
            switch (kind)
            {
                case "HostQuery":
                case "CompanyQuery": return Ok(new QbCompanyRet(co));
                case "ClassQuery": return Find(q, "classes", j => new QbListRet(j));
                case "TemplateQuery": return Find(q, "templates", j => new QbListRet(j), ENActiveStatus.asAll);
                case "AccountQuery": return Find(q, "accounts", j => new QbListRet(j));
                case "TermsQuery": return Find(q, "terms", j => new QbListRet(j));
                case "CustomerQuery": return Find(q, "customers", j => new QbParty(j, true));
                case "VendorQuery": return Find(q, "vendors", j => new QbParty(j, true));
                case "ItemQuery": return Find(q, "items", j => new QbItem(j, true));
                case "ItemInventoryQuery": return Find(q, "items", j => new QbItem(j, true), ENActiveStatus.asActiveOnly, "Inventory");
                case "CustomerAdd": return Add(rq, "customers", j => new QbParty(j, true));
                case "VendorAdd": return Add(rq, "vendors", j => new QbParty(j, true));
                case "ItemServiceAdd": return Add(rq, "items", j => new QbItem(j, true), "Service");
                case "ItemInventoryAdd": return Add(rq, "items", j => new QbItem(j, true), "Inventory");
                case "CustomerMod": return Mod(rq, "customers", j => new QbParty(j, true));
                case "VendorMod": return Mod(rq, "vendors", j => new QbParty(j, true));
                case "ItemInventoryMod": return Mod(rq, "items", j => new QbItem(j, true), "Inventory");
                default: return AddInvoice(rq);
            }
        }

        /// <summary>
        /// Records of a list (of one item type) that match the query: those in its ListID list, else
        /// those of its active status (active only when unset); by name.
        /// </summary>
        QbResponse Find(QbQuery q, string list, Func<JObject, IQBBase> ret, ENActiveStatus status = ENActiveStatus.asActiveOnly, string type = null)
        {
            JObject f = q.J;
            if (QbBag.Has(f, "activeStatus"))
                status = (ENActiveStatus)Enum.Parse(typeof(ENActiveStatus), (string)f["activeStatus"]);
            var found = Records(list).Where(r => type == null || (string)r["type"] == type);
            if (q.Ids.Count > 0)
                found = found.Where(r => q.Ids.L.Contains((string)r["listId"]));
            else
                found = found.Where(r => status == ENActiveStatus.asAll || ((bool?)r["isActive"] ?? true) == (status == ENActiveStatus.asActiveOnly));
            var l = found.OrderBy(r => (string)r["name"], StringComparer.OrdinalIgnoreCase).Select(r => (object)ret((JObject)r.DeepClone())).ToList();
            if (l.Count == 0)
                return new QbResponse(1, "A query request did not find a matching object in QuickBooks", null);
            return Ok(new QbRetList(l));
        }

        QbResponse Add(QbBag rq, string list, Func<JObject, IQBBase> ret, string type = null)
        {
            string name = (string)rq.J["name"];
            QbResponse refused = NameInUse(list, name, null) ?? BadRef(rq.J);
            if (refused != null)
                return refused;
            string now = Now();
            var rec = new JObject { ["listId"] = NewId(), ["name"] = name };
            if (type != null)
                rec["type"] = type;
            rec["isActive"] = true;
            rec["editSequence"] = NewEditSequence(null);
            rec["timeCreated"] = now;
            rec["timeModified"] = now;
            rec.Merge(rq.J);
            List(list).Add(rec);
            changed = true;
            return Ok(ret((JObject)rec.DeepClone()));
        }

        QbResponse Mod(QbBag rq, string list, Func<JObject, IQBBase> ret, string type = null)
        {
            string id = (string)rq.J["listId"];
            JObject rec = Records(list).FirstOrDefault(r => (string)r["listId"] == id && (type == null || (string)r["type"] == type));
            if (rec == null)
                return new QbResponse(3120, string.Format("Object \"{0}\" specified in the request cannot be found.", id), null);
            if ((string)rq.J["editSequence"] != (string)rec["editSequence"])
                return new QbResponse(3200, string.Format("The provided edit sequence \"{0}\" is out-of-date.", (string)rq.J["editSequence"]), null);
            QbResponse refused = (QbBag.Has(rq.J, "name") ? NameInUse(list, (string)rq.J["name"], id) : null) ?? BadRef(rq.J);
            if (refused != null)
                return refused;
            rec.Merge(rq.J, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Merge });
            rec["editSequence"] = NewEditSequence((string)rec["editSequence"]);
            rec["timeModified"] = Now();
            changed = true;
            return Ok(ret((JObject)rec.DeepClone()));
        }

        QbResponse AddInvoice(QbBag rq)
        {
            QbResponse refused = QbBag.Has(rq.J, "customerId") ? BadRef(rq.J) : Invalid("customers", "");
            if (refused != null)
                return refused;
            string now = Now();
            int refNumber = Records("invoices").Select(i => { int n; return int.TryParse((string)i["refNumber"], out n) ? n : 0; }).DefaultIfEmpty(0).Max() + 1;
            var inv = new JObject { ["txnId"] = NewId(), ["refNumber"] = refNumber.ToString(), ["txnDate"] = now.Substring(0, 10), ["timeCreated"] = now };
            inv.Merge(rq.J);
            List("invoices").Add(inv);
            changed = true;
            return Ok(new QbInvoice((JObject)inv.DeepClone(), true));
        }

        /// <summary>3100 when another record has the name: customers and vendors share their names, items have their own</summary>
        QbResponse NameInUse(string list, string name, string exceptId)
        {
            var lists = list == "items" ? new[] { "items" } : new[] { "customers", "vendors" };
            if (lists.SelectMany(Records).Any(r => (string)r["listId"] != exceptId && string.Equals((string)r["name"], name, StringComparison.OrdinalIgnoreCase)))
                return new QbResponse(3100, string.Format("The name \"{0}\" of the list element is already in use.", name), null);
            return null;
        }

        /// <summary>3140 for a reference (of the request or its lines) to no record of its list; a template must be an invoice one</summary>
        QbResponse BadRef(JObject j)
        {
            foreach (JProperty p in j.Properties())
            {
                string list;
                if (RefLists.TryGetValue(p.Name, out list) && QbBag.Has(j, p.Name)
                    && !Records(list).Any(r => (string)r["listId"] == (string)p.Value && (list != "templates" || (string)r["templateType"] == "Invoice")))
                    return Invalid(list, (string)p.Value);
                foreach (JObject line in p.Value.OfType<JObject>())
                {
                    QbResponse refused = BadRef(line);
                    if (refused != null)
                        return refused;
                }
            }
            return null;
        }

        static QbResponse Invalid(string list, string id)
        {
            return new QbResponse(3140, string.Format("There is an invalid reference to QuickBooks {0} \"{1}\".", list, id), null);
        }

        static QbResponse Ok(IQBBase detail) { return new QbResponse(0, "Status OK", detail); }

        JArray List(string list)
        {
            if (!(co[list] is JArray))
                co[list] = new JArray();
            return (JArray)co[list];
        }

        IEnumerable<JObject> Records(string list) { return List(list).OfType<JObject>(); }

        static string Now() { return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"); }

        static long UnixNow() { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }

        /// <summary>A ListID or TxnID as QuickBooks makes them: the next hex number in the file, a dash and the time</summary>
        string NewId()
        {
            long max = co.Descendants().OfType<JProperty>().Where(p => p.Name == "listId" || p.Name == "txnId")
                .Select(p => { long n; return long.TryParse(((string)p.Value).Split('-')[0], System.Globalization.NumberStyles.HexNumber, null, out n) ? n : 0; })
                .DefaultIfEmpty(0x80000000).Max();
            return string.Format("{0:X8}-{1}", max + 1, UnixNow());
        }

        static string NewEditSequence(string old)
        {
            long n;
            return Math.Max(UnixNow(), long.TryParse(old, out n) ? n + 1 : 0).ToString();
        }
    }
}
