// Stand-in for the program's server (not part of this code): operations of the documents area. Stock is kept as
// WarehouseDrugs rows per receipt position and place (a warehouse division with its organization, or a pharmacy/LPU,
// in a pharmacy per LPU the drugs are meant for);
// each document moves its positions between places as its type says and records its moves, so an edit or a
// delete first takes them back. Document ids are shared by all document types (positions refer to them by id).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using GALBERIX.DrugBenefit.Entities;
using Directory = GALBERIX.DrugBenefit.Entities.Directory;

namespace BenefitServer
{
    public partial class BenefitService
    {
        class Place
        {
            public int? Division;
            public Guid? Organization;
            public Guid? Lpu;
        }

        class Move
        {
            public WarehouseDrugs Position;
            public Place From, To;
            public int Count;
        }

        static readonly Dictionary<int, List<Move>> _moves = new Dictionary<int, List<Move>>();
        static readonly Type[] DocumentTypes = typeof(WarehouseDocument).Assembly.GetTypes()
            .Where(t => typeof(WarehouseDocument).IsAssignableFrom(t) && !t.IsAbstract)
            .Concat(new[] { typeof(InvoiceDocumentSurplus), typeof(InventoryDocument) }).ToArray();

        static Place Division(int? id)
        {
            WarehouseDivision division = id == null ? null : Find<WarehouseDivision>(d => id.Equals(d.Id));
            if (division == null) return null;
            Subdivision subdivision = Find<Subdivision>(s => division.SubdivisionId.Equals(Store.Get(s, "_id")));
            return new Place { Division = id, Organization = subdivision == null ? null : (Guid?)Store.Get(subdivision, "_organizationId") };
        }

        /// <summary>A refusal the client shows with its own text.</summary>
        static FaultException<string> Refusal(string message)
        {
            return new FaultException<string>(message, message);
        }

        static Place Org(Guid? id, Guid? lpu = null)
        {
            return id == null ? null : new Place { Organization = id, Lpu = lpu };
        }

        static bool At(WarehouseDrugs row, Place place)
        {
            return Equals(Store.Get(row, "_warehouseDivision_ID"), place.Division) && Equals(Store.Get(row, "_organizationId"), place.Organization);
        }

        /// <summary>Copies the data fields of the same name (and kind) from one entity to another.</summary>
        static T Copy<T>(object from, T to)
        {
            for (Type t = to.GetType(); t != null; t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(f => f.IsDefined(typeof(DataMemberAttribute), false)))
            {
                FieldInfo source = Store.Field(from.GetType(), f.Name);
                object value = source == null ? null : source.GetValue(from);
                Type type = Nullable.GetUnderlyingType(f.FieldType) ?? f.FieldType;
                if (value != null && (type.IsInstanceOfType(value) || value is IConvertible && (type.IsPrimitive || type == typeof(decimal))))
                    f.SetValue(to, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
            }
            return to;
        }

        static void Set(object entity, string field, object value)
        {
            Store.Field(entity.GetType(), field).SetValue(entity, value);
        }

        /// <summary>The LPU a position's stock at the place is meant for: the place's, else (in a pharmacy) the position's own.</summary>
        static Guid? Lpu(Place place, WarehouseDrugs position)
        {
            return place.Lpu ?? (place.Division == null ? position.LpuId : null);
        }

        static WarehouseDrugs StockRow(WarehouseDrugs position, Place place)
        {
            return (WarehouseDrugs)Store.Query(typeof(WarehouseDrugs), null, 0)
                .FirstOrDefault(r => ((WarehouseDrugs)r).InvoicePositionId == position.InvoicePositionId && At((WarehouseDrugs)r, place) && Equals(((WarehouseDrugs)r).LpuId, Lpu(place, position)));
        }

        /// <summary>Takes the count off the source place (refused when it holds less) and adds it to the destination.</summary>
        static void Apply(Move move, bool back)
        {
            Place from = back ? move.To : move.From, to = back ? move.From : move.To;
            if (from != null)
            {
                WarehouseDrugs row = StockRow(move.Position, from);
                if (row == null || row.Count < move.Count)
                    throw Refusal("Недостаточно остатка: " + move.Position.DrugName + ", серия " + move.Position.Series);
                Set(row, "_count", row.Count - move.Count);
                Set(row, "_decimalCount", (decimal)row.Count);
                if (row.Count == 0)
                    Store.Remove(typeof(WarehouseDrugs), r => r == row);
            }
            if (to == null) return;
            WarehouseDrugs target = StockRow(move.Position, to);
            if (target == null)
            {
                target = Copy(move.Position, new WarehouseDrugs());
                WarehouseDivision division = to.Division == null ? null : Find<WarehouseDivision>(d => to.Division.Equals(d.Id));
                Organization organization = to.Organization == null ? null : Find<Organization>(o => to.Organization.Equals(o.Id));
                Set(target, "_warehouseDivision_ID", to.Division);
                Set(target, "_warehouseDivisionName", division == null ? null : division.Name);
                Set(target, "_organizationId", to.Organization);
                Guid? lpu = Lpu(to, move.Position);
                Set(target, "_lpuId", lpu);
                Set(target, "_lpuName", Store.Get(Find<Organization>(o => lpu.Equals(o.Id)) ?? (object)target, "_fullName"));
                Set(target, "_organizationName", organization == null ? null : Store.Get(organization, "_fullName"));
                Set(target, "_organizationTypeId", organization == null ? null : Store.Get(organization, "_organizationType"));
                Set(target, "_count", 0);
                Store.Save(target);
            }
            Set(target, "_count", target.Count + move.Count);
            Set(target, "_decimalCount", (decimal)target.Count);
        }

        /// <summary>Replaces the moves of the document: the old ones are taken back, the new ones made, all or none.
        /// Its lines keep the LPU of the pharmacy stock they came from (else the destination's) for a re-save.</summary>
        static void Replace(int id, List<Move> moves)
        {
            List<Move> old;
            if (!_moves.TryGetValue(id, out old)) old = new List<Move>();
            List<KeyValuePair<Move, bool>> done = new List<KeyValuePair<Move, bool>>();
            try
            {
                foreach (KeyValuePair<Move, bool> step in Enumerable.Reverse(old).Select(m => new KeyValuePair<Move, bool>(m, true))
                    .Concat(moves.Select(m => new KeyValuePair<Move, bool>(m, false))))
                {
                    Apply(step.Key, step.Value);
                    done.Add(step);
                }
            }
            catch
            {
                for (int i = done.Count - 1; i >= 0; i--)
                    Apply(done[i].Key, !done[i].Value);
                throw;
            }
            _moves[id] = moves;
            Store.Remove(typeof(DocumentDrugs), r => ((DocumentDrugs)r).DocumentId == id);
            foreach (Move move in moves)
            {
                DocumentDrugs line = Copy(move.Position, new DocumentDrugs());
                Set(line, "_invoiceCWNumber", move.Position.DocumentNumber);
                Set(line, "_invoiceCWId", move.Position.DocumentId);
                Set(line, "_drugProducer", move.Position.Producer);
                Set(line, "_documentId", id);
                Set(line, "_count", move.Count);
                Set(line, "_decimalCount", (decimal)move.Count);
                Set(line, "_sumPrice", move.Position.Price * move.Count);
                Set(line, "_toLpuId", (move.From == null ? null : Lpu(move.From, move.Position)) ?? (move.To == null ? null : move.To.Lpu ?? move.To.Organization));
                Store.Save(line);
            }
        }

        /// <summary>Stores the document under an id shared by all document types, numbered by it when it has no number.</summary>
        static int SaveDocument(Directory document)
        {
            lock (Store.Sync)
            {
                if (Convert.ToInt32(Store.Get(document, "_id")) == 0)
                    Set(document, "_id", DocumentTypes.SelectMany(t => Store.Query(t, null, 0)).Select(d => Convert.ToInt32(Store.Get(d, "_id"))).DefaultIfEmpty(0).Max() + 1);
                if (string.IsNullOrEmpty((string)Store.Get(document, "_docNumber")))
                    Set(document, "_docNumber", Store.Get(document, "_id").ToString());
                Store.Save(document);
                return Convert.ToInt32(Store.Get(document, "_id"));
            }
        }

        /// <summary>Moves the positions' counts: DecimalCount, which most document screens fill, or Count where the screen fills that (whole).</summary>
        static int Transfer(WarehouseDocument document, IEnumerable<WarehouseDrugs> positions, Func<WarehouseDrugs, Place> from, Func<WarehouseDrugs, Place> to, bool whole = false)
        {
            lock (Store.Sync)
            {
                bool isNew = document.Id == null;
                int id = SaveDocument(document);
                try { Replace(id, positions.Select(p => new Move { Position = p, From = from(p), To = to(p), Count = whole ? p.Count : (int)p.DecimalCount }).Where(m => m.Count > 0).ToList()); }
                catch
                {
                    if (isNew) Store.Delete(document.GetType(), id);
                    throw;
                }
                return id;
            }
        }

        /// <summary>A receipt: each item becomes a position of its own (kept by the document) that arrives at the place.</summary>
        static int Receive(Directory document, List<InvoiceCWDrugItem> items, Func<InvoiceCWDrugItem, Place> place)
        {
            lock (Store.Sync)
            {
                int id = SaveDocument(document);
                Store.Remove(typeof(InvoiceCWDrugItem), r => (int)Store.Get(r, "_documentId") == id);
                int next = Store.Query(typeof(InvoiceCWDrugItem), null, 0).Select(r => ((InvoiceCWDrugItem)r).InvoicePositionId ?? 0).DefaultIfEmpty(0).Max();
                List<Move> moves = new List<Move>();
                foreach (InvoiceCWDrugItem item in items)
                {
                    if (item.InvoicePositionId == null) Set(item, "_invoicePositionId", ++next);
                    Drug drug = Find<Drug>(d => d.Id == item.DrugId);
                    foreach (string f in new[] { "_name", "_code", "_dosage" })
                        Set(item, "_drug" + char.ToUpper(f[1]) + f.Substring(2), drug == null ? null : Store.Get(drug, f));
                    Set(item, "_producerName", Store.Get(Find<Organization>(o => o.Id == item.DrugProducerId) ?? (object)item, "_fullName"));
                    Set(item, "_documentId", id);
                    Store.Save(item);
                    WarehouseDrugs position = Copy(item, Copy(document, new WarehouseDrugs()));
                    // A surplus has no budget of its own: its positions take their inventory's.
                    if (document is InvoiceDocumentSurplus) Set(position, "_budget", ById<InventoryDocument>(Store.Get(document, "_inventoryId"))?.Budget);
                    Set(position, "_price", Store.Get(item, "_drugPrice"));
                    Set(position, "_producer", Store.Get(item, "_producerName"));
                    Set(position, "_producerId", Store.Get(item, "_drugProducerId"));
                    Set(position, "_contractor", Store.Get(Find<Organization>(o => o.Id.Equals(Store.Get(document, "_contractorId"))) ?? (object)position, "_fullName"));
                    Set(position, "_documentId", id);
                    Set(position, "_documentNumber", Store.Get(document, "_docNumber"));
                    Set(position, "_invoiceCreatedDate", Convert.ToDateTime(Store.Get(document, "_docDate") ?? Store.Get(document, "_createdDate")));
                    Set(position, "_inputDocumentNumber", Store.Get(document, "_inputDocNum"));
                    Set(position, "_inputDocumentDate", Convert.ToDateTime(Store.Get(document, "_inputDocDate") ?? DateTime.Today));
                    Set(position, "_certificateNumber", Find<Certificate>(c => c.Id == item.CertificateId)?.Number);
                    Set(position, "_drugItemState", (byte)DrugItemState.Created);
                    moves.Add(new Move { Position = position, To = place(item), Count = (int)item.Count });
                }
                Replace(id, moves);
                return id;
            }
        }

        static void Remove(Directory document)
        {
            lock (Store.Sync)
            {
                Directory stored = Store.Query(document.GetType(), null, 0).FirstOrDefault(d => Equals(Store.Get(d, "_id"), Store.Get(document, "_id")));
                if (stored == null) return;
                int id = Convert.ToInt32(Store.Get(stored, "_id"));
                Replace(id, new List<Move>());
                _moves.Remove(id);
                Store.Remove(typeof(InvoiceCWDrugItem), r => (int)Store.Get(r, "_documentId") == id);
                Store.Delete(stored.GetType(), id);
            }
        }

        static void Accept(WarehouseDocument document, Guid userId)
        {
            WarehouseDocument stored = (WarehouseDocument)Store.Query(document.GetType(), null, 0).FirstOrDefault(d => ((WarehouseDocument)d).Id == document.Id);
            if (stored == null) throw Refusal("Документ не найден");
            Set(stored, "_accepted", true);
            if (Store.Field(stored.GetType(), "_acceptDate") != null)
                Set(stored, "_acceptDate", (DateTime?)Store.Get(document, "_acceptDate") ?? DateTime.Today);
            if (Store.Field(stored.GetType(), "_acceptedEmployee_ID") != null)
                Set(stored, "_acceptedEmployee_ID", Store.Get(Find<Account>(a => a.Id == userId), "_employeeID"));
            Store.Save(stored);
        }

        public static readonly Type[] DocumentViewTypes = { typeof(InvoiceCWView), typeof(InvoiceDocumentPWView), typeof(InvoiceDocumentWPView),
            typeof(InvoiceDocumentWWView), typeof(InvoiceDocumentPPView), typeof(InvoiceDocumentWCView), typeof(InvoiceDocumentWHCUView),
            typeof(InvoiceDocumentPLPUView), typeof(InvoiceDocumentSurplusView), typeof(DeductionInvoiceView), typeof(InputOldDrugDocumentView),
            typeof(WriteOffInPharmacyView), typeof(InventoryView) };

        /// <summary>View fields that show a document's field of another name (the incoming invoice number, the sending pharmacy, the supplier of a return).</summary>
        static readonly Dictionary<string, string[]> ViewFieldSources = new Dictionary<string, string[]>
        {
            { "_inputDocumentNumber", new[] { "_inputDocNum" } }, { "_pharmacyName", new[] { "_sourcePharmacyId", "_contractorId" } },
            { "_fromLpu", new[] { "_sourceHcuId" } }, { "_toLpu", new[] { "_destinationHcuId" } }
        };

        /// <summary>A document journal's rows: the stored documents with number, date, sum of positions and the names of the places they refer to;
        /// a document of an inventory (a surplus) takes from it what it lacks (budget, division, organization, the inventory's number).</summary>
        public static IEnumerable<Directory> DocumentViews(Type view)
        {
            Type source = ((IEntityView)Activator.CreateInstance(view)).GetExtendEntityType();
            foreach (Directory document in Store.Query(source, null, 0).Where(d => !Equals(Store.Get(d, "_deleted"), true)))
            {
                InventoryDocument inventory = ById<InventoryDocument>(Store.Get(document, "_inventoryId"));
                Directory row = Copy(document, inventory == null ? (Directory)Activator.CreateInstance(view) : Copy(inventory, (Directory)Activator.CreateInstance(view)));
                int id = Convert.ToInt32(Store.Get(document, "_id"));
                Set(row, "_documentNumber", Store.Get(document, "_docNumber"));
                Set(row, "_createdDate", Store.Get(document, "_docDate") ?? Store.Get(document, "_createdDate"));
                if (inventory != null && Store.Field(view, "_inputDocNum") != null) Set(row, "_inputDocNum", inventory.DocNumber);
                if (Store.Field(view, "_inputDocumentDate") != null) Set(row, "_inputDocumentDate", Store.Get(document, "_inputDocDate"));
                if (Store.Field(view, "_docSumm") != null)
                    Set(row, "_docSumm", Store.Query(typeof(DocumentDrugs), null, 0).Cast<DocumentDrugs>().Where(d => d.DocumentId == id).Sum(d => d.SumPrice));
                foreach (FieldInfo f in view.GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string) && f.GetValue(row) == null))
                {
                    string name = f.Name.EndsWith("Name") ? f.Name.Substring(0, f.Name.Length - 4) : f.Name;
                    object reference = new[] { name + "Id", name.Replace("From", "").Replace("To", "") + "Id" }.Concat(ViewFieldSources.ContainsKey(f.Name) ? ViewFieldSources[f.Name] : new string[0])
                        .Select(n => Store.Get(document, n)).FirstOrDefault(v => v != null);
                    if (reference is string)
                        f.SetValue(row, reference);
                    else if (reference is int)
                        f.SetValue(row, Find<WarehouseDivision>(d => reference.Equals(d.Id))?.Name);
                    else if (reference is Guid)
                        f.SetValue(row, Store.Get(Find<Organization>(o => reference.Equals(o.Id)) ?? (object)row, "_fullName"));
                    else if (reference is byte && f.Name == "_deductionReason")
                        f.SetValue(row, ConstDirectory.Inst.DeductionType.FirstOrDefault(r => r.Id == (byte)reference)?.Value);
                }
                yield return row;
            }
        }

        /// <summary>The user editing each receipt (LockInvoiceCW): another may neither open it for editing nor save it.</summary>
        static readonly Dictionary<int, Guid> _locks = new Dictionary<int, Guid>();

        public int SaveInvoiceCW(InvoiceDocumentCW invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            Lock(invoice, userId, null);
            return Receive(invoice, drugItems, i => Division(invoice.WarehouseDivisionId));
        }

        public void LockInvoiceCW(InvoiceDocumentCW invoice, Guid userId) { Lock(invoice, userId, true); }
        public void UnLockInvoiceCW(InvoiceDocumentCW invoice, Guid userId) { Lock(invoice, userId, false); }

        /// <summary>Takes (true), releases (false) or only checks (null) the user's lock on the receipt.</summary>
        static void Lock(InvoiceDocumentCW invoice, Guid userId, bool? locked)
        {
            lock (_locks)
            {
                Guid holder;
                if (invoice.Id == null || !_locks.TryGetValue(invoice.Id.Value, out holder)) holder = userId;
                if (holder != userId)
                    throw Refusal("Приходная накладная редактируется другим пользователем");
                if (locked == true) _locks[invoice.Id.Value] = userId;
                else if (locked == false) _locks.Remove(invoice.Id.Value);
            }
        }

        public int SaveInputOldDrugDocument(InputOldDrugDocument invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            return Receive(invoice, drugItems, i => Division(i.WarehouseDivisionId ?? invoice.WarehouseDivisionId) ?? Org(invoice.OrganizationId));
        }

        public int SaveInvoiceSurplus(InvoiceDocumentSurplus invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            InventoryDocument inventory = Find<InventoryDocument>(d => d.Id == (int?)Store.Get(invoice, "_inventoryId"));
            Place place = inventory == null ? null : Division((int?)Store.Get(inventory, "_warehouseDivisionId")) ?? Org((Guid?)Store.Get(inventory, "_organizationId"));
            return Receive(invoice, drugItems, i => place);
        }

        public int SaveWriteOff(DeductionInvoice deductionInvoice, List<WarehouseDrugs> writeOffPositions, Guid userId)
        {
            // A shortage of an inventory (which keeps no divisions it counted) is written off in the division holding the stock of its receipt position.
            return Transfer(deductionInvoice, writeOffPositions, p => Division(deductionInvoice.InventoryId == null ? (int?)Store.Get(deductionInvoice, "_warehouseDivisionId")
                : All<WarehouseDrugs>(r => r.InvoicePositionId == p.InvoicePositionId && r.WarehouseDivision_ID != null && r.Count > 0).FirstOrDefault()?.WarehouseDivision_ID), p => null, true);
        }

        public int SaveWriteOffInPharmacy(WriteOffInPharmacy document, List<WarehouseDrugs> writeOffPositions, Guid userId)
        {
            return Transfer(document, writeOffPositions, p => Org(document.PharmacyId, p.LpuId), p => null);
        }

        /// <summary>A move between divisions; a position moved with its analysis ready («Анализ готов») is taken onto the books («Оприходовано»): its receipt position and all its stock.</summary>
        public int SaveInvoiceWW(InvoiceDocumentWW invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            int id = Transfer(invoice, drugItems, p => Division((int?)Store.Get(invoice, "_warehouseDivisionFromId")), p => Division((int?)Store.Get(invoice, "_warehouseDivisionToId")), true);
            foreach (Directory row in Store.Query(typeof(InvoiceCWDrugItem), null, 0).Concat(Store.Query(typeof(WarehouseDrugs), null, 0))
                .Where(r => Equals(Store.Get(r, "_invoicePositionState"), (byte)InvoicePositionState.Certified) && drugItems.Any(p => Equals(p.InvoicePositionId, Store.Get(r, "_invoicePositionId")))))
                Set(row, "_invoicePositionState", (byte)InvoicePositionState.Active);
            return id;
        }

        public int SaveInvoiceWP(InvoiceDocumentWP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Transfer(invoice, drugItems, p => Division(invoice.WarehouseDivisionId), p => Org(invoice.PharmacyId, p.LpuId));
        }

        public int SaveInvoicePW(InvoiceDocumentPW invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Transfer(invoice, drugItems, p => Org((Guid?)Store.Get(invoice, "_pharmacyId"), p.LpuId), p => Division((int?)Store.Get(invoice, "_warehouseDivisionId")));
        }

        public int SaveInvoicePP(InvoiceDocumentPP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Transfer(invoice, drugItems, p => Org(invoice.SourcePharmacyId, invoice.SourceHcuId ?? p.LpuId), p => Org(invoice.DestinationPharmacyId, invoice.DestinationHcuId));
        }

        public int SaveInvoiceWC(InvoiceDocumentWC invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Transfer(invoice, drugItems, p => Division((int?)Store.Get(invoice, "_warehouseDivisionId")), p => null);
        }

        public int SaveInvoiceWHCU(InvoiceDocumentWHCU invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Transfer(invoice, drugItems, p => Division((int?)Store.Get(invoice, "_warehouseDivisionId")), p => Org(invoice.HcuId));
        }

        /// <summary>Within the pharmacy: the drugs meant for one LPU are given over to another.</summary>
        public int SaveInvoicePLPU(InvoiceDocumentPLPU invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Transfer(invoice, drugItems, p => Org(invoice.PharmacyId, invoice.SourceHcuId ?? p.LpuId), p => Org(invoice.PharmacyId, invoice.DestinationHcuId));
        }

        public void AcceptInvoiceWP(InvoiceDocumentWP invoice, Guid userId) { Accept(invoice, userId); }
        public void AcceptInvoicePW(InvoiceDocumentPW invoice, Guid userId) { Accept(invoice, userId); }
        public void AcceptInvoicePP(InvoiceDocumentPP invoice, Guid userId) { Accept(invoice, userId); }

        public void SaveAcceptedDate(WarehouseDocument document, Guid userId)
        {
            Directory stored = Store.Query(document.GetType(), null, 0).FirstOrDefault(d => ((WarehouseDocument)d).Id == document.Id);
            if (stored == null) throw Refusal("Документ не найден");
            Set(stored, "_acceptDate", Store.Get(document, "_acceptDate"));
            Store.Save(stored);
        }

        /// <summary>The inventory and its counted positions; the deduction and surplus documents it opens move the stock.</summary>
        public InventoryDocument SaveInventory(InventoryDocument inventory, List<InventoryPosition> positions, Guid userId)
        {
            lock (Store.Sync)
            {
                int id = SaveDocument(inventory);
                Store.Remove(typeof(InventoryPosition), r => ((InventoryPosition)r).InventoryId == id);
                foreach (InventoryPosition position in positions)
                {
                    Set(position, "_id", 0);
                    Set(position, "_inventoryId", id);
                    Store.Save(position);
                }
                return inventory;
            }
        }

        /// <summary>The inventories' positions (see Store.Query) with the drug, producer, series, expiry and price of the receipt position each counts.</summary>
        internal static IEnumerable<Directory> InventoryPositionViews()
        {
            foreach (InventoryPosition position in All<InventoryPosition>(p => true))
            {
                InvoiceCWDrugItem item = Find<InvoiceCWDrugItem>(i => i.InvoicePositionId == position.InvoicePositionId);
                yield return View<InventoryPositionView>(position, "_drugName", Of(item, "_drugName"), "_drugProducer", item?.ProducerName, "_series", item?.Series,
                    "_expirationDate", item?.ExpirationDate?.ToString("dd.MM.yyyy"), "_price", item?.DrugPrice);
            }
        }

        public void DeleteInventory(InventoryDocument document, Guid userId)
        {
            lock (Store.Sync)
            {
                if (Store.Query(typeof(DeductionInvoice), null, 0).Concat(Store.Query(typeof(InvoiceDocumentSurplus), null, 0))
                    .Any(d => Equals(Store.Get(d, "_inventoryId"), document.Id)))
                    throw Refusal("По инвентаризации оформлены документы списания или оприходования излишков");
                Store.Remove(typeof(InventoryPosition), r => ((InventoryPosition)r).InventoryId == document.Id);
                Store.Delete(typeof(InventoryDocument), document.Id);
            }
        }

        public void DeleteDocument(WarehouseDocument document, Guid userId) { Remove(document); }
        public void DeleteWriteOff(DeductionInvoice invoice, Guid userId) { Remove(invoice); }
        public void DeleteWriteOffInPharmacy(WriteOffInPharmacy document, Guid userId) { Remove(document); }
    }
}
