/*
 * Builds the list of problems that would stop or distort invoicing of the chosen work orders.
 * InvoiceMisMatches fetches each work order from the server in turn and checks its customer. It
 * then walks every item's parts, labors and travels, comparing them with the links in
 * QBIntegration.Items and the prices cached in QBItems. IsLinkedToQB answers the link test and
 * AddMisMatch drops repeated reports. Both QBIntegration and the QBItems table have to be loaded
 * before this runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace TalmeVel
{
    public partial class util
    {
        #region Invoice mismatch check

        /// <summary>
        /// Check the work orders about to be invoiced: customers, parts, service and travel rates not
        /// linked to QuickBooks, linked parts priced differently than their QuickBooks item and work
        /// orders with nothing to invoice. Each object is reported once per reason.
        /// </summary>
        public static async Task<List<MisMatch>> InvoiceMisMatches(List<long> selectedWorkOrderIdList)
        {
            // An empty id list gives an empty result.
            List<MisMatch> l = new List<MisMatch>();
            foreach (long SelectedWorkOrderId in selectedWorkOrderIdList)
            {
                // One server request per work order, awaited one after another, so reports follow
                // the order of the input list.
                WorkOrder w = (await GetAsync(string.Format("workorder/{0}", SelectedWorkOrderId))).ObjectResponse["data"].ToObject<WorkOrder>();

                // A customer without a link is reported, but its lines are still checked below.
                if (!IsLinkedToQB(AyaType.Customer, w.CustomerId))
                    AddMisMatch(l, new MisMatch { ObjectId = w.CustomerId, ObjectType = AyaType.Customer, Name = w.CustomerViz, WorkOrderId = w.Id, Reason = MisMatchReason.NotLinkedToQB, Fix = "Link this customer to a QuickBooks customer (Link and import)" });

                // Any chargeable line sets this. It stays false only when no item has parts,
                // labors, travels, loans, charged expenses or priced outside services.
                bool bSomethingToInvoice = false;
                foreach (WorkOrderItem aWOItem in w.Items)
                {
                    foreach (WorkOrderItemPart p in aWOItem.Parts)
                    {
                        bSomethingToInvoice = true;
                        IntegrationItem iLink = QBIntegration.Items.FirstOrDefault(z => z.AType == AyaType.Part && z.ObjectId == p.PartId);
                        if (iLink == null)
                        {
                            AddMisMatch(l, new MisMatch { ObjectId = p.PartId, ObjectType = AyaType.Part, Name = p.PartNameViz, WorkOrderId = w.Id, WorkOrderItemId = aWOItem.Id, WorkOrderItemPartId = p.Id, Reason = MisMatchReason.NotLinkedToQB, Fix = "Link this part to a QuickBooks item (Link and import)" });
                            // An unlinked part has no QuickBooks item to compare with, so the
                            // price check is skipped.
                            continue;
                        }
                        // Rows.Find uses the ListID primary key and gives null for items not in
                        // the cache, such as inactive ones; those get no price report. Example:
                        // the work order charges 12.50 while QuickBooks has 12.00, so a
                        // PriceDifferent entry with AyaPrice 12.50 and QBPrice 12.00 is added.
                        DataRow dr = QBItems.Rows.Find(iLink.IntegrationItemId);
                        if (dr != null && (decimal)dr["Price"] != p.PriceViz)
                            AddMisMatch(l, new MisMatch { ObjectId = p.PartId, ObjectType = AyaType.Part, Name = p.PartNameViz, WorkOrderId = w.Id, WorkOrderItemId = aWOItem.Id, WorkOrderItemPartId = p.Id, Reason = MisMatchReason.PriceDifferent, AyaPrice = p.PriceViz, QBPrice = (decimal)dr["Price"], QBListID = iLink.IntegrationItemId, Fix = "Change the QuickBooks item's price to the work order's price, or invoice at the work order's price" });
                    }

                    foreach (WorkOrderItemLabor lb in aWOItem.Labors)
                    {
                        bSomethingToInvoice = true;
                        // A labor with no service rate chosen counts as unlinked and is reported
                        // with ObjectId 0.
                        if (!IsLinkedToQB(AyaType.ServiceRate, lb.ServiceRateId))
                            AddMisMatch(l, new MisMatch { ObjectId = lb.ServiceRateId ?? 0L, ObjectType = AyaType.ServiceRate, Name = lb.ServiceRateViz, WorkOrderId = w.Id, WorkOrderItemId = aWOItem.Id, Reason = MisMatchReason.NotLinkedToQB, Fix = "Link this service rate to a QuickBooks item (Link and import)" });
                    }

                    foreach (WorkOrderItemTravel t in aWOItem.Travels)
                    {
                        bSomethingToInvoice = true;
                        // A travel with no travel rate chosen is reported the same way, with
                        // ObjectId 0.
                        if (!IsLinkedToQB(AyaType.TravelRate, t.TravelRateId))
                            AddMisMatch(l, new MisMatch { ObjectId = t.TravelRateId ?? 0L, ObjectType = AyaType.TravelRate, Name = t.TravelRateViz, WorkOrderId = w.Id, WorkOrderItemId = aWOItem.Id, Reason = MisMatchReason.NotLinkedToQB, Fix = "Link this travel rate to a QuickBooks item (Link and import)" });
                    }

                    // The same lines util.Invoice turns into charges
                    if (aWOItem.Loans.Count > 0 || aWOItem.Expenses.Any(z => z.ChargeToCustomer) || aWOItem.OutsideServices.Any(z => z.PriceViz != decimal.Zero))
                        bSomethingToInvoice = true;
                }

                // The work order itself is reported, named by its serial number.
                if (!bSomethingToInvoice)
                    AddMisMatch(l, new MisMatch { ObjectId = w.Id, ObjectType = AyaType.WorkOrder, Name = w.Serial.ToString(), WorkOrderId = w.Id, Reason = MisMatchReason.NothingToInvoice, Fix = "Nothing to invoice: add chargeable lines to this work order or leave it out" });
            }
            return l;
        }

        private static bool IsLinkedToQB(AyaType t, long? ObjectId)
        {
            // A null id never matches, so a missing rate reads as not linked.
            return ObjectId != null && QBIntegration.Items.Any(z => z.AType == t && z.ObjectId == ObjectId.Value);
        }

        private static void AddMisMatch(List<MisMatch> l, MisMatch m)
        {
            // Repeats are keyed on type, id and reason, not on work order. A part that is unlinked
            // on three work orders is listed once, carrying the ids of the first work order where
            // it was found.
            if (!l.Any(z => z.ObjectType == m.ObjectType && z.ObjectId == m.ObjectId && z.Reason == m.Reason))
                l.Add(m);
        }

        #endregion
    }//eoc
}//eons
