/*
 * Drives an inventory document editor: it loads the document and its lookup lists on a background
 * worker, binds them to the view and tracks unsaved edits through the document's Saved flag.
 * Expected stock is fetched on a second worker and merged into one inventory position per drug
 * batch. Saving, printing and posting deficits or surpluses all run through Saved. Deficit and
 * surplus posting open separate work items whose completion marks the matching Transacted flag.
 * ApplyViewGUI turns those flags and whether the document has an Id into read-only and enabled
 * states on view controls addressed by index.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using Client.Reports.Inventory;

namespace Client
{
	class InventoryPresenter : Presenter<IInventoryView>
	{

		#region Fields

		/// <summary>
		/// Wraps the loaded document; it stays null until LoadEntityBck_RunWorkerCompleted runs,
		/// and every handler except GetCaption dereferences it without a check.
		/// </summary>
		protected EditableObject<InventoryDocument> _editableObject;
		BackgroundWorker _requestRemainsBackgroundWorker = new BackgroundWorker();

		#endregion

		/// <summary>
		/// While the document is not loaded yet, only the plain title is returned; after loading,
		/// the document number and short date are appended.
		/// </summary>
		protected override string GetCaption()
		{
			if( _editableObject != null )
				return string.Format( "Инвентаризация №{0} от {1}", _editableObject.Current.DocNumber, _editableObject.Current.DocDate.ToShortDateString() );
			return "Инвентаризация";
		}

		/// <summary>
		/// Handlers are attached before the async load starts, and the progress indicator shown
		/// here is hidden by the load completion handler.
		/// </summary>
		protected override void OnViewSet()
		{
			base.OnViewSet();

			TypedView.Saving += TypedView_Saving;
			TypedView.Print += TypedView_Print;
			TypedView.ValueChanged += TypedView_ValueChanged;
			TypedView.RequestRemains += TypedView_RequestRemains;
			TypedView.TransactDeficit += TypedView_TransactDeficit;
			TypedView.TransactSurplus += TypedView_TransactSurplus;
			TypedView.CopyCount += TypedView_CopyCount;

			TypedView.ShowProgress = true;
			RunAsyncLoad(Entity);

			_requestRemainsBackgroundWorker.DoWork += _requestRemainsBackgroundWorker_DoWork;
			_requestRemainsBackgroundWorker.RunWorkerCompleted += _requestRemainsBackgroundWorker_RunWorkerCompleted;
		}

		/// <summary>
		/// Copies the expected count into the real count for every position, so each Difference
		/// becomes zero; ResetBindings(false) refreshes the displayed values without rebuilding the
		/// grid's columns.
		/// </summary>
		void TypedView_CopyCount( object sender, System.EventArgs e )
		{
			foreach( InventoryPosition position in _editableObject.Current.InventoryPositions )
				position.RealCount = position.ExpectedCount;

			TypedView.InventoryPositionBindingSource.ResetBindings(false);
		}

		/// <summary>
		/// Index 0 of the argument list holds the entity and index 1 holds the event sender, which
		/// DoWork casts to LogicalOperation as the query filter.
		/// </summary>
		void TypedView_RequestRemains( object sender, System.EventArgs e )
		{
			TypedView.ShowProgress = true;
			List<object> args = new List<object>();
			args.Add(Entity);
			args.Add(sender);
			_requestRemainsBackgroundWorker.RunWorkerAsync(args);
		}

		/// <summary>
		/// Adds conditions to the caller's filter in place, limiting it to the user's organization,
		/// invoice positions in Active or Certified state and drug items in Created state. The
		/// query runs off the UI thread.
		/// </summary>
		void _requestRemainsBackgroundWorker_DoWork( object sender, DoWorkEventArgs e )
		{
			LogicalOperation disposition = (LogicalOperation)(((List<object>)e.Argument)[1]);
			disposition.Conditions.Add( new Condition( "_organizationId", Comparison.Equal, User.Instance.OrganizationId ) );
			List<byte> PositionsState = new List<byte>();
			PositionsState.Add( (byte)InvoicePositionState.Active );
			PositionsState.Add( (byte)InvoicePositionState.Certified );
			disposition.Conditions.Add( new Condition( "_invoicePositionState", Comparison.In, PositionsState ) );
			List<int> DrugItemState = new List<int>();
			DrugItemState.Add( (int)GALBERIX.DrugBenefit.Entities.DrugItemState.Created );
			disposition.Conditions.Add( new Condition( "_drugItemState", Comparison.In, DrugItemState ) );

			List<WarehouseDrugs> result = Directory<WarehouseDrugs>.Get( Proxy.Instance, disposition );
			e.Result = result;
		}

		/// <summary>
		/// Rows from different warehouse divisions are merged when DrugId, ExpirationDate, Price
		/// and Series all match; counts are summed and the first row's InvoicePositionId and
		/// ProducerId are kept. For example, rows with counts 3 and 2 for the same batch give one
		/// position expecting 5.
		/// </summary>
		void _requestRemainsBackgroundWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			// On failure the progress indicator is not hidden here and the existing positions are
			// left unchanged.
			if( e.Error != null )
			{
				OnException( e.Error );
				return;
			}
			List<WarehouseDrugs> _DrugFundsList = (List<WarehouseDrugs>)e.Result;
			List<WarehouseDrugs> drugsByDivisions = new List<WarehouseDrugs>();
			foreach( WarehouseDrugs wd in _DrugFundsList )
			{
				WarehouseDrugs drugByDivision = drugsByDivisions.Find( pos => pos.DrugId == wd.DrugId && pos.ExpirationDate == wd.ExpirationDate && pos.Price == wd.Price && pos.Series == wd.Series );
				if( drugByDivision == null )
				{
					drugByDivision = new WarehouseDrugs(wd.DataProxy);
					drugByDivision.DrugId = wd.DrugId;
					drugByDivision.ExpirationDate = wd.ExpirationDate;
					drugByDivision.Price = wd.Price;
					drugByDivision.Series = wd.Series;
					drugByDivision.InvoicePositionId = wd.InvoicePositionId;
					drugByDivision.DecimalCount = wd.DecimalCount;
					drugByDivision.ProducerId = wd.ProducerId;
					drugsByDivisions.Add( drugByDivision );
				}
				else
					drugByDivision.DecimalCount += wd.DecimalCount;
			}

			// Every new position's ExpectedCount is the summed stock, and this list replaces the
			// document's positions entirely, so any real counts already entered are discarded.
			List<InventoryPosition> positions = new List<InventoryPosition>();
			foreach( WarehouseDrugs drug in drugsByDivisions )
			{
				InventoryPosition position = new InventoryPosition();
				position.ExpectedCount = drug.DecimalCount;
				position.InvoicePositionId = drug.InvoicePositionId;
				position.DrugId = drug.DrugId;
				position.ProducerId = drug.ProducerId;
				position.ExpirationDate = drug.ExpirationDate;
				position.DataProxy = drug.DataProxy;
				positions.Add( position );
			}
			_editableObject.Current.InventoryPositions = positions;
			TypedView.BindingData.ResetBindings( true );
			TypedView.ShowProgress = false;
		}

		/// <summary>
		/// Result list order is fixed: 0 document, 1 current organization, 2 warehouse divisions, 3
		/// producers, 4 invoice drug items; the completion handler reads them by these indices.
		/// </summary>
		protected override void LoadEntityBck_DoWork( object sender, DoWorkEventArgs e )
		{
			List<object> resList = new List<object>();

			InventoryDocument _doc = null;
			// The argument may be the document itself or a view that supplies one; for any other
			// type _doc stays null, the next dereference throws, and BackgroundWorker reports that
			// exception through e.Error.
			if (e.Argument is InventoryDocument )
				_doc = (InventoryDocument)e.Argument;
			else if( e.Argument is InventoryView )
			{
				_doc = (InventoryDocument)(((InventoryView)e.Argument).GetExtendEntity());
			}
			resList.Add( _doc );

			List<InventoryPosition> inventoryPositions = _doc.InventoryPositions;

			List<Organization> organizations = Directory<Organization>.Get( Proxy.Instance, new Condition( "_id", Comparison.Equal, User.Instance.OrganizationId ) );
			resList.Add(organizations);
			
			List<WarehouseDivision> warehouseDivisions = Directory<WarehouseDivision>.Get( Proxy.Instance, (Condition)null );
			resList.Add( warehouseDivisions );
			

			List<Organization> producers = Directory<Organization>.Get(Proxy.Instance, new Condition("_organizationType", Comparison.Equal, OrganizationType.Producer));
			resList.Add(producers);

			List<InvoiceCWDrugItem> invoicePositionList = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, (Condition)null);
			resList.Add( invoicePositionList );
			
			e.Result = resList;
		}

		/// <summary>
		/// Progress is hidden before the error check so the view does not stay busy after a failed
		/// load.
		/// </summary>
		protected override void LoadEntityBck_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			TypedView.ShowProgress = false;
			if( e.Error != null )
			{
				OnException( e.Error );
				return;
			}

			InventoryDocument curDoc = (InventoryDocument)((List<object>)e.Result)[0];
			ApplyViewGUI( curDoc );

			
			_editableObject = new EditableObject<InventoryDocument>( curDoc );
			Entity = _editableObject.Current;
			TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[2];
			TypedView.ProducersBindingSource.DataSource = ((List<object>) e.Result)[3];
			TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
			// A document without an Id is new and gets default division and budget values before
			// it is bound.
			if( _editableObject.Current.Id == null )
			{
				_editableObject.Current.WarehouseDivisionId = 1;
				_editableObject.Current.Budget = (byte)Budget.Regional;
			}
			TypedView.ValueChanged += TypedView_ValueChanged;
			TypedView.BindingData.DataSource = _editableObject.Current;
			// Control 1 receives the full name of the first organization matching the user's
			// organization id.
			List<Control> controlsList = TypedView.GetControls();
			( ( TextEdit )controlsList[ 1 ] ).Text = ( ( List<Organization> )( ( List<object> )e.Result )[ 1 ] )[ 0 ].FullName;
			
			List<InvoiceCWDrugItem> invPositionList = ( List<InvoiceCWDrugItem> )((List<object>)e.Result)[ 4 ];
			List<InvoiceCWDrugItem> positions = new List<InvoiceCWDrugItem>();
			// Keeps only the first invoice item for each DrugId, ExpirationDate, DrugPrice and
			// Series combination, so the lookup shows one row per batch.
			foreach( InvoiceCWDrugItem position in invPositionList )
			{
				InvoiceCWDrugItem item = positions.Find( pos => pos.DrugId == position.DrugId && pos.ExpirationDate == position.ExpirationDate && pos.DrugPrice == position.DrugPrice && pos.Series == position.Series );
				if( item == null )
					positions.Add( position );
			}
			TypedView.InvoicePositionsBindingSource.DataSource = positions;
			// A document that already has an Id starts as saved; a new one starts unsaved, so the
			// first Saving call stores it.
			if( _editableObject.Current.Id != null )
				_editableObject.Current.Saved = true;
			else
				_editableObject.Current.Saved = false;
		}

		/// <summary>
		/// Any edit in the view clears Saved, which makes Saving persist again and makes printing
		/// and posting ask for a save first.
		/// </summary>
		void TypedView_ValueChanged( object sender, System.EventArgs e )
		{
			_editableObject.Current.Saved = false;
		}

		#region Event Declaration

		event System.EventHandler _saveComplete;

		public event System.EventHandler SaveComplete
		{
			add
			{
				lock( this )
				{
					_saveComplete += value;
				}
			}
			remove
			{
				lock( this )
				{
					_saveComplete -= value;
				}
			}
		}
		#endregion

		/// <summary>
		/// Skips the round trip when nothing changed; the view stays disabled until TryToSaveEntity
		/// finishes.
		/// </summary>
		void TypedView_Saving( object sender, System.EventArgs e )
		{
			if( _editableObject.Current.Saved )
				 return;
			TypedView.Enabled = false;
			TryToSaveEntity();
		}

		/// <summary>
		/// Both reports need a saved document. The goods report receives printCount and the act
		/// report does not, and each opens in its own tab.
		/// </summary>
		void TypedView_Print(bool printCount)
		{
			if( !_editableObject.Current.Saved )
			{
				MessageBox.Show( "Необходимо сохранить документ", "Невозможно напечатать", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			{
				InventoryReportsWorkItem<GoodsInventoryReport> goodsInvReportWItem = new InventoryReportsWorkItem<GoodsInventoryReport>(_editableObject.Current, printCount);
				SmartApplication.Instance.TabWorkspace.ShowWorkItem( goodsInvReportWItem );
			}
			{
				InventoryReportsWorkItem<InventoryActReport> actInvReportWItem = new InventoryReportsWorkItem<InventoryActReport>(_editableObject.Current);
				SmartApplication.Instance.TabWorkspace.ShowWorkItem( actInvReportWItem );
			}
		}

		/// <summary>
		/// needToInsert is taken before Save so that work items are told ADD for a first save and
		/// SAVE for later ones. The view is re-enabled after the try block, so it comes back
		/// whether the save succeeds or fails.
		/// </summary>
		protected override void TryToSaveEntity()
		{
			try
			{
				_editableObject.Current.OrganizationId = User.Instance.OrganizationId;

				bool needToInsert = !_editableObject.Current.Id.HasValue;

				_editableObject.Current.Save();
				
				_editableObject.EndEdit();

				if( needToInsert )
					SmartApplication.Instance.UpdateWorkItems( _editableObject.Current, EntityAction.ADD );
				else
					SmartApplication.Instance.UpdateWorkItems( _editableObject.Current, EntityAction.SAVE );

				if( _saveComplete != null )
					_saveComplete( this, null );
				ApplyViewGUI(_editableObject.Current);
			}
			catch (System.Exception ex)
			{
				OnException(ex);
			}
			TypedView.Enabled = true;
		}

		/// <summary>
		/// A new document leaves controls 3 and 4 editable and enables only button 6; a stored one
		/// locks controls 3 and 4, disables button 6 and enables buttons 7 and 8 only while the
		/// deficit or surplus is not yet posted.
		/// </summary>
		protected void ApplyViewGUI(InventoryDocument invDoc)
		{
			List<Control> controlsList = TypedView.GetControls();
			if (invDoc.Id == null)
			{
				((LookUpEdit)controlsList[3]).Properties.ReadOnly = false;
				((CheckedComboBoxEdit)controlsList[4]).Properties.ReadOnly = false;
				((SimpleButton)controlsList[6]).Enabled = true;
				((SimpleButton)controlsList[7]).Enabled = false;
				((SimpleButton)controlsList[8]).Enabled = false;
			}
			else
			{
				((LookUpEdit)controlsList[3]).Properties.ReadOnly = true;
				((CheckedComboBoxEdit)controlsList[4]).Properties.ReadOnly = true;
				((SimpleButton)controlsList[6]).Enabled = false;
				if (!invDoc.DeficitTransacted)
					((SimpleButton)controlsList[7]).Enabled = true;
				else
					((SimpleButton)controlsList[7]).Enabled = false;
				if (!invDoc.SurplusTransacted)
					((SimpleButton)controlsList[8]).Enabled = true;
				else
					((SimpleButton)controlsList[8]).Enabled = false;
			}
		}

		/// <summary>
		/// Collects the invoice position ids of positions whose Difference is negative, then loads
		/// those invoice items to build write-off rows.
		/// </summary>
		private void TypedView_TransactDeficit(object sender, System.EventArgs e)
		{
			if (!_editableObject.Current.Saved)
            {
                MessageBox.Show("Необходимо сначала сохранить документ.", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
            }
			List<int> invPosIds = new List<int>();
			foreach (InventoryPosition position in _editableObject.Current.InventoryPositions)
				if (position.Difference < 0) 
				{
					invPosIds.Add(position.InvoicePositionId);
				}
			if (invPosIds.Count == 0)
			{
                MessageBox.Show("Нет позиций для списания.", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}
			
			List<WarehouseDrugs> warehouseDrugs = new List<WarehouseDrugs>();
			{
				List<Condition> conds = new List<Condition>();
				conds.Add(new Condition("_invoicePositionId", Comparison.In, invPosIds));
				List<InvoiceCWDrugItem> positions = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, conds);
				WarehouseDrugs item;
				foreach( InvoiceCWDrugItem position in positions )
				{
					 item = new WarehouseDrugs( Proxy.Instance );
					foreach(InventoryPosition invPos in _editableObject.Current.InventoryPositions)
					if (invPos.InvoicePositionId == position.InvoicePositionId)
					{
						// The shortage is stored as a positive count: Difference -3 gives
						// CountToReplace 3. It stays at its default when no position matches.
						item.CountToReplace = -invPos.Difference;
						break;
					}
					item.Price = position.DrugPrice;
					item.Series = position.Series;
					if (position.CertificateId != null )
					{
					item.CertificateId = position.CertificateId.Value;
					item.CertificateNumber = position.CertificateNumber;
					}
					if( position.AnalysisDate != null )
						item.AnalysisDate = position.AnalysisDate.Value;
					item.AnalysisNumber = position.AnalysisNumber;
					item.Budget = _editableObject.Current.Budget;
					if (position.CertificateId != null)
						item.CertificateId = position.CertificateId.Value;
					item.DocumentId = position.DocumentId;
					item.DocumentNumber = position.DocumentNumber;
					item.DrugId = position.DrugId;
					item.DrugCode = position.Drug.Code;
					item.DrugDosage = position.Dosage;
					item.ExpirationDate = position.ExpirationDate;
					item.InvoiceCreatedDate = position.DocumentDate;
					item.InvoicePositionState = position.InvoicePositionState;
					item.InvoicePositionId = position.InvoicePositionId.Value;
					item.Vat = position.Vat;
					if( _editableObject.Current.WarehouseDivisionId != null )
						item.WarehouseDivision_ID = _editableObject.Current.WarehouseDivisionId.Value;
					item.Budget = _editableObject.Current.Budget;
					item.OrganizationId = _editableObject.Current.OrganizationId;
					warehouseDrugs.Add(item);
				}
			}
			// Requires a saved document because Id.Value is read here; the deduction work item's
			// SaveComplete marks the deficit as posted.
			DeductionInvoiceWorkItem workItem = new DeductionInvoiceWorkItem( warehouseDrugs, _editableObject.Current.Id.Value);
			((DeductionInvoicePresenter)workItem.Presenter).SaveComplete += InventoryPresenter_SaveComplete;
			SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
			// Runs after the deduction window is shown, and no Saved check happens on this path.
			this.TryToSaveEntity();
		}

		/// <summary>
		/// Clearing Saved lets the next Saving call store the DeficitTransacted flag, and
		/// refreshing the view disables the deficit button.
		/// </summary>
		private void InventoryPresenter_SaveComplete(object sender, System.EventArgs e)
		{
			_editableObject.Current.Saved = false;
			_editableObject.Current.DeficitTransacted = true;
			ApplyViewGUI(_editableObject.Current);
		}

		/// <summary>
		/// Only positions with a positive Difference, where the real count exceeds the expected
		/// count, are passed to the surplus invoice.
		/// </summary>
		private void TypedView_TransactSurplus(object sender, System.EventArgs e)
		{
			if (!_editableObject.Current.Saved)
            {
                MessageBox.Show("Необходимо сначала сохранить документ.", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
			List<InventoryPosition> positions = new List<InventoryPosition>();
			foreach (InventoryPosition position in _editableObject.Current.InventoryPositions)
				if (position.Difference > 0)
					positions.Add(position);
			if (positions.Count == 0)
			{
                MessageBox.Show("Нет позиций для списания.", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
			}
			InvoiceSurplusWorkItem workItem = new InvoiceSurplusWorkItem(positions, (InventoryDocument)Entity);
			workItem.SaveCompleted += w_SaveCompleted;
			SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
			this.TryToSaveEntity();
		}

		/// <summary>
		/// Mirrors the deficit handler: marks the surplus as posted, leaves the document unsaved so
		/// the flag gets stored, and disables the surplus button.
		/// </summary>
		void w_SaveCompleted(object sender, System.EventArgs e)
		{
			_editableObject.Current.Saved = false;
			_editableObject.Current.SurplusTransacted = true;
			ApplyViewGUI(_editableObject.Current);
		}
	}
}
