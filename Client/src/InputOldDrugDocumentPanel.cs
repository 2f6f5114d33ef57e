/*
 * A WinForms view for entering or editing an invoice of drug items. It hands its binding sources
 * for the header, the lookup lists and the grid rows to an outside handler, and raises events for
 * closing, saving, printing, deleting, budget changes and adding certificates or purchases. The
 * constructor binds the budget and division lookups to the document binding source and sets what
 * is editable from the current user's action codes. Grid handlers fill unbound columns by
 * searching the lists behind the lookup binding sources. Certificates are picked in a popup
 * journal, and a flag set on double-click decides whether the popup writes a value back to the
 * cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DrugBenefit.Entities;
using Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace Client
{
    /// <summary>
    /// Панель добавления/редактирования накладной
    /// </summary>
    public partial class InputOldDrugDocumentPanel : UserControl, IInputOldDrugDocumentView
    {
        /// <summary>
        /// Событие на закрытие формы
        /// </summary>
        public event EventHandler Closing;

        /// <summary>
        /// Событие на сохранение
        /// </summary>
        public event EventHandler Saving;

        /// <summary>
        /// Событие на печать
        /// </summary>
        public event EventHandler Print;
        /// <summary>
        /// Raised from the budget lookup's EditValueChanged handler, so it fires for user edits and
        /// also for values pushed in by the data binding.
        /// </summary>
        public event EventHandler BudgetChanged;
        #region IInputDrugDocumentView Members

        public BindingSource BindingData
        {
            get { return _invoiceDocumentBindingSource; }
        }

        public BindingSource PurchaseTypeBindingSource
        {
            get { return _purchaseTypeBindingSource; }
        }

        public event EventHandler Shown;

        /// <summary>
        /// The progress panel is docked Fill over the whole control, so bringing it to front while
        /// visible hides the editors; layout is suspended so the change is laid out once.
        /// </summary>
        public bool ShowProgress
        {
            set
            {
                SuspendLayout();
                _progresPanel.Visible = value;
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        #endregion

        /// <summary>
        /// Created here rather than by the designer and added to Controls in the constructor.
        /// </summary>
        private ProgressPanel _progresPanel = new ProgressPanel();

        public InputOldDrugDocumentPanel()
        {
            InitializeComponent();

            // The handler is wired before the binding is added, so values written by the binding
            // also raise BudgetChanged.
            budgetDivisionPanel1.BudgetLookUp.EditValueChanged += new EventHandler(_budgetLookUpEdit_EditValueChanged);

            // The final true enables formatting, so the binding converts between the lookup's
            // EditValue and the Budget property type.
            budgetDivisionPanel1.BudgetLookUp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _invoiceDocumentBindingSource, "Budget", true));
            
            budgetDivisionPanel1.DivisionLookUp.DataBindings.Add(new Binding("EditValue", _invoiceDocumentBindingSource, "WarehouseDivisionId", true));

            // Added after InitializeComponent, so the panel sits above the designer controls once
            // brought to front.
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;

            _drugLookUpEdit.BestFit();

            //редактирование заголовка и таблицы
            if (User.Instance.Actions.Contains(ActionCode.InputOldDrugs))
            {
                // Only columns whose Tag is null are switched; a non-null Tag marks a column whose
                // read-only setting is left as the designer set it.
                foreach (BandedGridColumn col in _documentGridView.Columns)
                {
                    if (col.Tag == null)
                        col.OptionsColumn.ReadOnly = false;
                }
                _saveButton.Enabled = true;
                _docDate.Properties.ReadOnly = false;
                lookUpEdit1.Properties.ReadOnly = false;
                dateEdit1.Properties.ReadOnly = false;
                textEdit2.Properties.ReadOnly = false;
                budgetDivisionPanel1.BudgetLookUp.Properties.ReadOnly = false;
                budgetDivisionPanel1.DivisionLookUp.Properties.ReadOnly = false;
                _purchaseLookUpEdit.Properties.ReadOnly = false;
                // Buttons[1] of the purchase lookup is enabled together with the editor;
                // CanEditShapka toggles the same button.
                _purchaseLookUpEdit.Properties.Buttons[1].Enabled = true;
            }
            else
            {
                // Without the InputOldDrugs action, only the grid columns are forced read-only;
                // the header editors and the save button keep their designer state.
                foreach (BandedGridColumn col in _documentGridView.Columns)
                {
                    if (col.Tag == null)
                        col.OptionsColumn.ReadOnly = true;
                }

            }

            //кнопки управления справочником сертифифкатов
            if (!User.Instance.Actions.Contains(ActionCode.EditInvoiceCertificates))
            {
                // Users without EditInvoiceCertificates cannot add journal entries; users with it
                // also get the navigator, and the popup is resized to make room for it.
                _certificateJournal.CanAddJournalElement = false;
            }
            else
            {
                _certificateJournal.ShowBindingNavigator = true;
                popupContainerControl1.Size = new System.Drawing.Size(645, 230);
            }
        }
        /// <summary>
        /// Toggles the header editors as a group, including the purchase add button. The division
        /// lookup is not touched, so its editability stays as the constructor left it.
        /// </summary>
        public void CanEditShapka(bool can)
        {
            _docDate.Properties.ReadOnly = !can;
            textEdit1.Properties.ReadOnly = !can;
            lookUpEdit1.Properties.ReadOnly = !can;
            _purchaseLookUpEdit.Properties.ReadOnly = !can;
            _purchaseLookUpEdit.Properties.Buttons[1].Enabled = can;
            budgetDivisionPanel1.BudgetLookUp.Properties.ReadOnly = !can;
        }
        /// <summary>
        /// Close, save and print only raise events; the subscriber does the work. Close and save
        /// pass null args, while print forwards the click args.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (Saving != null)
                Saving(this, null);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, e);
        }

        #region IInputDrugDocumentView Members

        /// <summary>
        /// Источник данных для списка поставщиков
        /// </summary>
        public BindingSource ContractorsBindingSource
        {
            get { return _contractorsBindingSource; }
        }

        /// <summary>
        /// Источник данных для списка подразделений
        /// </summary>
        public BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionsBindingSource; }
        }

        /// <summary>
        /// Источник данных для списка препаратов
        /// </summary>
        public BindingSource DrugsBindingSource
        {
            get { return _drugsBindingSource; }
        }

        /// <summary>
        /// Источник данных для позиций накладной
        /// </summary>
        public BindingSource DocumentDrugItemBindingSource
        {
            get { return _documentDrugItemBindingSource; }
        }

        /// <summary>
        /// Источник данных для списка сертификатов
        /// </summary>
        public BindingSource CertificatesBindingSource
        {
            get { return _certificatesBindingSource; }
        }

        /// <summary>
        /// Источник данных для справочника состояний препаратов
        /// </summary>
        public BindingSource DrugStateBindingSource
        {
            get { return _drugStateBindingSource; }
        }

        /// <summary>
        /// Источник данных для справочника производителей лекарственных препаратов
        /// </summary>
        public BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        /// <summary>
        /// Список сертификатов
        /// </summary>
        public Journal CertificateJournal
        {
            get { return _certificateJournal; }
        }

        public BindingSource PurchaseViewBindingSource
        {
            get { return _purchaseViewBindingSource; }
        }

        #endregion

        /// <summary>
        /// Highlights the focused column header. _oldColumnStyle holds the newly focused header's
        /// appearance object, so the previous header takes that header's current colour before the
        /// new one is set to black. Example: if the new header was grey, the old one turns grey and
        /// regular, and the new one turns black and bold.
        /// </summary>
        private void advBandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn != null)
            {
                _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
                if (e.PrevFocusedColumn != null)
                {
                    e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                    e.PrevFocusedColumn.AppearanceHeader.Font = new System.Drawing.Font(e.PrevFocusedColumn.AppearanceHeader.Font, System.Drawing.FontStyle.Regular);
                }

                e.FocusedColumn.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
                e.FocusedColumn.AppearanceHeader.Font = new System.Drawing.Font(e.FocusedColumn.AppearanceHeader.Font, System.Drawing.FontStyle.Bold);

                (sender as AdvBandedGridView).GridControl.Update();
            }
        }

        /// <summary>
        /// Serves several unbound columns from one handler, branching on the column and on whether
        /// the grid is reading (IsGetData) or writing (IsSetData) the value.
        /// </summary>
        private void _documentGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            //внутр.перемещение
            if (e.Column == _countColumn2)
            {
                // On read, the count comes straight from the row's InvoiceCWDrugItem.Count.
                if (e.IsGetData)
                {
                    var t = (InvoiceCWDrugItem)_documentGridView.GetRow(e.RowHandle);
                    e.Value = t.Count;
                }
            }

            if (e.Column == _countColumn2)
            {
                if (e.IsSetData)
                {
                    // On write, the row's drug is looked up in the drug lookup's list to find how
                    // many parts one unit divides into.
                    var t = (InvoiceCWDrugItem)_documentGridView.GetRow(e.RowHandle);
                    var dl = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;

                    // partCount stays 0 when the row has no drug, the drug is not in the list, or
                    // its PartCount is null.
                    int partCount = 0;
                    foreach (var d in dl)
                    {
                        if (t.DrugId != null)
                        {
                            if (d.Id == t.DrugId)
                            {
                                if (d.PartCount == null) break;
                                partCount = d.PartCount.Value;
                                break;
                            }
                        }
                    }

                    // Null or DBNull input becomes 0. With no part count the value is floored to
                    // whole units (2.7 becomes 2). Otherwise it is floored to whole parts: with
                    // partCount 10, 1.37 gives 13.7 parts, so it becomes 13/10 = 1.3; with
                    // partCount 4, 1.5 gives exactly 6 parts and is kept.
                    var c = (e.Value == null || e.Value is DBNull) ? 0m : (decimal)e.Value;
                    if (partCount == 0)
                        c = Math.Floor(c);
                    else
                    if ((partCount != 0) && ((c * partCount - Math.Floor(c * partCount)) > 0))
                    {
                        c = Math.Floor(c * partCount) / partCount;
                    }
                    t.Count = c;
                }
            }

            // Both cells are unboxed as decimal, so price and count must hold decimal values here.
            if (e.Column == _totalSummColumn && e.IsGetData &&
                _documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) != null &&
                _documentGridView.GetRowCellValue(e.RowHandle, _countColumn2) != null)
            {
                // Line total is price times count, for example 12.50 × 1.3 = 16.25. It is also
                // stored in the item's SummTotal so the entity carries the shown total.
                e.Value = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) *
                          (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn2);

                ((InvoiceCWDrugItem)_documentGridView.GetRow(e.RowHandle)).SummTotal = (decimal)e.Value;
            }

            // Typing a code selects the drug whose Code matches by putting its Id into the drug
            // name column; when no code matches, the row is left unchanged.
            if (e.Column == _codeColumn && e.IsSetData)
            {
                var dl = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (DrugView d in dl)
                {
                    if (d.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, d.Id);
                        break;
                    }
                }

            }

            // Reverse of the branch above: the shown code is found from the drug Id in the drug
            // name column, and stays empty if that Id is not in the list.
            if (e.Column == _codeColumn && e.IsGetData)
            {
                if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                {
                    var dl = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                    foreach (DrugView d in dl)
                    {
                        if (d.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                        {
                            e.Value = d.Code;
                            break;
                        }
                    }
                }
            }

            // Matched by column name rather than by field. Shows the issuing organization of the
            // row's certificate; it stays empty if the certificate list is not a
            // List<CertificateView> or the Id is not found.
            if (e.Column.Name == "_organGridColumn" && e.IsGetData &&
                _documentGridView.GetRowCellValue(e.RowHandle, colCertificateId) != null)
            {
                var dl = _certificatesBindingSource.DataSource as List<CertificateView>;
                if (dl != null)
                {
                    foreach (CertificateView d in dl)
                    {
                        if (d.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, colCertificateId))
                        {
                            e.Value = d.RegisterOrganizationName;
                            break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Raised on every row validation; the handler never marks a row invalid.
        /// </summary>
        public event EventHandler ValueChanged;

        private void _documentGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, null);
        }

        #region Сертификаты

        /// <summary>
        /// Проставление значения согласно выбранного в журнале
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _certificatePopupContainerEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // Only a double-click in the journal sets _isSelectCertificate. Closing the popup any
            // other way therefore leaves the cell's existing value unchanged.
            if (_isSelectCertificate)
                e.Value = ((CertificateView)_certificateJournal.GetSelected()).Id;
        }

        /// <summary>
        /// Проставление значения на отрисовку текста, вывод значения согласно выбранного в журнале
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _certificatePopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            // Shows the certificate Number for the stored Id; if the Id is not in the list, the
            // editor's default text stays.
            if (e.EditValue != null)
            {
                var source = (List<CertificateView>)_certificatesBindingSource.DataSource;
                foreach (CertificateView c in source)
                {
                    if (c.Id == (int)e.EditValue)
                    {
                        e.DisplayText = c.Number;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Устанновка выбранной строки журанала по значению ячейки в таблице
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _certificatePopupContainerEdit_Popup(object sender, EventArgs e)
        {
            // Reset on every opening, so a selection only counts when confirmed in this popup
            // session. The journal is then moved to the row's current certificate, or cleared when
            // the cell is empty.
            _isSelectCertificate = false;
            if (_documentGridView.GetFocusedRowCellValue(colCertificateId) != null)
            {
                int sertificateId = (int)_documentGridView.GetFocusedRowCellValue(colCertificateId);
                var src = (List<CertificateView>)_certificatesBindingSource.DataSource;
                foreach (CertificateView c in src)
                {
                    if (c.Id == sertificateId)
                    {
                        _certificateJournal.SetSelected(c);
                        break;
                    }
                }
            }
            else
            {
                _certificateJournal.SetSelected(null);
            }
        }

        private void _certificateJournal_JournalDoubleClick(object sender, EventArgs e)
        {
            // Confirms the pick only when a journal row is selected. Closing the popup then
            // triggers QueryResultValue, which reads the flag.
            _isSelectCertificate = _certificateJournal.GetSelected() != null;
            if (popupContainerControl1.OwnerEdit != null)
                popupContainerControl1.OwnerEdit.ClosePopup();
        }

        public event EventHandler AddCertificate;

        /// <summary>
        /// The journal's add request goes out as AddCertificate; the subscriber adds the
        /// certificate.
        /// </summary>
        private void _certificateJournal_AddNewJournalElement(object sender, EventArgs e)
        {
            if (AddCertificate != null)
                AddCertificate(this, null);
        }

        #endregion

        //проставление очередности строк при создании
        private void _documentGridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[_documentDrugItemBindingSource.List.Count - 1]).Number =
                _documentDrugItemBindingSource.List.Count;
        }

        /// <summary>
        /// Доступность кнопки печати
        /// </summary>
        public bool EnablePrintButton
        {
            // The same button's click raises DeleteDocument, so disabling it here also stops that
            // event being raised from this control.
            get { return _printButton.Enabled; }
            set { _printButton.Enabled = value; }
        }

        /// <summary>
        /// Forwards any change of the budget lookup as BudgetChanged.
        /// </summary>
        private void _budgetLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (BudgetChanged != null)
                BudgetChanged(this, null);
        }

        public byte? Budget
        {
            get
            {
                // DBNull maps to null. Any other value is unboxed as byte?, so the lookup must
                // hold a boxed byte; a plain null EditValue also yields null.
                return budgetDivisionPanel1.BudgetLookUp.EditValue == System.DBNull.Value ? null : (byte?)budgetDivisionPanel1.BudgetLookUp.EditValue;
            }
        }

        public event EventHandler ViewCertificate;

        /// <summary>
        /// The event is only raised when a certificate is selected, and the selected
        /// CertificateView is passed as sender instead of the panel.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (_certificateJournal.GetSelected() != null && ViewCertificate != null)
                ViewCertificate(_certificateJournal.GetSelected(), null);
        }

        public event EventHandler DeleteDocument;

        /// <summary>
        /// Clicking _printButton raises DeleteDocument, not Print; Print is raised from
        /// button5_Click.
        /// </summary>
        private void _printButton_Click(object sender, EventArgs e)
        {
            if (DeleteDocument != null)
                DeleteDocument(this, null);
        }

        /// <summary>
        /// When the drug changes, its ProducerId is copied into the item and pushed into the
        /// producer cell so the grid shows it. The drug Id is read from the focused row, while the
        /// producer is written to e.RowHandle.
        /// </summary>
        private void _documentGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == _drugNameColumn)
            {
                var t = (InvoiceCWDrugItem)_documentGridView.GetRow(_documentGridView.FocusedRowHandle);
                if (_documentGridView.GetRowCellValue(_documentGridView.FocusedRowHandle, _drugNameColumn) != null)
                {
                    var dl = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                    foreach (DrugView d in dl)
                    {
                        if (d.Id == (int)_documentGridView.GetRowCellValue(_documentGridView.FocusedRowHandle, _drugNameColumn))
                        {
                            t.DrugProducerId = d.ProducerId;
                            _documentGridView.SetRowCellValue(e.RowHandle, _producerColumn, t.DrugProducerId);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lets outside code close the view through the same Closing event the close button raises.
        /// </summary>
        public void CloseView()
        {
            if (this.Closing != null)
                Closing(this, null);
        }

        /// <summary>
        /// Keeps the text up to and including the first '/', for example "tab/pack" becomes "tab/".
        /// With no '/', IndexOf returns -1, Substring(0, 0) is empty, and the original value is
        /// kept.
        /// </summary>
        private void partCountTextEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (e.Value != null)
            {
                //	"таб./уп",
				string s = e.Value.ToString();
                s = s.Substring(0, s.IndexOf("/") + 1);
                e.Value = string.IsNullOrEmpty(s) ? e.Value : s;
            }
        }

        public event EventHandler AddPurchase;

        /// <summary>
        /// Only the button of kind Up raises AddPurchase; the other buttons keep their default
        /// lookup behaviour.
        /// </summary>
        private void _purchaseLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Up)
                if (AddPurchase != null)
                    AddPurchase(this, EventArgs.Empty);
        }

        /// <summary>
        /// Write-only; sets the purchase lookup to the given Id, for example after the AddPurchase
        /// subscriber creates a purchase.
        /// </summary>
        public int PurchaseEditValue
        {
            set { _purchaseLookUpEdit.EditValue = value; }
        }
    }
}
