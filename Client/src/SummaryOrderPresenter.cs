/*
 * Edits the one summary order that matches the half-year, year and budget given to the
 * constructor, and turns its drug-group quantities into purchases. OnViewSet starts a background
 * load that fetches the order and its reference lists. The completion handler binds them and
 * builds the shared data dictionary, which the grid, the purchase count refresh and purchase
 * creation all use. When no order matches, the user is told and the presenter closes; more than
 * one match raises an error. Save writes the positions back only while the order is flagged
 * unsaved, and view edits clear that flag.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
    internal class SummaryOrderPresenter : Presenter<ISummaryOrderView>
    {
        /// <summary>
        /// Keyed by drug group id. DoWork first adds a zero entry for each drug group, then the
        /// positions are summed into it; entries are never removed, so the grid also lists groups
        /// that have no position.
        /// </summary>
        Dictionary<int, DrugGroupSummary> data = new Dictionary<int, DrugGroupSummary>();

        private byte _halfYear;
        private short _year;
        private Budget _budget;
        private List<SummaryOrderPosition> _positions;
        private List<DrugGroup> _drugGroups;
        private List<PurchaseType> _purchaseType;

        /// <summary>
        /// Stays null until the load completes with an order, which TryToSaveEntity checks before
        /// saving.
        /// </summary>
        private EditableObject<SummaryOrder> _editableObject;

        public SummaryOrderPresenter(byte halfYear, short year, Budget budget)
        {
            _halfYear = halfYear;
            _year = year;
            _budget = budget;
        }

        protected override string GetCaption()
        {
            string caption = "Cводная заявка ЛС";
            // Entity is set from _editableObject.Current on load, so a non-null Entity means the
            // wrapper exists too; before that, the caption carries no period.
            if(Entity != null)
            {
                caption += " за " + _editableObject.Current.HalfYear + " полугодие " + _editableObject.Current.Year + " года";
            }

            return caption;
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.UpdateSummaryOrderToPurchase += new EventHandler(TypedView_UpdateSummaryOrderToPurchase);
            TypedView.Save += new EventHandler(TypedView_Save);
            TypedView.SavedChange += new EventHandler(TypedView_SavedChange);
            TypedView.CreatePurchase += new Action<bool>(TypedView_CreatePurchase);
			TypedView.Print += new EventHandler(TypedView_Print);

            TypedView.ShowProgress = true;

            // DoWork reads these three values back by index 0, 1 and 2, so their order matters.
            RunAsyncLoad(new object[] { _halfYear, _year, _budget });
        }

		private void TypedView_Print(object sender, EventArgs e)
		{
			SummaryOrderReportWorkItem workItem = new SummaryOrderReportWorkItem(_positions);
			SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
		}

        void TypedView_SavedChange(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        void TypedView_UpdateSummaryOrderToPurchase(object sender, EventArgs e)
        {
            // With no positions, the dictionary keeps its earlier counts and the grid is not
            // rebound.
            if (_positions == null || _positions.Count == 0)
                return;

			// Counts are reset so a repeated call does not add them twice. Positions that share a
			// group add up: 5 and 3 for group 7 give Count 8. Price and PhGroup665Id come from the
			// last position of that group.
			foreach (var val in data.Values)
				val.Count = 0;

            foreach (SummaryOrderPosition position in _positions)
            {
                if (data.ContainsKey(position.GroupId))
                {
                    data[position.GroupId].Count += position.Count;
                    data[position.GroupId].PhGroup665Id = position.PharmGroup665Id;
                    data[position.GroupId].Price = position.Price;
                }
                else
                {
                    // Remains is taken only when the entry is first created from a position.
                    DrugGroupSummary dr = new DrugGroupSummary {
                        Count = position.Count,
                        GroupId = position.GroupId,
                        PhGroup665Id = position.PharmGroup665Id,
                        Price = position.Price,
                        Remains = position.Remains,
                    };
                    data.Add(position.GroupId, dr);
                }
            }

            TypedView.SummaryOrderToPurchaseBindingSource.DataSource = data.Values;
            // data.Values is the same collection on each refresh, so the assignment alone tells the grid nothing.
            TypedView.SummaryOrderToPurchaseBindingSource.ResetBindings(false);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            var res = new List<object>();

            var lo = new LogicalOperation(LogicalOperationType.And);
            lo.Conditions.Add(new Condition("_halfYear", Comparison.Equal, ((object[])e.Argument)[0]));
            lo.Conditions.Add(new Condition("_year", Comparison.Equal, ((object[])e.Argument)[1]));
            lo.Conditions.Add(new Condition("_budget", Comparison.Equal, ((object[])e.Argument)[2]));
            var orders = Directory<SummaryOrder>.Get(Proxy.Instance, lo);
            // e.Result is set only for exactly one match; with no match it stays null, which the
            // completion handler reads as "no order".
            if (orders.Count == 1)
            {
                var lo1 = new LogicalOperation(LogicalOperationType.Or);
                lo1.Conditions.Add(new Condition("_organizationType", Comparison.Equal, OrganizationType.Lpu));
                // Organizations of type Lpu, plus the single organization with this fixed id, feed
                // the LPU lookup.
                lo1.Conditions.Add(new Condition("_id", Comparison.Equal, new Guid("{D7AEE189-B24B-4ADE-B079-6E6A3CA3FC66}")));
				var distributors = Directory<Organization>.Get(Proxy.Instance, lo1);

				var pharmGroup665s = Directory<PharmacologicalGroup665>.Get(Proxy.Instance);
                var lo2 = new LogicalOperation(LogicalOperationType.Or);
                lo2.Conditions.Add(new Condition("_budget", Comparison.Equal, orders[0].Budget));
                lo2.Conditions.Add(new Condition("_budget", Comparison.Equal, Budget.All));
                // Drug groups of the order's own budget plus those marked Budget.All; the
                // positions query below applies the same budget filter.
                var drugGroups = Directory<DrugGroup>.Get(Proxy.Instance, lo2);

                foreach (var dg in drugGroups)
                {
                    if (!data.ContainsKey(dg.Id.Value))
                    {
                        var dr = new DrugGroupSummary
                                     {
                                         Count = 0,
                                         GroupId = dg.Id.Value,
                                         PhGroup665Id = -1,
                                         Price = 0,
                                         Remains = 0,
                                     };
                        data.Add(dg.Id.Value, dr);
                    }
                }

                // Fills CountInPurchases before the grid ever shows the data.
                UpdateCountInPurchase(orders[0].Id.Value, data);

                var lo3 = new LogicalOperation(LogicalOperationType.And);
                lo3.Conditions.Add(new Condition("_summaryOrderId", Comparison.Equal, orders[0].Id));
                var lo4 = new LogicalOperation(LogicalOperationType.Or);
                lo4.Conditions.Add(new Condition("_budget", Comparison.Equal, orders[0].Budget));
                lo4.Conditions.Add(new Condition("_budget", Comparison.Equal, Budget.All));
                lo3.Conditions.Add(lo4);
                var orderPositions = Directory<SummaryOrderPosition>.Get(Proxy.Instance,
                    lo3);
                _purchaseType = Directory<PurchaseType>.Get(Proxy.Instance,
                    new Condition("_deleted", Comparison.Equal, false));

				var purchases = Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_summaryOrderId", Comparison.Equal, orders[0].Id));

                // The completion handler reads these by index 0 to 5 (organizations,
                // pharmacological groups, drug groups, order, positions, purchases), so the order
                // must not change.
                res.Add(distributors);
                res.Add(pharmGroup665s);
                res.Add(drugGroups);
                res.Add(orders[0]);
                res.Add(orderPositions);
                res.Add(purchases);
                e.Result = res;
            }

            // The exception reaches the completion handler as e.Error and is passed to OnException
            // there.
            if (orders.Count > 1)
                throw new GALBERIX.ValidationErrors.ProgramLogicException("Найдено более одной сводной заявки за " + ((object[])e.Argument)[0] + " полугодие " +
                    ((object[])e.Argument)[1] + " года " + ((object[])e.Argument)[2]);
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            if (e.Result != null)
            {
                // Entity points at the wrapper's Current, so edits made through the bound view go
                // to the same object that TryToSaveEntity saves.
                _editableObject = new EditableObject<SummaryOrder>(((List<object>)e.Result)[3] as SummaryOrder);
                Entity = _editableObject.Current;
				TypedView.LpuData.DataSource = ((List<object>)e.Result)[0];
				TypedView.PharmGroup655Data.DataSource = ((List<object>)e.Result)[1];
				TypedView.DrugGroupData.DataSource = ((List<object>)e.Result)[2];
                TypedView.BindingData.DataSource = Entity;
                TypedView.OrderPositionsBindingData.DataSource = ((List<object>)e.Result)[4];
                _positions = ((List<object>)e.Result)[4] as List<SummaryOrderPosition>;
                _drugGroups = ((List<object>)e.Result)[2] as List<DrugGroup>;

                // Builds the grid's per-group summary from the freshly loaded positions.
                TypedView_UpdateSummaryOrderToPurchase(null, EventArgs.Empty);
                TypedView.SetReferencePurchases(((List<object>)e.Result)[5] as List<PurchaseView>);

                // A freshly loaded order counts as saved until a view edit raises SavedChange.
                Entity.Saved = true;
                Caption = "";
            }
            else
            {
                MessageBox.Show(@"Невозможен просмотр/редактирование сводной заявки за данный период и бюджет, 
т.к. не утверждена ни одна заявка от ЛПУ за данный период и бюджет", @"Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        private void TypedView_Save(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            // Skips the save before the load completes or when nothing has changed since the last
            // save.
            if (_editableObject == null || _editableObject.Current.Saved)
                return;
			try
			{
				_editableObject.Current.OrderPositions = _positions;
       			_editableObject.Current.Save();
				_editableObject.EndEdit();
				// The flag is set only after Save and EndEdit succeed; if an exception is thrown,
				// it stays false and the user can save again.
				_editableObject.Current.Saved = true;

				MessageBox.Show(@"Сводная заявка успешно сохранена", @"Сохранение", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
        }

        void TypedView_CreatePurchase(bool obj)
        {
            // true selects the automatic mode, which gets the view's maximum purchase sum; false
            // builds one purchase from the rows the user selected.
            if (obj)
            {
                AutoCreatePurchases(TypedView.MaxPurchaseSumm);
            }
            else
            {
                var positions = new List<DrugGroupSummary>();

                // Walking _drugGroups keeps the positions in drug group order, and DoWork gave
                // every group an entry, so the indexer finds each key.
                foreach (var dg in _drugGroups)
                {
                    if (data[dg.Id.Value].Selected)
                        positions.Add(data[dg.Id.Value]);
                }

                CreatePurchase(positions);
            }
        }

        private void CreatePurchase(List<DrugGroupSummary> positions)
        {
            var purchase = new Purchase(Proxy.Instance);
            purchase.SummaryOrderId = _editableObject.Current.Id;
            purchase.Budget = _editableObject.Current.Budget;
            purchase.Quarter = _editableObject.Current.HalfYear;
            // Only the year matters here, so it is stored as January 1 of the order's year.
            purchase.Year = new DateTime(_editableObject.Current.Year, 1, 1);
            decimal purchSumm = 0;
            int positionNum = 0;
            foreach (var pos in positions)
            {
                // Example: 4 units at 12.50 and 2 at 10 give a total of 70. The position count is
                // truncated to an int (2.7 becomes 2), while the total uses the full 2.7.
                purchSumm += pos.CountToPurchases * pos.Price;
                var purchasePosition = new PurchasePosition(Proxy.Instance);
                purchasePosition.Count = (int)pos.CountToPurchases;
                purchasePosition.DrugGroupId = pos.GroupId;
                // Position numbers start at 1 and follow the order of the list.
                purchasePosition.PositionNumber = positionNum + 1;
                purchasePosition.Price = pos.Price;
                purchasePosition.ContractorId = null;
                purchasePosition.LotNumber = "";
                positionNum++;
                purchase.Positions.Add(new PurchasePositionView(purchasePosition));
            }
            purchase.TotalSumm = purchSumm;
            PurchaseType ptype = null;
            // Preselects the first purchase type whose inclusive MinPrice to MaxPrice range holds
            // the total; if none fits, no type is preselected.
            foreach(var pt in _purchaseType)
            {
                if(pt.MaxPrice >= purchSumm && pt.MinPrice <= purchSumm)
                {
                    ptype = pt;
                    break;
                }
            }
            PurchaseTypeSelector pSelector = new PurchaseTypeSelector(_purchaseType);
            if (ptype != null)
                pSelector.Value = ptype.Id;
            // Cancelling the dialog drops the purchase without saving it.
            if (pSelector.ShowDialog(TypedView as IWin32Window) == DialogResult.OK)
            {
                // The user's choice replaces the suggested type.
                foreach (var pt in _purchaseType)
                {
                    if (pt.Id == pSelector.Value)
                    {
                        ptype = pt;
                        break;
                    }
                }
            }
            else
            {
                return;
            }

            try
            {

                purchase.PurchaseTypeId = ptype.Id;
                purchase.AuctionNumber = "<введите номер закупки>";
                purchase.Save(false);
                // After saving, the purchase counts are reloaded so CountInPurchases includes the
                // new purchase and every CountToPurchases drops back to 0.
                UpdateCountInPurchase(_editableObject.Current.Id.Value, data);
                TypedView.SummaryOrderToPurchaseBindingSource.
                    ResetBindings(false);
				UpdateReferencePurchaseViews();

				MessageBox.Show(@"Закупка успешно создана", @"Закупка", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

		private void UpdateCountInPurchase(int orderId, Dictionary<int, DrugGroupSummary> values)
		{
			// Fetches the quantity already in purchases for each drug group of this order.
			var count = Directory<FactCountInPurchase>.Get(Proxy.Instance,
				new Condition("_summaryOrderId", Comparison.Equal, orderId));

			foreach (var dr in data.Values)
			{
                // Every pending quantity is cleared; a group with no fact record keeps its
                // previous CountInPurchases.
                dr.CountToPurchases = 0;
				foreach (var c in count)
				{
					if (c.DrugGroupID == dr.GroupId)
					{
						dr.CountInPurchases = c.Count;
						break;
					}
				}
			}
		}

        private void AutoCreatePurchases(decimal p)
        {
			UpdateReferencePurchaseViews();
        }

		/// <summary>
		/// Fetches the purchase list again and hands it to the view, so newly created purchases
		/// show up.
		/// </summary>
		private void UpdateReferencePurchaseViews()
		{
			var purchases = Directory<PurchaseView>.Get(Proxy.Instance,
				new Condition("_summaryOrderId", Comparison.Equal, _editableObject.Current.Id));

			TypedView.SetReferencePurchases(purchases);
		}
    }
}
