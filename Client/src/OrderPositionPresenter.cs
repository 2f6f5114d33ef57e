/*
 * Searches accepted order positions by year, "_halfYear" and funding source. OnViewSet sets the
 * default filters and runs a load with no conditions, which fills only the lookup lists.
 * TypedView_Find builds conditions and runs the load again. The background work adds the
 * accepted-state filter before querying, and completion binds the result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;

namespace Client {
	class OrderPositionPresenter : Presenter<IOrderPositionView> {
		protected override string GetCaption() {
			return "Позиции заявки на закупку ЛС";
		}

		protected override void OnViewSet() {
			base.OnViewSet();
			// обработчик поиска
			TypedView.Find += new EventHandler(TypedView_Find);
			// инициализация
			TypedView.Year.EditValue = DateTime.Now.Year;
			TypedView.Budget.Properties.DataSource = ConstDirectory.Inst.FinSource;
			// Stored as a byte to match the (byte) cast in TypedView_Find.
			TypedView.Budget.EditValue = (byte)1;
			RunAsyncLoad(null);
		}

		private void TypedView_Find(object sender, EventArgs e) {
			List<Condition> conditions = new List<Condition>();
			conditions.Add(new Condition("_year", Comparison.Equal, TypedView.Year.EditValue));
			// The selected quarter's Id is compared to "_halfYear". A selected ByteRef is
			// required, or the cast fails.
			conditions.Add(new Condition("_halfYear", Comparison.Equal, ((ByteRef)TypedView.Quarter.SelectedItem).Id));
			// Budget - финансирование
			if (TypedView.Budget.EditValue != null) {
				// With no funding source chosen, no budget filter is applied.
				conditions.Add(new Condition("_budget", Comparison.Equal, (byte)TypedView.Budget.EditValue));
			}
			RunAsyncLoad(conditions);
		}

		/// <summary>
		/// Each run, including every search, rebuilds the quarter list and reloads all drugs and
		/// organizations.
		/// </summary>
		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e) {
			List<ByteRef> quarters = new List<ByteRef>();
			quarters.Add(new ByteRef(1, "1"));
			quarters.Add(new ByteRef(2, "2"));
			quarters.Add(new ByteRef(3, "3"));
			quarters.Add(new ByteRef(4, "4"));
			TypedView.Quarter.ValueMember = "Id";
			TypedView.Quarter.DisplayMember = "Value";
			TypedView.Quarter.DataSource = quarters;

			// Сформируем список препаратов
			TypedView.DrugBindingSource.DataSource = Directory<Drug>.Get(Proxy.Instance);

			// Получим список учреждений
			TypedView.OrganizationBindingSource.DataSource = Directory<Organization>.Get(Proxy.Instance);

			// The initial null argument leaves Result null, so completion binds nothing.
			if (e.Argument != null) {
				List<Condition> conditions = e.Argument as List<Condition>;
				// Appends to the caller's list, so the accepted-state filter always joins the
				// search conditions.
				conditions.Add(new Condition("_orderState", Comparison.Equal, OrderState.Accepted));
				List<OrderPositionsView> entities = Directory<OrderPositionsView>.Get(Proxy.Instance, conditions);
				e.Result = entities;
			}
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if (e.Error != null) {
				OnException(e.Error);
				return;
			}
			// Skipped on the initial load, which returns no result.
			if (e.Result != null) {
				List<OrderPositionsView> orders = e.Result as List<OrderPositionsView>;
				TypedView.BindingData.DataSource = orders;
			}
		}
	}
}
