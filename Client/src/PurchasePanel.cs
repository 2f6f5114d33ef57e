/*
 * Hosts the purchase editor: the header editors and the position grid bind to BindingSources that
 * the class hands out through IPurchaseView, and whoever fills them reacts to the Saving, Closing,
 * Print and BudgetChanged events it raises. Grid handlers number the positions, compute each row's
 * sum and write the grand total into the bound Purchase. The drug column edits a group Id through
 * a popup tree with a text search. The popup handlers share the _isSelectDrug flag: QueryPopUp
 * clears it, a double click sets it and QueryResultValue reads it.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GALBERIX.DrugBenefit.Entities;

#endregion

namespace Client
{
	/// <summary>
	/// Панель редактирования данных закупки.
	/// </summary>
	public partial class PurchasePanel : UserControl, IPurchaseView
	{
		/// <summary>
		/// Overlay docked over the whole panel; ShowProgress shows or hides it.
		/// </summary>
		private readonly Controls.ProgressPanel _progresPanel = new Controls.ProgressPanel();

		/// <summary>
		/// Создает экземпляр панели редактирования данных закупки.
		/// </summary>
		public PurchasePanel()
		{
			InitializeComponent();

			_progresPanel.Dock = DockStyle.Fill;
			// It is added after InitializeComponent, so it is not part of the designer layout.
			Controls.Add(_progresPanel);

			// Users without action code 43 get every header editor and every grid column
			// read-only. The check runs once, at construction.
			if(!User.Instance.Actions.Contains((ActionCode)43))
			{
				_budgetLookUpEdit.Properties.ReadOnly = true;
				_purchaseTypeLookUpEdit.Properties.ReadOnly = true;
				_protocolNumberTextEdit.Properties.ReadOnly = true;
				_yearTextEdit.Properties.ReadOnly = true;
				_halfYearComboBoxEdit.Properties.ReadOnly = true;
				_purchaseTotalSummTextEdit.Properties.ReadOnly = true;

				foreach(GridColumn column in _purchasePositionGridView.Columns)
				{
					column.OptionsColumn.ReadOnly = true;
				}
			}
		}

		#region IPurchaseView Members

		public bool ShowProgress
		{
			set
			{
				SuspendLayout();
				_progresPanel.Visible = value;
				// Brought to front on each call so it covers every other child control while
				// visible.
				_progresPanel.BringToFront();
				ResumeLayout(true);
			}
		}

		/// <summary>
		/// Exposes the source that holds the single Purchase the header editors bind to; the
		/// handlers below cast its DataSource to Purchase.
		/// </summary>
		public BindingSource BindingData
		{
			get { return _purchaseBindingSource; }
		}

		public BindingSource PurchasePositionViewBindingSource
		{
			get { return _purchasePositionViewBindingSource; }
		}

		public BindingSource DrugGroupsBindingSource
		{
			get { return _drugGroupsBindingSource; }
		}

		public BindingSource BudgetBindingSource
		{
			get { return _budgetBindingSource; }
		}

		public BindingSource ContractorsBindingSource
		{
			get { return _contractorsBindingSource; }
		}

		public BindingSource PurchaseTypeBindingSource
		{
			get { return _purchaseTypeBindingSource; }
		}

		public event EventHandler Closing;

		private void button1_Click(object sender, EventArgs e)
		{
			if (Closing != null)
			{
				// Events are raised with null EventArgs, so handlers must not read e.
				Closing(this, null);
			}
		}

		public event EventHandler Saving;

		private void button2_Click(object sender, EventArgs e)
		{
			if (Saving != null)
			{
				Saving(this, null);
			}
		}

		public event EventHandler Shown;

		/// <summary>
		/// Raises the same Closing event as the Close button, so subscribers cannot tell a
		/// programmatic close from a click.
		/// </summary>
		public void Close()
		{
			if (Closing != null)
			{
				Closing(this, null);
			}
		}

		/// <summary>
		/// After a valid row commit, recomputes the purchase total as the sum of Count * Price over
		/// all positions, e.g. 2 × 10 + 3 × 5 = 35, and pushes it to the header.
		/// </summary>
		private void advBandedGridView1_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			if (e.Valid)
			{
                decimal? sum = 0;

                List<PurchasePositionView> purchasePosition = (List<PurchasePositionView>)PurchasePositionViewBindingSource.List;
                foreach(PurchasePosition d in purchasePosition)
                {
                    // With nullable decimals a null Count or Price makes sum null. This check
                    // resets it to 0 on the next item, so the total then counts only the items
                    // after that one.
                    if (sum == null)
                    {
                        sum = 0;
                    }

                    sum = sum + (d.Count * d.Price);
                }
                // A zero total is not written, so the previous TotalSumm stays when the list is
                // empty or every product is zero.
                if (sum != 0 || sum == null)
                {
                    ((Purchase)_purchaseBindingSource.DataSource).TotalSumm = sum;
                    // Makes the header editors reread the new TotalSumm.
                    _purchaseBindingSource.ResetBindings(true);
                }
			}
		}

		private void _certificatePopupContainerEdit_QueryResultValue(object sender,
		                                                             DevExpress.XtraEditors.Controls.
		                                                             	QueryResultValueEventArgs e)
		{
			// Only a double click sets the flag. If the popup closes any other way, e.Value is
			// left unchanged and the cell keeps its old group.
			if (_isSelectDrug)
			{
				e.Value = ((DrugGroup)treeList1.GetDataRecordByNode(treeList1.Selection[0])).Id;
			}
		}

		private void _certificatePopupContainerEdit_QueryDisplayText(object sender,
		                                                             DevExpress.XtraEditors.Controls.
		                                                             	QueryDisplayTextEventArgs e)
		{
			if (e.EditValue != null)
			{
				// Scans the whole group list each time a cell's text is needed, comparing Ids as
				// strings; if several match, the last one wins.
				List<DrugGroup> list = (List<DrugGroup>)((BindingSource)treeList1.DataSource).List;
				foreach (DrugGroup drug in list)
				{
					if (drug.Id.ToString() == e.EditValue.ToString())
					{
                        // Essential groups get the " - ЖВНЛС" suffix, matching the tree's ЖВНЛС
                        // column.
                        e.DisplayText = drug.Name + (drug.IsEssential ? " - ЖВНЛС" : "");
					}
				}
			}
			else
			{
				e.DisplayText = "";
			}
		}

		private bool _isSelectDrug;

		/// <summary>
		/// A double click in the drug tree takes the selected group and closes the picker.
		/// </summary>
		private void _certificateJournal_JournalDoubleClick(object sender, EventArgs e)
		{
			// A double click with nothing selected leaves the flag false, so the cell value is
			// kept.
			_isSelectDrug = treeList1.Selection.Count > 0;
			if (popupContainerControl1.OwnerEdit != null)
				popupContainerControl1.OwnerEdit.ClosePopup();
		}

		private DevExpress.Utils.AppearanceObject _oldColumnStyle;

		/// <summary>
		/// Shows the focused column's header in bold black and sets the previously focused header
		/// back to a regular font.
		/// </summary>
		private void advBandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
		{
			if (e.FocusedColumn != null)
			{
				_oldColumnStyle = e.FocusedColumn.AppearanceHeader;

				if (e.PrevFocusedColumn != null)
				{
					e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
					e.PrevFocusedColumn.AppearanceHeader.Font = new Font(e.PrevFocusedColumn.AppearanceHeader.Font, FontStyle.Regular);
				}

				e.FocusedColumn.AppearanceHeader.ForeColor = Color.Black;
				e.FocusedColumn.AppearanceHeader.Font = new Font(e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);
				((AdvBandedGridView)sender).GridControl.Update();
			}
		}

		private void _drugNamePopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
		{
			// Each opening starts with an empty search, the flag cleared and, if found, the tree
			// focused on the current cell's group.
			_drugFilterTextEdit.Text = "";
			_drugFilterTextEdit.Focus();
			_isSelectDrug = false;

			var node = treeList1.FindNodeByKeyID(_purchasePositionGridView.GetFocusedValue());
			if (node != null)
			{
				treeList1.FocusedNode = node;
			}
		}

		private void advBandedGridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			// Fills the unbound sum column as Count * Price, e.g. 4 × 12.50 = 50.00. Rows missing
			// either value stay empty, and the column footer adds up the rows.
			if (e.Column == _summColumn && e.IsGetData && _purchasePositionGridView.GetRowCellValue(e.RowHandle, colPurchasedCount) != null &&
				_purchasePositionGridView.GetRowCellValue(e.RowHandle, colPrice) != null)
			{
				// Count is unboxed as int and Price as decimal.
				e.Value = (int)_purchasePositionGridView.GetRowCellValue(e.RowHandle, colPurchasedCount) * (decimal)_purchasePositionGridView.GetRowCellValue(e.RowHandle, colPrice);
			}
		}

		private void advBandedGridView1_InitNewRow(object sender, InitNewRowEventArgs e)
		{
			if(_purchasePositionGridView.GetRow(e.RowHandle) != null && _purchasePositionGridView.GetRow(e.RowHandle) is PurchasePosition)
			{
				var currentRow = (PurchasePosition)_purchasePositionGridView.GetRow(e.RowHandle);
				// The new-item row sits at the bottom, so it is numbered from the current
				// RowCount.
				currentRow.PositionNumber = _purchasePositionGridView.RowCount;
			}
		}

		private void _purchasePositionBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			// On a deletion, positions are renumbered 1..n in list order; deleting #2 of 3 leaves
			// 1 and 2.
			if (e.ListChangedType == ListChangedType.ItemDeleted && _purchasePositionViewBindingSource.DataSource is List<PurchasePositionView>)
			{
				int index = 1;
				foreach (PurchasePositionView purchasePosition in (List<PurchasePositionView>) _purchasePositionViewBindingSource.List)
				{
					purchasePosition.PositionNumber = index;
					index++;
				}

	            if (_purchaseBindingSource.DataSource is Purchase)
	            {
	                ((Purchase)_purchaseBindingSource.DataSource).Saved = false;

	                decimal? sum = 0;

	                List<PurchasePositionView> purchasePosition = (List<PurchasePositionView>)PurchasePositionViewBindingSource.List;
	                foreach (PurchasePosition d in purchasePosition)
	                {
	                    if (sum == null)
	                    {
	                        sum = 0;
	                    }

	                    sum = sum + (d.Count * d.Price);
	                }
	                if (sum != 0 || sum == null)
	                {
	                    ((Purchase)_purchaseBindingSource.DataSource).TotalSumm = sum;
	                    _purchaseBindingSource.ResetBindings(true);
	                }
	            }
			}
		}

		private void advBandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
		}

		private void advBandedGridView1_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
		{
		}

		private void textEdit3_TextChanged(object sender, EventArgs e)
		{
			// The live search runs only when the filter is non-empty, the groups source is a
			// List<DrugName> and the tree has nodes.
			if(!string.IsNullOrEmpty(_drugFilterTextEdit.Text) && _drugGroupsBindingSource.DataSource is List<DrugName> && treeList1.Nodes.Count > 0)
			{
				// Focus first moves to the first node, so it stays there when nothing matches.
				treeList1.FocusedNode = treeList1.Nodes[0];
				treeList1.FocusedColumn = colName;
				treeList1.MakeNodeVisible(treeList1.Nodes[0]);
				foreach(DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList1.Nodes)
				{
					// Stops at the first top-level branch that contains a match.
					if(SetFocusedNode(node, _drugFilterTextEdit.Text))
					{
						break;
					}
				}
			}
		}

		private bool SetFocusedNode(DevExpress.XtraTreeList.Nodes.TreeListNode node, string filter)
		{
			// Matches a case-insensitive substring of Name, checking the node and then its
			// children depth-first. Returns true as soon as one node is focused.
			if (node.GetDisplayText("Name").ToLower().Contains(filter.ToLower()))
            {
                treeList1.FocusedNode = node;
                treeList1.FocusedColumn = colName;
                treeList1.MakeNodeVisible(node);
				return true;
			}
			else
			{
				foreach (DevExpress.XtraTreeList.Nodes.TreeListNode child in node.Nodes)
				{
					if (SetFocusedNode(child, filter))
					{
						return true;
					}
				}
			}
			return false;
		}

		private void textEdit3_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Acts as "find next". It walks up from the focused node to its root and searches only
			// the roots after it, so a further match inside the same root is not reached.
			DevExpress.XtraTreeList.Nodes.TreeListNode currentnode = treeList1.FocusedNode;
			if(currentnode == null && treeList1.Nodes.Count > 0)
			{
				currentnode = treeList1.Nodes[0];
			}
			if(currentnode != null)
			{
				while(currentnode.ParentNode != null)
				{
					currentnode = currentnode.ParentNode;
				}
				// Focus is reset to the first node before searching, so it ends there when no
				// later root matches.
				treeList1.FocusedNode = treeList1.Nodes[0];
				treeList1.FocusedColumn = colName;
				treeList1.MakeNodeVisible(treeList1.Nodes[0]);

				bool next = false;
				foreach(DevExpress.XtraTreeList.Nodes.TreeListNode node in treeList1.Nodes)
				{
					if(next && SetFocusedNode(node, _drugFilterTextEdit.Text))
					{
						break;
					}
					if(node == currentnode)
					{
						next = true;
					}
				}
			}
		}

		private void textEdit3_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				// Enter does the same as the find-next button; that handler ignores its arguments.
				textEdit3_Properties_ButtonClick(null, null);
			}
		}

		public event Action<Budget> BudgetChanged;

		private void _budgetLookUpEdit_EditValueChanging(object sender, ChangingEventArgs e)
		{
			// The prompt appears only when positions exist. With an empty grid the budget changes
			// without asking and BudgetChanged is not raised.
			int curPurchasePositionCount = _purchasePositionGridView.RowCount;
			if (curPurchasePositionCount > 0)
			{
				var dialogResult = 
					MessageBox.Show("Все позиции закупки будут удалены. Продолжить?", "Внимание!", MessageBoxButtons.YesNo,
					                MessageBoxIcon.Question);
				if (dialogResult == DialogResult.No)
				{
					// Answering No cancels the change, and the editor keeps the old budget.
					e.Cancel = true;
					return;
				}

				if (this.BudgetChanged != null)
				{
					// Answering Yes lets the change go through and passes the new value, cast to
					// Budget, to subscribers.
					BudgetChanged.Invoke((Budget)e.NewValue);
				}
			}
		}

		#endregion

		public event EventHandler Print;

		/// <summary>
		/// Print is raised with null EventArgs, like the other panel events.
		/// </summary>
		private void _printButton_Click(object sender, EventArgs e)
		{
			if (Print != null)
				Print(this, null);
		}
	}
}
