/*
 * Loads and prints a drug remains report for the view that this presenter drives. When the view is
 * set, the presenter subscribes to the view's refresh and print events and runs a background load
 * with argument true, which fetches the lookup lists. Each refresh runs the load with argument
 * false, which turns the view's report parameters into a filter dictionary and fetches the remains
 * rows. The completion handler tells the two results apart by how many items they hold and binds
 * them to the view. The divisions field is filled by the first load and read by later refreshes,
 * so lookups must be loaded before a report is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Controls;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using Controls.PrintingLinks;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using DevExpress.XtraPrintingLinks;

namespace Client
{
	internal class BalanceOfDrugPresenter : Presenter<IBalanceOfDrugView>
	{

		/// <summary>
		/// Matches the receiving and not-received divisions from ConstDirectory; DoWork uses it to
		/// drop those two divisions when the user belongs to a pharmacy.
		/// </summary>
		private static Predicate<WarehouseDivision> predicate = delegate(WarehouseDivision div)
		{
			if (div.Id == ConstDirectory.Inst.ReceivingDivision
				|| div.Id == ConstDirectory.Inst.NotReceivedDivision)
			{
				return true;
			}
			return false;
		};

		/// <summary>
		/// Set during the lookup load and read during the report load, where its count is compared
		/// with the selected division ids; it stays empty until the first load finishes.
		/// </summary>
		private List<WarehouseDivision> divisions = new List<WarehouseDivision>();

		/// <summary>
		/// Matches rows whose FinishCount is exactly zero, so those rows are removed; rows with any
		/// other FinishCount, including negative values, stay in the report.
		/// </summary>
		private static Predicate<RemainsCustomReport> remainsPredicate = delegate(RemainsCustomReport item)
		   {
			   if (item.FinishCount == 0)
			   {
				   return true;
			   }
			   return false;
		   };

		#region Методы Presenter'а

		protected override string GetCaption()
		{
			return "Остатки товаров";
		}

		protected override void OnViewSet()
		{
			base.OnViewSet();

			TypedView.PrintReport += new EventHandler(TypedView_PrintReport);
			TypedView.RefreshReport += new EventHandler(TypedView_RefreshReport);
			TypedView.PrintPrice += new EventHandler(TypedView_PrintPrice);

			// Progress is switched off again in LoadEntityBck_RunWorkerCompleted on both the error
			// path and the success path.
			TypedView.ShowProgress = true;

			// The argument true selects the lookup branch in LoadEntityBck_DoWork instead of the
			// report branch.
			RunAsyncLoad(true);
		}

		/// <summary>
		/// Процесс загрузки данных в DoWork
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
			List<object> bckResult = new List<object>();

			// e.Argument is the bool passed to RunAsyncLoad: true loads the lookup lists, false
			// builds and runs the remains report.
			if ((bool)e.Argument)
			{
				List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance);
				// The list is replaced by its grouped form; DrugToIdConverter later reads GroupId,
				// so the drug filter carries group ids.
				drugs = DrugHelper.GetDrugViewGroups(drugs);
				bckResult.Add(drugs);

				// The OR condition selects organizations whose type is either Pharmacy or
				// Warehouse.
				LogicalOperation operation = new LogicalOperation(LogicalOperationType.Or);
				operation.Conditions.Add(
					new Condition("_organizationTypeId",
					Comparison.Equal,
					OrganizationType.Pharmacy));
				operation.Conditions.Add(
					new Condition("_organizationTypeId",
					Comparison.Equal,
					OrganizationType.Warehouse));

				List<OrganizationView> organizations = Directory<OrganizationView>.Get(Proxy.Instance, operation);
				bckResult.Add(organizations);

				// Wrapping the result in a new list makes the RemoveAll below act on this
				// presenter's own list and not on the list Directory returned.
				divisions = new List<WarehouseDivision>(Directory<WarehouseDivision>.Get(Proxy.Instance));

				if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
				{
					divisions.RemoveAll(predicate);
				}

				// The order of the Add calls fixes the result indexes 0 to 3 (drugs,
				// organizations, divisions, producers) that the completion handler relies on.
				bckResult.Add(divisions);

				List<OrganizationView> producers = Directory<OrganizationView>.Get(Proxy.Instance,
					new Condition("_organizationTypeId",
					Comparison.Equal,
					OrganizationType.Producer));

				bckResult.Add(producers);
			}
			else
			{
				// Формируем дату остатков
				DateTime startDate = DateTime.Today;
				ReportParameters reportParameters = TypedView.ReportParameters;
				// With no date chosen, the remains are taken as of today.
				if (reportParameters.StartDate != null)
					startDate = (DateTime)reportParameters.StartDate;

				// Формируем идентификаторы выбранных медикаментов
				List<object> drugIds = reportParameters.Filters.DrugList.ConvertAll<object>(DrugToIdConverter);

				// Формируем идентификаторы выбранных производителей
				List<object> producerIds = reportParameters.Filters.ProducerList.ConvertAll<object>(ProducerToIdConverter);

				// Формируем идентификаторы выбранных отделов склада
				List<object> divisionIds = reportParameters.WarehouseDivisionList;
				// When every loaded division is selected, the division filter is dropped. For
				// example, with 5 divisions loaded and 5 selected, no division filter is sent;
				// with 3 of 5 selected, those 3 ids are sent.
				if (divisionIds != null && divisionIds.Count == divisions.Count)
				{
					divisionIds = null;
				}

				// Формируем группировку отчёта
				List<CustomReportGrouping> groupList = new List<CustomReportGrouping>();
				// The groupings are passed to GetRemains in this order, from organization down to
				// price.
				groupList.Add(CustomReportGrouping.Organization);
				groupList.Add(CustomReportGrouping.WarehouseDivision);
				groupList.Add(CustomReportGrouping.DrugForm);
				groupList.Add(CustomReportGrouping.DrugGroup);
				groupList.Add(CustomReportGrouping.FinanceSource);
				groupList.Add(CustomReportGrouping.Drug);
				groupList.Add(CustomReportGrouping.Price);

				// Формируем идентификаторы выбранных организаций
				List<object> organizationIds = new List<object>();
				// The list always holds the single selected organization id, so the
				// OrganizationList filter below is always added.
				organizationIds.Add(reportParameters.OrganizationId);

				Dictionary<CustomReportFilters, object> filters = new Dictionary<CustomReportFilters, object>();
				if (organizationIds.Count > 0)
				{
					filters.Add(CustomReportFilters.OrganizationList, organizationIds);
				}

				if (producerIds.Count > 0)
				{
					filters.Add(CustomReportFilters.ProducerList, producerIds);
				}

				if (divisionIds != null && divisionIds.Count > 0)
				{
					filters.Add(CustomReportFilters.WarehouseDivisionList, divisionIds);
				}

				// Budget and StartDate are always sent. The list filters are sent only when
				// non-empty, and the purchase filters only when non-null.
				filters.Add(CustomReportFilters.Budget, (byte)reportParameters.Budget);
				filters.Add(CustomReportFilters.StartDate, startDate);

				if (drugIds.Count > 0)
				{
					filters.Add(CustomReportFilters.DrugList, drugIds);
				}

				if (reportParameters.Filters.PurchaseYear != null)
				{
					filters.Add(CustomReportFilters.PurchaseYear, reportParameters.Filters.PurchaseYear);
				}

				if (reportParameters.Filters.PurchasePeriod != null)
				{
					filters.Add(CustomReportFilters.PurchasePeriod, reportParameters.Filters.PurchasePeriod);
				}

				List<RemainsCustomReport> remainsList =
					RemainsCustomReport.GetRemains(
					Proxy.Instance,
					groupList,
					CustomReportGrouping.None,
					filters,
					User.Instance.UserId);

				// Zero-balance rows are removed on the client after the server returns them.
				remainsList.RemoveAll(remainsPredicate);
				bckResult.Add(remainsList);
			}
			// The result holds four lists for the lookup load and one list for the report load.
			e.Result = bckResult;
		}


		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// On failure, nothing is bound; the progress indicator is hidden and the exception
			// goes to OnException.
			if (e.Error != null)
			{
				TypedView.ShowProgress = false;
				OnException(e.Error);
				return;
			}

			List<object> bckResult = (List<object>)e.Result;
			// A count above one means the lookup load (four items); otherwise item 0 is the
			// remains list.
			if (bckResult.Count > 1)
			{
				TypedView.DrugBindingSource.DataSource = bckResult[0];
				TypedView.OrganizationsBindingSource.DataSource = bckResult[1];
				TypedView.DefaultOrganizationId = User.Instance.OrganizationId;
				TypedView.WarehouseDivisionBindingSource.DataSource = bckResult[2];
				TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
				TypedView.OrganizationDrugProducerBindingSource.DataSource = bckResult[3];
				TypedView.PurchasePeriodBindingSource.DataSource = ConstDirectory.Inst.PurchasePeriod;
				// Regional is applied as the default budget only when no budget is already set in
				// the parameters.
				if (TypedView.ReportParameters.Budget == null)
				{
					TypedView.DefaultBudget = (byte)Budget.Regional;
				}
			}
			else
			{
				TypedView.PharmacyRemainsBindingSource.DataSource = bckResult[0];
			}
			TypedView.ShowProgress = false;
		}

		/// <summary>
		/// Returns the group id instead of the drug id, to match the grouped list built by
		/// DrugHelper.GetDrugViewGroups.
		/// </summary>
		private object DrugToIdConverter(DrugView drug)
		{
			return drug.GroupId;
		}

		private object ProducerToIdConverter(OrganizationView producer)
		{
			return producer.Id;
		}

		#endregion

		#region Обработчики событий

		/// <summary>
		/// Each refresh reloads the report with the view's current parameters; the lookup lists are
		/// not fetched again.
		/// </summary>
		private void TypedView_RefreshReport(object sender, EventArgs e)
		{
			TypedView.ShowProgress = true;
			RunAsyncLoad(false);
		}

		/// <summary>
		/// Builds a composite print document with a title block, a filter summary and the view's
		/// grid, then shows it in a modal preview.
		/// </summary>
		private void TypedView_PrintReport(object sender, EventArgs e)
		{
			ReportParameters reportParameters = TypedView.ReportParameters;
			PrintingSystem ps = new PrintingSystem();
			ps.ShowMarginsWarning = false;

			CompositeLink compositeLink = new CompositeLink(ps);

			// Формируем заголовок отчёта

			
			WrappedStringListHeaderLink reportHeaderLink = new WrappedStringListHeaderLink(new Font("Arial", 14));
			reportHeaderLink.List = new string[2];
			if (reportParameters.StartDate != null)
			{
				reportHeaderLink.List[0] = "Остаток товаров на " + ((DateTime)reportParameters.StartDate).ToShortDateString();
			}
			else
			{
				reportHeaderLink.List[0] = "Остаток товаров на " + DateTime.Today.ToShortDateString();
			}
			reportHeaderLink.List[1] = " ";

			reportHeaderLink.CreateDocument(ps);
			compositeLink.Links.Add(reportHeaderLink);
		

			// Формируем заголовок фильтров
			WrappedStringListHeaderLink filterHeaderLink = new WrappedStringListHeaderLink(new Font("Arial", 10));
			// Four lines: organization, division (left empty when no division text is given),
			// budget, and an empty spacer.
			filterHeaderLink.List = new string[4];
			filterHeaderLink.List[0] = "Организация: " + reportParameters.OrganizationDisplyText;
			if (reportParameters.WarehouseDivisionDisplayText != "")
				filterHeaderLink.List[1] = "Отдел склада: " + reportParameters.WarehouseDivisionDisplayText;
			else
				filterHeaderLink.List[1] = "";
			filterHeaderLink.List[2] = "Бюджет: " + reportParameters.BudgetDisplyText;
			filterHeaderLink.List[3] = "";
			filterHeaderLink.CreateDocument(ps);
			compositeLink.Links.Add(filterHeaderLink);


			// Формируем печать таблицы

			PrintableComponentLink printableComponentLink = new PrintableComponentLink(ps);
			// The grid is printed as the view currently shows it, so the printout follows the
			// current on-screen state of the grid.
			printableComponentLink.Component = TypedView.ReportGrid;
			printableComponentLink.CreateDocument(ps);

			compositeLink.Links.Add(printableComponentLink);

			// The composite lays the links out in the order they were added: title, filters, then
			// grid.
			compositeLink.CreateDocument(ps);

			// The preview's main menu is hidden, and the commands listed below are hidden as well,
			// including export, file, page setup and the print dialog.
			ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;

			ps.SetCommandVisibility(new PrintingSystemCommand[]
			{
				PrintingSystemCommand.Background,
				PrintingSystemCommand.EditMarginPaper,
				PrintingSystemCommand.File,
				PrintingSystemCommand.ClosePageSetupForm,
				PrintingSystemCommand.OpenPageSetupForm,
				PrintingSystemCommand.Parameters,
				PrintingSystemCommand.PrintDialog,
				PrintingSystemCommand.StopPageBuilding,
				PrintingSystemCommand.ChangeDocumentType,
				PrintingSystemCommand.ExportCsv,
				PrintingSystemCommand.ExportFile,
				PrintingSystemCommand.ExportGraphic,
				PrintingSystemCommand.ExportHtm,
				PrintingSystemCommand.ExportMht,
				PrintingSystemCommand.ExportPdf,
				PrintingSystemCommand.ExportRtf,
				PrintingSystemCommand.ExportTxt,
				PrintingSystemCommand.ExportXls,
				PrintingSystemCommand.ExportXps,
				PrintingSystemCommand.ShowPrintStatusDialog
			},
			CommandVisibility.None);

			// The page is set to A4 portrait before the preview opens.
			ps.PageSettings.PaperKind = PaperKind.A4;
			ps.PageSettings.Landscape = false;
			ps.PageSettings.AssignDefaultPrinterSettings(new PrinterSettingsUsing(false, true, true));

			// ShowDialog blocks until the user closes the preview.
			ps.PreviewFormEx.ShowDialog();
		}

		/// <summary>
		/// Builds the same document as TypedView_PrintReport, from the same grid and filter lines;
		/// only the title prefix differs.
		/// </summary>
		private void TypedView_PrintPrice(object sender, EventArgs e)
		{
			ReportParameters reportParameters = TypedView.ReportParameters;
			PrintingSystem ps = new PrintingSystem();
			ps.ShowMarginsWarning = false;

			CompositeLink compositeLink = new CompositeLink(ps);

			// Формируем заголовок отчёта


			WrappedStringListHeaderLink reportHeaderLink = new WrappedStringListHeaderLink(new Font("Arial", 14));
			reportHeaderLink.List = new string[2];
			if (reportParameters.StartDate != null)
			{
				reportHeaderLink.List[0] = "Прайс-лист продукции на " + ((DateTime)reportParameters.StartDate).ToShortDateString();
			}
			else
			{
				reportHeaderLink.List[0] = "Прайс-лист продукции на " + DateTime.Today.ToShortDateString();
			}
			reportHeaderLink.List[1] = " ";

			reportHeaderLink.CreateDocument(ps);
			compositeLink.Links.Add(reportHeaderLink);


			// Формируем заголовок фильтров
			WrappedStringListHeaderLink filterHeaderLink = new WrappedStringListHeaderLink(new Font("Arial", 10));
			filterHeaderLink.List = new string[4];
			filterHeaderLink.List[0] = "Организация: " + reportParameters.OrganizationDisplyText;
			if (reportParameters.WarehouseDivisionDisplayText != "")
				filterHeaderLink.List[1] = "Отдел склада: " + reportParameters.WarehouseDivisionDisplayText;
			else
				filterHeaderLink.List[1] = "";
			filterHeaderLink.List[2] = "Бюджет: " + reportParameters.BudgetDisplyText;
			filterHeaderLink.List[3] = "";
			filterHeaderLink.CreateDocument(ps);
			compositeLink.Links.Add(filterHeaderLink);


			// Формируем печать таблицы

			PrintableComponentLink printableComponentLink = new PrintableComponentLink(ps);
			printableComponentLink.Component = TypedView.ReportGrid;
			printableComponentLink.CreateDocument(ps);

			compositeLink.Links.Add(printableComponentLink);

			compositeLink.CreateDocument(ps);

			ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;

			ps.SetCommandVisibility(new PrintingSystemCommand[]
			{
				PrintingSystemCommand.Background,
				PrintingSystemCommand.EditMarginPaper,
				PrintingSystemCommand.File,
				PrintingSystemCommand.ClosePageSetupForm,
				PrintingSystemCommand.OpenPageSetupForm,
				PrintingSystemCommand.Parameters,
				PrintingSystemCommand.PrintDialog,
				PrintingSystemCommand.StopPageBuilding,
				PrintingSystemCommand.ChangeDocumentType,
				PrintingSystemCommand.ExportCsv,
				PrintingSystemCommand.ExportFile,
				PrintingSystemCommand.ExportGraphic,
				PrintingSystemCommand.ExportHtm,
				PrintingSystemCommand.ExportMht,
				PrintingSystemCommand.ExportPdf,
				PrintingSystemCommand.ExportRtf,
				PrintingSystemCommand.ExportTxt,
				PrintingSystemCommand.ExportXls,
				PrintingSystemCommand.ExportXps,
				PrintingSystemCommand.ShowPrintStatusDialog
			},
			CommandVisibility.None);

			ps.PageSettings.PaperKind = PaperKind.A4;
			ps.PageSettings.Landscape = false;
			ps.PageSettings.AssignDefaultPrinterSettings(new PrinterSettingsUsing(false, true, true));

			ps.PreviewFormEx.ShowDialog();
		}

		#endregion
	}
}
