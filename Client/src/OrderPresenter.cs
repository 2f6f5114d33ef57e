/*
 * Edits a purchase order. When the view is set, the order is passed to a background worker. The
 * worker loads drug groups for the order's budget or for all budgets, non-deleted pharmacological
 * groups, and drug groups with remains for that budget and either the order's LpuId or no hcu at
 * all. It then fills each position's remains and price from the first matching row. On completion
 * the order is wrapped in an editable object that becomes both the entity and the view's binding
 * source, and the three lookup lists are bound by their result positions 0 to 2. Saving, printing,
 * accepting and cancelling all act on the wrapped current order, whose Saved flag records whether
 * there are unsaved changes.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
	class OrderPresenter : Presenter<IOrderView>
	{
		/// <summary>
		/// Null until the background load completes; the caption, print and save paths check for
		/// this before using it.
		/// </summary>
		protected EditableObject<Order> _editableObject;

		/// <summary>
		/// Remains rows are kept after loading, so a later drug group change can look up remains
		/// and price without another request.
		/// </summary>
		private List<DrugGroupWithRemains> _drugGroupWithRemains;

		#region implementation

		protected override string GetCaption()
		{
			// Before loading finishes the caption is the generic text. Afterwards it shows the
			// order's LpuName, half-year and year.
			if (_editableObject!=null)
			return "Заявка на закупку ЛС от "+_editableObject.Current.LpuName+
				" за "+_editableObject.Current.HalfYear+" полугодие "+
				_editableObject.Current.Year+" год";
			else
			return "Заявка на закупку ЛС от ЛПУ";
		}

		protected override void OnViewSet()
		{
			base.OnViewSet();

			TypedView.Save += new EventHandler(TypedView_Save);
			TypedView.Print += new EventHandler(TypedView_Print);
			
			// Accept and cancel are wired only when an entity was supplied. Both handlers use
			// _editableObject, which exists only after the load completes.
			if (Entity != null)
			{
				TypedView.Accept += new EventHandler(TypedView_Accept);
				TypedView.Cancelled += new EventHandler(TypedView_Cancelled);
			}

			TypedView.ShowProgress = true;
			RunAsyncLoad(Entity);
		}

		protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The cast assumes an Order was passed to RunAsyncLoad; a null entity fails on the
			// property reads below and arrives in the completion handler as e.Error.
			Order toLoad = (Order)e.Argument;

			List<object> result = new List<object>();

			LogicalOperation logOp = new LogicalOperation(LogicalOperationType.Or);
			logOp.Conditions.Add(new Condition("_budget", Comparison.Equal, toLoad.Budget));
			// Drug groups are offered for the order's budget and also those of both budgets.
			logOp.Conditions.Add(new Condition("_budget", Comparison.Equal, Budget.All));

			List<DrugGroup> drugGroups = Directory<DrugGroup>.Get(Proxy.Instance, logOp); 
			result.Add(drugGroups);

			List<PharmacologicalGroup665> pharmGroups = Directory<PharmacologicalGroup665>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false)); 
			result.Add(pharmGroups);


            // Remains rows must match the budget AND either the order's LpuId or a null hcu id, so
            // rows shared by every hcu are included too.
            logOp = new LogicalOperation(LogicalOperationType.And);
            logOp.Conditions.Add(new Condition("_budget", Comparison.Equal, toLoad.Budget));
            LogicalOperation logOp2 = new LogicalOperation(LogicalOperationType.Or);
			logOp2.Conditions.Add(new Condition("_hcuId", Comparison.Equal, toLoad.LpuId));
			logOp2.Conditions.Add(new Condition("_hcuId", Comparison.Equal, null));
			logOp.Conditions.Add(logOp2);

            List<DrugGroupWithRemains> drugGroupWithRemains = Directory<DrugGroupWithRemains>.Get(Proxy.Instance, logOp);
            result.Add(drugGroupWithRemains);

            // Prices and remains are written into positions on the worker thread before binding. Only
            // the first matching row is used, as when the drug group is changed.
            foreach (OrderPosition position in toLoad.OrderPositions)
            {
                foreach (DrugGroupWithRemains dgwr in drugGroupWithRemains)
                {
                    // Positions without a drug group are skipped rather than matched to a row
                    // whose group id is also null.
                    if (position.DrugGroupId == dgwr.GroupId && position.DrugGroupId != null)
                    {
                        position.Remains = dgwr.Remains;
						position.Price = dgwr.Price;
						break;
                    }
                }
            }

            e.Result = result;
        }

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			TypedView.ShowProgress = false;

			if (e.Error != null)
			{
				OnException(e.Error);
				return;
			}

			// The editable wrapper replaces Entity, so all later code works on its Current object
			// rather than on the order originally passed in.
			_editableObject = new EditableObject<Order>(Entity as Order);

			Entity = _editableObject.Current;

			TypedView.DrugGroupBindingSource.DataSource = (List<DrugGroup>)((List<object>)e.Result)[0];

			TypedView.PharmGroupBindingSource.DataSource = (List<PharmacologicalGroup665>)((List<object>)e.Result)[1];

            _drugGroupWithRemains = (List<DrugGroupWithRemains>)((List<object>)e.Result)[2];

			TypedView.BindingData.DataSource = _editableObject.Current;

			// Adding any new position marks the order as unsaved, which blocks printing until the
			// next successful save.
			TypedView.OrderPositionsBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(BindingData_AddingNew);
			TypedView.DrugGroupChange += new EventHandler(TypedView_DrugGroupChange);

			TypedView.ReadOnly = _editableObject.Current.ReadOnly;

            // The freshly loaded order counts as saved until a position is added or a save fails.
            Entity.Saved = true;
		}

		private void TypedView_DrugGroupChange(object sender, EventArgs e)
		{
			// The sender is the position whose drug group changed. If no remains row matches, the
			// position keeps its previous remains and price.
			OrderPosition op = (OrderPosition)sender;

			foreach (DrugGroupWithRemains dgwr in _drugGroupWithRemains)
			{
				if (op.DrugGroupId == dgwr.GroupId)
				{
					op.Remains = dgwr.Remains;
					op.Price = dgwr.Price;
					break;
				}
			}
		}

		private void TypedView_Print(object sender, EventArgs e)
		{
			// Printing needs a loaded order that has an id and no unsaved changes; otherwise the
			// click does nothing.
			if (_editableObject != null && _editableObject.Current.Id != null && _editableObject.Current.Saved)
			{
				OrderReportWorkItem report = new OrderReportWorkItem(_editableObject.Current);
				((Workspace)SmartApplication.Instance.TabWorkspace).ShowWorkItem(report);
			}
		}

        void BindingData_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
			if (_editableObject.Current.Saved)
			{
				_editableObject.Current.Saved = false;
			}
        }

        private void TypedView_Cancelled(object sender, EventArgs e)
		{
			try
			{
				// If the order operation throws, the read-only state is not refreshed and the
				// error goes to OnException.
				_editableObject.Current.CancelOrder();
				TypedView.ReadOnly = _editableObject.Current.ReadOnly;
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		private void TypedView_Accept(object sender, EventArgs e)
		{
			try
			{
				_editableObject.Current.AcceptOrder();
				TypedView.ReadOnly = _editableObject.Current.ReadOnly;
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		private void TypedView_Save(object sender, EventArgs e)
        {
            Save();
        }

		/// <summary>
		/// The presenter's save hook and the view's Save button share one save path.
		/// </summary>
		protected override void TryToSaveEntity()
		{
            Save();
        }

        void Save()
        {
            try
            {
                if (_editableObject != null && _editableObject.Current != null)
                {
                    // Saved becomes true only when Save returns without throwing; an exception
                    // sets it back to false, so printing stays blocked.
                    _editableObject.Current.Save();
                    _editableObject.Current.Saved = true;

                }
            }
            catch (Exception ex)
            {
                _editableObject.Current.Saved = false;
                OnException(ex);
            }
        }

        #endregion

		/// <summary>
		/// Works out the previous half-year period. For example, half-year 1 of year Y becomes
		/// half-year 2 of Y−1, and half-year 2 of Y becomes half-year 1 of Y.
		/// </summary>
		private List<OrderPosition> GetLatestOrderPositions(Order order)
        {
			//год и полгод предыдущего периода
			short year = order.Year;
			byte halfYear = order.HalfYear;
			if (halfYear == 1)
			{
				halfYear = 2;
				year--;
			}
			else
			{
				halfYear--;
			}

            List<Condition> conditions = new List<Condition>();
			conditions.Add(new Condition("_lpuId", Comparison.Equal, order.LpuId));
			conditions.Add(new Condition("_halfYear", Comparison.Equal, halfYear));
            conditions.Add(new Condition("_year", Comparison.Equal, year));
            conditions.Add(new Condition("_budget", Comparison.Equal, order.Budget));

            List<Order> latestOrders = Directory<Order>.Get(Proxy.Instance, conditions);
            // Positions are returned only when exactly one order matches LPU, period and budget;
            // zero or several matches give an empty list.
            if (latestOrders.Count == 1)
            {
                List<Condition> _conditions = new List<Condition>();
                _conditions.Add(new Condition("_orderId", Comparison.Equal, latestOrders[0].Id));
                List<OrderPosition> latestOrderPositions = Directory<OrderPosition>.Get(Proxy.Instance, _conditions);
				return latestOrderPositions;
            }

			return new List<OrderPosition>();
        }
	}
}
