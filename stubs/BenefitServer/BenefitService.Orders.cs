// Stand-in for the program's server (not part of this code): operations of the orders area.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using GALBERIX.DrugBenefit.Entities;
using Directory = GALBERIX.DrugBenefit.Entities.Directory;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>An order keeps its positions as OrderPosition rows of its id; saving replaces them.</summary>
        public int SaveOrder(Order order, List<OrderPosition> orderPositions, Guid userId)
        {
            lock (Store.Sync)
            {
                int id = (int)Store.Save(order);
                SaveOrderPositions(id, orderPositions);
                return id;
            }
        }

        static void SaveOrderPositions(int orderId, List<OrderPosition> positions)
        {
            Store.Remove(typeof(OrderPosition), p => Equals(Store.Get(p, "_orderId"), orderId));
            foreach (OrderPosition position in positions)
            {
                Set(position, "_orderId", orderId);
                Store.Save(position);
            }
        }

        public void UpdateOrderPostitions(Order order, List<OrderPosition> positions, Guid userId)
        {
            lock (Store.Sync)
                SaveOrderPositions(StoredOrder(order).Id.Value, positions);
        }

        static Order StoredOrder(Order order)
        {
            Order stored = order.Id == null ? null : Find<Order>(o => o.Id == order.Id);
            if (stored == null)
                throw new FaultException("Заявка не сохранена");
            return stored;
        }

        /// <summary>An accepted order adds its positions to the summary order of its half year, year and budget
        /// (made on the first acceptance); a cancelled or changed one takes them out again.</summary>
        public void ChangeOrderState(Order order, OrderState state, Guid userId)
        {
            lock (Store.Sync)
            {
                Order stored = StoredOrder(order);
                Set(stored, "_orderState", state);
                Store.Save(stored);
                Store.Remove(typeof(SummaryOrderPosition), p => Equals(Store.Get(p, "_orderId"), stored.Id.Value));
                if (state != OrderState.Accepted)
                    return;
                SummaryOrder summary = Find<SummaryOrder>(s => s.Budget == stored.Budget && s.Year == stored.Year && s.HalfYear == stored.HalfYear);
                if (summary == null)
                    Store.Save(summary = New<SummaryOrder>("_budget", stored.Budget, "_year", stored.Year, "_halfYear", stored.HalfYear));
                Organization lpu = Find<Organization>(o => stored.LpuId.Equals(o.Id));
                foreach (OrderPosition p in All<OrderPosition>(p => p.OrderId == stored.Id.Value))
                {
                    DrugGroup group = Find<DrugGroup>(g => g.Id == p.DrugGroupId);
                    PharmacologicalGroup665 pharmGroup = Find<PharmacologicalGroup665>(g => g.Id == p.PharmGroup665Id);
                    Store.Save(New<SummaryOrderPosition>("_groupId", p.DrugGroupId ?? 0, "_summaryOrderId", summary.Id.Value, "_orderId", p.OrderId,
                        "_groupName", group == null ? null : group.Name, "_hcuId", stored.LpuId, "_hcuName", lpu == null ? null : lpu.FullName,
                        "_year", stored.Year, "_halfYear", stored.HalfYear, "_budget", (Budget)stored.Budget, "_count", p.Count, "_price", p.Price,
                        "_remains", p.Remains, "_pharmGroup665Id", p.PharmGroup665Id ?? 0, "_pharmGroupName", pharmGroup == null ? null : pharmGroup.Name));
                }
            }
        }

        /// <summary>Stores the summary order with the positions as the user left them.</summary>
        public int SaveSummaryOrder(SummaryOrder order, List<SummaryOrderPosition> orderPositions, Guid userId)
        {
            lock (Store.Sync)
            {
                int id = (int)Store.Save(order);
                Store.Remove(typeof(SummaryOrderPosition), p => Equals(Store.Get(p, "_summaryOrderId"), id));
                foreach (SummaryOrderPosition position in orderPositions)
                {
                    Set(position, "_summaryOrderId", id);
                    Store.Save(position);
                }
                return id;
            }
        }

        public int SaveOrderTemplate(OrderTemplate orderTemplate, Guid userId)
        {
            if (orderTemplate.Date == default(DateTime))
                orderTemplate.Date = DateTime.Now;
            return (int)Store.Save(orderTemplate);
        }

        public OrderTemplate GetOrderTemplate(int id, Guid userId)
        {
            return Find<OrderTemplate>(t => t.Id == id);
        }

        /// <summary>Stores the purchase and replaces its positions (kept as plain PurchasePosition rows of its id).</summary>
        public SavePurchaseResult SavePurchase(Purchase Purchase, List<PurchasePosition> positions, Guid userId)
        {
            lock (Store.Sync)
            {
                SavePurchaseResult result = new SavePurchaseResult { PurchaseId = (int)Store.Save(Purchase), PositionIds = new List<int>() };
                Store.Remove(typeof(PurchasePosition), p => Equals(Store.Get(p, "_purchaseId"), result.PurchaseId));
                foreach (PurchasePosition position in positions)
                {
                    PurchasePosition row = Copy(position, new PurchasePosition());
                    Set(row, "_purchaseId", result.PurchaseId);
                    result.PositionIds.Add((int)Store.Save(row));
                }
                return result;
            }
        }

        internal static IEnumerable<Directory> PurchaseViews()
        {
            foreach (Purchase p in All<Purchase>(p => true))
            {
                PurchaseType type = Find<PurchaseType>(t => t.Id == p.PurchaseTypeId);
                decimal sum = All<PurchasePosition>(r => r.PurchaseId == p.Id).Sum(r => (r.Count ?? 0) * (r.Price ?? 0));
                yield return New<PurchaseView>("_id", p.Id.Value, "_summaryOrderId", p.SummaryOrderId, "_year", p.YearInt ?? 0, "_quarter", (byte)(p.Quarter ?? 0),
                    "_quarterName", p.Quarter + " полугодие", "_budget", (byte)(p.Budget ?? 0), "_lotPrice", p.TotalSumm ?? sum,
                    "_purchaseTypeId", p.PurchaseTypeId, "_purchaseType", type == null ? null : type.Name, "_auctionNumber", p.AuctionNumber);
            }
        }

        internal static IEnumerable<Directory> OrderPositionsViews()
        {
            foreach (OrderPosition p in All<OrderPosition>(p => true))
            {
                Order o = Find<Order>(x => x.Id == p.OrderId);
                PharmacologicalGroup665 g = Find<PharmacologicalGroup665>(x => x.Id == p.PharmGroup665Id);
                if (o != null)
                    yield return New<OrderPositionsView>("_orderPositionId", p.Id, "_drugGroupId", p.DrugGroupId ?? 0, "_budget", o.Budget, "_Count", p.Count,
                        "_orderId", p.OrderId, "_lpuId", o.LpuId, "_year", o.Year, "_halfYear", o.HalfYear, "_orderState", (byte)(OrderState)Store.Get(o, "_orderState"),
                        "_price", p.Price, "_remains", p.Remains, "_pharmGroup665Number", g == null ? 0 : g.Number, "_pharmGroup665Name", g == null ? null : g.Name, "_note", p.Note);
            }
        }

        /// <summary>Per clinic, drug group and budget (a group of both lists under each): the price of its latest purchase and the stock of it in the clinic and its pharmacies.</summary>
        internal static IEnumerable<Directory> DrugGroupsWithRemains()
        {
            List<Drug> drugs = All<Drug>(d => true);
            foreach (Organization lpu in All<Organization>(o => OrganizationType.Lpu.Equals(Store.Get(o, "_organizationType"))))
            {
                HashSet<Guid?> places = new HashSet<Guid?>(All<HcuPharmacyAssociation>(a => lpu.Id.Equals(Store.Get(a, "_hcuId"))).Select(a => (Guid?)Store.Get(a, "_pharmacyId"))) { lpu.Id };
                List<WarehouseDrugs> stock = All<WarehouseDrugs>(w => places.Contains(w.OrganizationId));
                foreach (DrugGroup group in All<DrugGroup>(g => true))
                {
                    PurchasePosition last = All<PurchasePosition>(p => p.DrugGroupId == group.Id && p.Price != null).OrderBy(p => p.PurchaseId).LastOrDefault();
                    decimal remains = stock.Where(w => drugs.Any(d => d.Id == w.DrugId && Equals(Store.Get(d, "_groupId"), group.Id))).Sum(w => w.Count);
                    foreach (Budget budget in group.Budget == Budget.All ? new[] { Budget.Regional, Budget.Federal } : new[] { group.Budget })
                        yield return New<DrugGroupWithRemains>("_groupId", group.Id.Value, "_budget", budget, "_hcuId", lpu.Id, "_price", last == null ? 0m : last.Price.Value, "_remains", remains);
                }
            }
        }

        /// <summary>How much of each drug group the purchases of a summary order already hold.</summary>
        internal static IEnumerable<Directory> FactCountsInPurchase()
        {
            return All<Purchase>(p => p.SummaryOrderId != null)
                .SelectMany(p => All<PurchasePosition>(r => r.PurchaseId == p.Id && r.DrugGroupId != null).Select(r => new { Order = p.SummaryOrderId.Value, Group = r.DrugGroupId.Value, Count = r.Count ?? 0 }))
                .GroupBy(r => new { r.Order, r.Group })
                .Select(g => New<FactCountInPurchase>("_summaryOrderId", g.Key.Order, "_drugGroupID", g.Key.Group, "_count", g.Sum(r => r.Count)));
        }
    }
}
