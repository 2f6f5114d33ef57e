/*
 * Drives a journal screen that lists not-imported prescriptions, optionally limited to one
 * PrescriptionState given to the constructor. OnViewSet loads the organizations the user may see,
 * wires delete and change-state handlers by permission, and picks a search panel. A search stores
 * its condition and loads rows on a background worker, and the completed handler binds them and
 * shapes the grid columns for the state. RefreshEntity later re-queries single rows with that
 * stored condition, so no row is refreshed until a search has run.
 */
using System;
using System.Collections.Generic;
using Controls;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using System.Windows.Forms;
using System.Reflection;
using ClientProxy = GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
	internal class NotImportedPrescriptionJournalPresenter : Presenter<IPrescriptionJournalView>
	{
		#region Overrides
		protected override string GetCaption()
		{
			System.Text.StringBuilder caption = new System.Text.StringBuilder("Журнал неимпортированных рецептов");
			return caption.ToString();
		}
		#endregion
		#region Fields
		/// <summary>
		/// Last condition sent by a search. RefreshEntity and GetEntityView use it to decide
		/// whether a changed prescription still belongs in the list, and it stays null until the
		/// first search.
		/// </summary>
		private LogicalOperation _searchCondition;
		/// <summary>
		/// Null means the journal shows every state except Canceled; otherwise only rows in this
		/// state are loaded.
		/// </summary>
		private PrescriptionState? _prescriptionState = null;
		#endregion

		#region .ctor
		public NotImportedPrescriptionJournalPresenter()
		{
		}

		public NotImportedPrescriptionJournalPresenter(PrescriptionState prescriptionState)
		{
			_prescriptionState = prescriptionState;
		}
		#endregion

		#region Handlers
		protected override void OnViewSet()
		{
			base.OnViewSet();

			List<OrganizationView> organizations;

			try
				{
					// Users with GetPrescriptions see all LPU and pharmacy organizations, as do
					// users viewing the Imported journal with the one-organization import right.
					// Everyone else gets only their own organization.
					if (User.Instance.Actions.Contains(ActionCode.GetPrescriptions)
					    || ((_prescriptionState == PrescriptionState.Imported) && User.Instance.Actions.Contains(ActionCode.GetImportedPrescriptionsOfOneOrganization)))
					{
						var organizationTypes = new List<Guid>();
						organizationTypes.Add(GALBERIX.DrugBenefit.Entities.OrganizationType.Lpu);
						organizationTypes.Add(GALBERIX.DrugBenefit.Entities.OrganizationType.Pharmacy);
                        var condition = new Condition("_organizationTypeId", Comparison.In, organizationTypes);
						organizations = Directory<OrganizationView>.Get(ClientProxy.Proxy.Instance, condition);
					}
					else
					{
						var condition = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);
						organizations = Directory<OrganizationView>.Get(ClientProxy.Proxy.Instance, condition);
					}

					// The delete handler is attached for the unfiltered journal, or when the user
					// holds the delete action that matches this journal's state.
					if ((_prescriptionState == null) ||
					    ((_prescriptionState == PrescriptionState.NotImported || _prescriptionState == PrescriptionState.Returned) && User.Instance.Actions.Contains(ActionCode.DeleteNotImportedPrescriptionOfOneOrganization)) ||
					    (_prescriptionState == PrescriptionState.Imported && User.Instance.Actions.Contains(ActionCode.DeleteImportedPrescriptionOfOneOrganization)) ||
					    (_prescriptionState == PrescriptionState.NoGoods && User.Instance.Actions.Contains(ActionCode.DeleteNoGoodsPrescriptionOfOneOrganization)))
					{
						TypedView.CanDeleteJournalElement = false;
						TypedView.DeleteSelected += TypedView_DeleteSelected;
					}
					if (User.Instance.Actions.Contains(ActionCode.GetPrescriptions))
					{
						// Target states offered in the change-state menu: Imported rows can go
						// back to NotImported or NoGoods, and Canceled rows to NotImported. Every
						// other state passes an empty list.
						var states = new List<PrescriptionState>();
						if (_prescriptionState == PrescriptionState.Imported)
						{
							states.Add(PrescriptionState.NotImported);
							states.Add(PrescriptionState.NoGoods);
						}
						else if (_prescriptionState == PrescriptionState.Canceled)
						{
							states.Add(PrescriptionState.NotImported);
						}

						TypedView.InitChangeStateMenu(states);

						TypedView.ChangePrescriptionState +=
							TypedView_ChangePrescriptionState;
					}

				}
				catch (Exception ex)
				{
					// Returning here leaves the search panel, SearchBegin and double-click
					// handlers unwired, so the screen cannot search after a load failure.
					OnException(ex);
					return;
				}

				// NoGoods and NotImported journals use the LPU search panel, and all others use
				// the general one. Both get the same organization list.
				if (_prescriptionState == PrescriptionState.NoGoods || _prescriptionState == PrescriptionState.NotImported)
				{
					TypedView.Journal.JournalSearch = new PrescriptionLpuSearchPanel();

					((PrescriptionLpuSearchPanel) TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = organizations;
					if (User.Instance.Actions.Contains(ActionCode.GetPrescriptions))
					{
						((PrescriptionLpuSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = true;
					}
					else
					{
						((PrescriptionLpuSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = false;
						((PrescriptionLpuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
						((PrescriptionLpuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.Buttons[1].Visible = false;
					}

				}
				else
				{

					TypedView.Journal.JournalSearch = new PrescriptionSearchPanel();

					((PrescriptionSearchPanel) TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = organizations;
					// The general panel also unlocks the lookup for the Imported journal when the
					// user holds the one-organization import right, matching the rule used to load
					// organizations.
					if (User.Instance.Actions.Contains(ActionCode.GetPrescriptions) 
                        || ((_prescriptionState == PrescriptionState.Imported) && User.Instance.Actions.Contains(ActionCode.GetImportedPrescriptionsOfOneOrganization)))
					{
						((PrescriptionSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = true;
					}
					else
					{
						((PrescriptionSearchPanel) TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = false;
						((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
						((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.Buttons[1].Visible = false;
					}

				}
			
			TypedView.Journal.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
			TypedView.Journal.JournalDoubleClick += Journal_JournalDoubleClick;
		}


		private void TypedView_ChangePrescriptionState(ChangePrescriptionStateEventArgs args)
		{
			try
			{
				// GetSelected is cast to NotImportedPrescriptionView, so the journal is expected
				// to hold only that view type.
				var journalItem = (NotImportedPrescriptionView) TypedView.Journal.GetSelected();


				if (journalItem == null)
				{
					// Thrown only to reach the catch below, which reports it through OnException.
					throw new BusinessLogicException("Рецепт не выбран");
				}


				var prescription = (NotImportedPrescription) journalItem.GetExtendEntity();

				prescription.RestoreState(args.State);
				// The row is removed locally because its state no longer matches this journal, and
				// no reload is needed.
				TypedView.Journal.JournalBindingSource.Remove(journalItem);
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		private void TypedView_DeleteSelected(object sender, EventArgs e)
		{
			// Nothing happens unless the user confirms with OK.
			var result = MessageBox.Show("Вы действительно хотите удалить выбранный рецепт?", "Удаление",
												MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			if (result == DialogResult.OK)
			{
				try
				{
					var journalItem = (NotImportedPrescriptionView) TypedView.Journal.GetSelected();

					if (journalItem == null)
					{
						throw new BusinessLogicException("Рецепт не выбран");
					}

					// Rows already in Canceled state are refused before calling Cancel again.
					if (journalItem.State == PrescriptionState.Canceled)
					{
						throw new BusinessLogicException("Рецепт уже удален");
					}

					var prescription = (NotImportedPrescription) journalItem.GetExtendEntity();

					prescription.Cancel();
					TypedView.Journal.JournalBindingSource.Remove(journalItem);
				}
				catch (Exception ex)
				{
					OnException(ex);
				}
			}
		}
		protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// A null argument leaves e.Result null, so the completed handler binds nothing.
			if (e.Argument != null)
			{
				var condition = (LogicalOperation)e.Argument;
				e.Result = LoadPrescriptionViews(condition);
			}
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Undoes the read-only and progress state set in JournalSearch_SearchBegin, whether
			// the load failed or not.
			TypedView.Journal.ShowProgression = false;

			TypedView.ReadOnly(false);

			if (e.Error != null)
			{
				// NullReferenceException gets special handling: its full inner-exception chain is
				// sent to the server as client activity info, and the user sees a generic retry
				// message instead.
				if (e.Error is NullReferenceException)
				{

					try
					{
						string messageBase = null;
						// Each exception in the chain adds its message, type and stack trace, and
						// entries after the first are preceded by a dashed separator. An error
						// with one inner exception therefore yields two blocks joined by that
						// separator.
						for (var exception = e.Error; exception != null; exception = exception.InnerException)
						{
							if (messageBase == null)
							{
								messageBase = string.Empty;
							}
							else
							{
								messageBase += "\n---------------------\n";
							}

							messageBase += string.Format("{0}\nException type: {1}\nStack trace: {2}", exception.Message,
														 exception.GetType(), exception.StackTrace);

							// A FaultException<string> also appends its Detail text.
							if (exception is System.ServiceModel.FaultException<string>)
							{
								messageBase += "\nFaultException.Detail: " + ((System.ServiceModel.FaultException<string>) exception).Detail;
							}
						}

						ClientProxy.Proxy.Instance.AddClientActivityInfo("Ошибка, приводящая к падению (NotImportedPrescriptionJournalPresenter)", messageBase, System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString(), User.Instance.UserId);
					}
					catch
					{
					}
					OnException(new BusinessLogicException("Произошла ошибка при получении данных. Попробуйте повторить поиск"));
					return;
				}

				OnException(e.Error);
				return;
			}

			if (e.Result != null)
			{
				var prescriptions = (List<NotImportedPrescriptionView>)e.Result;
				TypedView.Journal.SetData(prescriptions);

				TypedView.Journal.JournalGridView.Columns["PrescriptionNumber"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
				// Hides the columns that do not apply to the journal's state; the release columns
				// are hidden for NotImported rows.
				if (_prescriptionState == PrescriptionState.NotImported)
				{
					TypedView.Journal.JournalGridView.Columns["ReleaseDate"].Visible = false;
					TypedView.Journal.JournalGridView.Columns["ReleaseFio"].Visible = false;
					TypedView.Journal.JournalGridView.Columns["ReleaseDrugName"].Visible = false;
					TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].Visible = false;
					TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;
				}
				else if (_prescriptionState == PrescriptionState.Imported)
				{
					TypedView.Journal.JournalGridView.Columns["WriteOutEmployee"].Visible = false;
				}
				else if (_prescriptionState == PrescriptionState.Canceled)
				{
					TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;
				}
				else if (_prescriptionState == PrescriptionState.NoGoods)
				{
					TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;
				}

				// Price columns are hidden for every fixed state except Imported. The footer with
				// totals is shown for the Imported journal and the unfiltered one.
				if (_prescriptionState != null)
				{
					if (_prescriptionState != PrescriptionState.Imported)
					{
						TypedView.Journal.JournalGridView.Columns["Price"].Visible = false;

						TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].Visible = false;
					}
					else
					{
						TypedView.Journal.JournalGridView.OptionsView.ShowFooter = true;
					}
				}
				else
				{
					TypedView.Journal.JournalGridView.OptionsView.ShowFooter = true;
				}
				TypedView.Journal.JournalGridView.Columns["Price"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
				TypedView.Journal.JournalGridView.Columns["Price"].DisplayFormat.FormatString = "{0:c2}";
				TypedView.Journal.JournalGridView.Columns["Price"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
				// Column footers total ReleasePriceSum as currency and ReleaseDrugCount as a plain
				// sum.
				TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.FieldName = "ReleasePriceSum";
				TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
				TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.DisplayFormat = "{0:c2}";
				TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].SummaryItem.FieldName = "ReleaseDrugCount";
				TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;

				//Начало форматирования колонки
				TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
				TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].DisplayFormat.FormatString = "{0:c2}";

				foreach(DevExpress.XtraGrid.Columns.GridColumn column in this.TypedView.Journal.JournalGridView.Columns)
				{
					// Columns whose caption contains this word are widened to 150.
					if (column.Caption.Contains("Сумма"))
					{
						column.Width = 150;
					}
				}
				TypedView.Journal.JournalGridView.UpdateColumnsCustomization();
				// The group summary for ReleasePriceSum is added only when the second
				// group-summary slot does not already hold it. The check runs again on every
				// search.
				if ((this.TypedView.Journal.JournalGridView.GroupSummary.Count < 2) || (this.TypedView.Journal.JournalGridView.GroupSummary[1].FieldName != "ReleasePriceSum"))
				{
					TypedView.Journal.JournalGridView.GroupSummary.AddRange(new[] { new DevExpress.XtraGrid.GridGroupSummaryItem(
						DevExpress.Data.SummaryItemType.Sum,
						"ReleasePriceSum",
						null,
						"Итого: {0:c2}")
				});
				}
			}
			
		}

		private void JournalSearch_SearchBegin(SearchEventArgs args)
		{
			// An invalid search form is reported and no load starts.
			if (!args.ValidationResults.IsValid)
			{
				OnException(new BusinessLogicException(args.ValidationResults));
				return;
			}

			// The view stays read-only with progress shown until LoadEntityBck_RunWorkerCompleted
			// resets it.
			TypedView.ReadOnly(true);
			TypedView.Journal.ShowProgression = true;

			_searchCondition = args.Condition;

			RunAsyncLoad(args.Condition);
		}

		/// <summary>
		/// Runs on the background worker and changes the given condition in place before querying
		/// NotImportedPrescriptionView rows.
		/// </summary>
		private List<NotImportedPrescriptionView> LoadPrescriptionViews(LogicalOperation condition)
		{
			if (_prescriptionState != null)
			{
				// For Imported and NoGoods journals the pharmacy filter is dropped. The loop scans
				// two nested levels of LogicalOperation, and in each second-level operation it
				// removes the first child operation whose first entry is a Condition on
				// _pharmacyId. Given And[ Or[ And[_pharmacyId = x] ] ], the inner And is removed.
				if (_prescriptionState == PrescriptionState.Imported || _prescriptionState == PrescriptionState.NoGoods)
				{
					for (int i = 0; i < condition.Conditions.Count; i++)
					{
						if (condition.Conditions[i] is LogicalOperation)
						{
							LogicalOperation op = (LogicalOperation) condition.Conditions[i];


							for (int j = 0; j < op.Conditions.Count; j++)
							{
								if (op.Conditions[j] is LogicalOperation)
								{
									LogicalOperation op2 = (LogicalOperation) op.Conditions[j];


									// Casts the first child to Condition, so each nested operation
									// here must start with a Condition.
									if (((Condition) op2.Conditions[0]).FieldName == "_pharmacyId")
									{
										op.Conditions.RemoveAt(j);
										break;
									}
								}

							}

						}

					}
				}
				// A fixed state filters for exactly that state. With no state, only Canceled rows
				// are excluded.
				condition.Conditions.Add(new Condition("_state", Comparison.Equal, _prescriptionState));
			}
			else
			{
				condition.Conditions.Add(new Condition("_state", Comparison.NotEqual, PrescriptionState.Canceled));
			}
			var prescriptions = Directory.Get<NotImportedPrescriptionView>(ClientProxy.Proxy.Instance, condition, 0);

			return prescriptions;
		}

		/// <summary>
		/// Открытие рецепта по двойному щелчку
		/// </summary>
		private void Journal_JournalDoubleClick(object sender, EventArgs e)
		{
			// The Canceled journal does not open prescriptions.
			if (_prescriptionState == PrescriptionState.Canceled)
				return;
			var journalItem = TypedView.Journal.GetSelected();
			if (journalItem == null)
			{
				return;
			}

			// The institution for the opened work item comes first from the organization chosen in
			// whichever search panel is active.
			var institution = (OrganizationView)null;

			if (TypedView.Journal.JournalSearch is PrescriptionLpuSearchPanel)
			{
				institution =
					(OrganizationView)
						((PrescriptionLpuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.GetDataSourceRowByKeyValue
							(((PrescriptionLpuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue);
			}
			else if (TypedView.Journal.JournalSearch is PrescriptionSearchPanel)
			{
				institution =
					(OrganizationView)((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.GetDataSourceRowByKeyValue
						(((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue);
			}


			// With no organization chosen, the institution is looked up from the prescription
			// itself: the pharmacy for Imported and NoGoods, the write-out institution otherwise.
			// It is accepted only when exactly one organization matches.
			if (institution == null)
			{
				try
				{
					var prescription = (NotImportedPrescription)((NotImportedPrescriptionView)journalItem).GetExtendEntity();

					var organizations = new List<OrganizationView>();

					if (_prescriptionState == PrescriptionState.Imported || _prescriptionState == PrescriptionState.NoGoods)
					{
						organizations =
							Directory<OrganizationView>.Get(ClientProxy.Proxy.Instance,
															new Condition("_id", Comparison.Equal,
																		  prescription.PharmacyId));
					}
					else
					{
						organizations =
							Directory<OrganizationView>.Get(ClientProxy.Proxy.Instance,
															new Condition("_id", Comparison.Equal,
																		  prescription.WriteOutInstitutionId));
					}


					if (organizations.Count == 1)
					{
						institution = organizations[0];
					}
				}
				catch (Exception ex)
				{
					OnException(ex);
					return;
				}
			}
			// Only rows whose exact type is NotImportedPrescriptionView are opened; derived view
			// types are ignored.
			if (journalItem.GetType() == typeof(NotImportedPrescriptionView))
			{
				if (institution == null)
				{
					// As a last resort the user's own organization is used.
					List<OrganizationView> organization = null;

					try
					{
						organization =
							Directory<OrganizationView>.Get(ClientProxy.Proxy.Instance,
															new Condition("_id", Comparison.Equal,
																		  User.Instance.OrganizationId));
					}
					catch (Exception ex)
					{
						WorkItem.Presenter_ShowErrors(ex, null);
						return;
					}
					if (organization.Count != 1)
					{
						// Thrown outside any try, so it is not routed through OnException.
						throw new Exception("Невозможно загрузить текущую организацию");
					}

					institution = organization[0];
				}

				// The prescription opens in a new work item shown as a tab.
				var workitem = new NotImportedPrescriptionWorkItem(institution);

				workitem.EditPrescription((NotImportedPrescriptionView) journalItem);

				SmartApplication.Instance.TabWorkspace.ShowWorkItem(workitem);
			}
		}

		public override void RefreshEntity(GALBERIX.DrugBenefit.Entities.Entity entity, GALBERIX.DrugBenefit.Entities.EntityAction action)
		{
			// Before any search there is no filter to test rows against, so change notifications
			// are ignored.
			if (_searchCondition == null)
			{
				return;
			}

			BindingSource bindingSource = TypedView.Journal.JournalBindingSource;

			int itemIndex = -1;

			// Finds the row by Identifier. itemIndex stays -1 when the entity is not listed.
			for (int i = 0; i < bindingSource.Count; i++)
			{
				if (((Entity)bindingSource.List[i]).Identifier.Equals(entity.Identifier))
				{
					itemIndex = i;
					break;
				}
			}

			switch (action)
			{
				case EntityAction.ADD:
					// A new entity is added only if re-querying it with the search filter returns
					// a row. It is not checked against rows already listed.
					Entity createdEntity = GetEntityView(entity);

					if (createdEntity != null)
					{
						bindingSource.Add(createdEntity);
					}
					break;
				case EntityAction.DELETE:
					if (itemIndex != -1)
					{
						bindingSource.RemoveAt(itemIndex);
					}
					break;
				case EntityAction.SAVE:
					// On save the row is re-queried with the search filter. No match removes a
					// listed row, a match for an unlisted one adds it, and a match for a listed
					// one replaces it in place.
					Entity updatedEntity = GetEntityView(entity);

					if ((updatedEntity == null) && (itemIndex != -1))
					{
						bindingSource.RemoveAt(itemIndex);
					}
					else if ((updatedEntity != null) && (itemIndex == -1))
					{
						bindingSource.Add(updatedEntity);
					}
					else if ((updatedEntity != null) && (itemIndex != -1))
					{
						bindingSource.List[itemIndex] = updatedEntity;
					}
					break;
			}

			// Passing true also resets metadata, so the grid reloads the whole list after any of
			// the changes above.
			bindingSource.ResetBindings(true);
		}

		public override Type EntityType
		{
			// RefreshEntity relies on this type, because GetEntityView casts each entity to
			// NotImportedPrescription.
			get { return typeof(NotImportedPrescription); }
		}

		private Entity GetEntityView(Entity entity)
		{
			// Combines the last search's conditions with an _id match, so only a prescription that
			// still satisfies the search comes back. An entity that no longer matches yields null.
			var condition = new LogicalOperation(LogicalOperationType.And);

			//Обновляем запись с таким же запрос
			if (_searchCondition != null)
			{
				condition.Conditions.AddRange(_searchCondition.Conditions);
			}

			Entity result = null;
			Directory<PrescriptionView>.ClearCache();
			condition.Conditions.Add(new Condition("_id", Comparison.Equal, ((NotImportedPrescription)entity).Id));

			var contracts = Directory.Get<NotImportedPrescriptionView>(ClientProxy.Proxy.Instance, condition, 0);

			// The result is kept only when exactly one row matches; zero or several rows give
			// null.
			if (contracts.Count == 1)
			{
				result = contracts[0];
			}

			return result;
		}
		#endregion
	}
}
