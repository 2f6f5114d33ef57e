/*
 * Shows a list of any item type in a grid, with one column built by reflection for each public
 * property marked with FieldAttribute, after a leading row-number column. SetData loads the list
 * into a BindingSource shared by the grid and the BindingNavigator, and that source's current
 * position is what GetSelected, SetSelected and ElementPositionChanged work with. Grid and toolbar
 * events become control-level events that carry null event args. Keys typed in a focused column
 * build up text in the column's Tag, and key-up turns it into a LIKE filter. An optional search
 * control is hosted in the top layout row and is disabled along with the navigator while
 * ShowProgression is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraGrid.Columns;


namespace Controls
{
    //Отображает журнал для произвольных типов
    public partial class Journal : UserControl
    {
        /// <summary>
        /// The add button's click handler checks this again, so AddNewJournalElement is raised only
        /// while this is true, even if the button gets enabled some other way.
        /// </summary>
        private bool _canAddJournalElement;        
        public bool IsSearchPanelVisible
        {
            get
            {
                // Returns false whenever no search control has been assigned, whatever value was
                // last set.
                return (_journalSearch != null && ((Control)_journalSearch).Visible);
            }
            set
            {
                // Setting the value has no effect until a search control has been assigned.
                if (_journalSearch != null) 
                    ((Control)_journalSearch).Visible = value;
            }
        }

        //Может ли журнал добавлять элементы
        public bool CanAddJournalElement
        {
            get
            {
                return _canAddJournalElement;
            }
            set
            {
                this._addToolStripButton.Enabled = value;
                this._canAddJournalElement = value;
            }
        }
        /// <summary>
        /// This is cast to Control wherever it is shown, hidden or disabled, so an assigned
        /// implementation that is not a Control causes an InvalidCastException there.
        /// </summary>
        private IEntitySearch _journalSearch;
        /// <summary>
        /// Filled by SetData from the bound type's marked properties. It stays null until SetData
        /// has run.
        /// </summary>
        private Dictionary<PropertyInfo, Attribute> _propertyInfo;

        public IEntitySearch JournalSearch
        {
            get { return _journalSearch; }
            set
            {
                // A null assignment is ignored, so an assigned search control cannot be cleared
                // through this property.
                if (value != null)
                {
                    // The previous search control is removed first, so the top layout cell never
                    // holds two of them.
                    this._tableLayoutPanel.Controls.Remove((Control)_journalSearch);
                    _journalSearch = value;
                    HostSearch();
                }
            }
        }

        void HostSearch()
        {
            ((Control)_journalSearch).Dock = DockStyle.Fill;
            // Row 0 is an auto-sized row kept for the search control. The navigator sits in row 1
            // and the grid panel in the stretching row 2.
            _tableLayoutPanel.Controls.Add((Control)_journalSearch, 0, 0);
        }
        private List<string> _hideColumns = new List<string>();
        //Ссылка на панель отображающую процесс загрузки
        private ProgressPanel _progressPanel = new ProgressPanel();

        public Journal()
        {
            InitializeComponent();
            // The progress overlay shares the grid's panel and bounds and is anchored on all
            // sides, so it keeps covering the grid as it resizes.
            _progressPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.Controls.Add(_progressPanel);
            _progressPanel.Location = _gridControl.Location;
            _progressPanel.Size = _gridControl.Size;
            _progressPanel.Visible = false;
            // Starts disabled to match the default false of _canAddJournalElement.
            _addToolStripButton.Enabled = false;
        }

        //Возвращает список имен колонок, которые не нужно отображать в журнале
        public List<string> HideColumns
        {
            // Returns the live list, so callers add names to it directly. Only SetData reads it,
            // so names must be added before that call. Matching ignores case.
            get { return _hideColumns; }
        }

        //устанавливает данные в журнал
        public void SetData<TClassType>(List<TClassType> data)
        {
            this._propertyInfo = GetMarkedProperties(typeof(TClassType), typeof(FieldAttribute));
            // Clearing first lets repeated calls rebuild the columns for a different item type.
            gridView1.Columns.Clear();
            // The row-number column is unbound, and gridView1_CustomUnboundColumnData supplies its
            // text.
            GridColumn col = new GridColumn();
            col.Caption = "№ п/п";
            col.Name = "_numberColumn";
            col.Visible = true;
            col.FieldName = "_numberColumn";
            col.OptionsColumn.AllowEdit = false;
            col.VisibleIndex = 0;
            col.UnboundType = DevExpress.Data.UnboundColumnType.String;
            col.Width = 45;
            col.OptionsColumn.FixedWidth = true;
            col.OptionsColumn.ReadOnly = true;
            col.OptionsColumn.AllowMove = true;
            this.gridView1.Columns.Add(col);
            // Starts at 1 because visible index 0 belongs to the row-number column.
            int index = 1;
            foreach (PropertyInfo property in _propertyInfo.Keys)
            {
                GridColumn column = new GridColumn();
                column.Caption = ((FieldAttribute)_propertyInfo[property]).ViewName;
                column.Name = property.Name;
                // A null result means the property is not in HideColumns.
                string getHideColumns = this._hideColumns.Find(delegate(string x) { return x.ToLower().Equals(column.Name.ToLower()); });
                column.Visible = true;
                column.OptionsColumn.AllowEdit = ((FieldAttribute)_propertyInfo[property]).Editable;
                column.VisibleIndex = index;
                column.FieldName = property.Name;
                if (property.PropertyType == typeof(string))
                {
                    // String properties use the memo editor, which wraps text and aligns it to the
                    // top. Because RowAutoHeight is on, rows grow to fit long text.
                    column.ColumnEdit = _memoEdit;
                }
                // The index still advances for hidden columns, so visible indices can skip values.
                // For example, with properties A, B and C and B hidden, A gets 1 and C gets 3.
                index++;
                //Проверить на наличие такого имени в списке скрываемых колонок
                if (string.IsNullOrEmpty(getHideColumns))
                {
                    this.gridView1.Columns.Add(column);    
                }
            }

            this._journalBindingSource.DataSource = data;
            // Passing true also signals a metadata change, because the item type may differ from
            // the previous call.
            this._journalBindingSource.ResetBindings(true);
            // Widths are fitted only after the data is bound, so they match the contents.
            gridView1.BestFitColumns();

        }

        //Возвращает объект, который в данный момент выделен 
        public object GetSelected()
        {
            // Current is null when the list is empty or the position is -1.
            if (_journalDataNavigator.BindingSource.Current != null)
            {
                return _journalDataNavigator.BindingSource.Current;
            }
            else return null;
        }

        //Возвращает привязанный биндинг навигатор
        public BindingNavigator JournalDataNavigator
        {
            get { return _journalDataNavigator; }
        }

        //Ставит выделенным значение
        public void SetSelected(object value)
        {
            //Если передается пустое значение, то выявляем позицию биндинг навигатора в -1
            if (value == null)
            {
                // Position -1 clears the current item.
                _journalDataNavigator.BindingSource.Position = -1;
            }
            else if (_journalDataNavigator.BindingSource.Current != null)
            {
                // A linear search by Equals, where the first match wins. If nothing matches, the
                // position is left unchanged. A non-null value is ignored entirely when nothing is
                // currently selected.
                int pos = -1;
                int index = 0;
                foreach (object item in  _journalDataNavigator.BindingSource.List)
                {
                    if (item.Equals(value))
                    {
                        pos = index;
                        break;
                    }
                    index++;
                }
                if (pos >= 0)
                {
                    _journalDataNavigator.BindingSource.Position = pos;
                }
            }

            if (_journalDataNavigator.BindingSource.Position >= 0)
            {
                // The list index is converted to a grid row handle and that row is scrolled into
                // view. For example, a value found at index 5 gives Position 5 and that row is
                // shown.
                gridView1.MakeRowVisible(gridView1.GetRowHandle(_journalDataNavigator.BindingSource.Position), true);
            }


        }

        /// <summary>
        /// Matches only properties that Type.GetProperties returns, and only attributes whose
        /// runtime type equals attributeType exactly, so subclasses of that attribute are skipped.
        /// If one property carries two such attributes, Add throws.
        /// </summary>
        private Dictionary<PropertyInfo, Attribute> GetMarkedProperties(Type classType, Type attributeType)
        {
            Dictionary<PropertyInfo, Attribute> result = new Dictionary<PropertyInfo, Attribute>();
            foreach (PropertyInfo property in classType.GetProperties())
            {
                foreach (Attribute attr in Attribute.GetCustomAttributes(property))
                {
                    if (attr.GetType() == attributeType)
                    {
                        result.Add(property, attr);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Compares names by exact, case-sensitive match and returns null when nothing matches. It
        /// throws NullReferenceException if called before SetData.
        /// </summary>
        private FieldAttribute GetPropertyForColumnByName(string columnName)
        {
            foreach (KeyValuePair<PropertyInfo, Attribute> keyValue in this._propertyInfo)
            {
                if (keyValue.Key.Name == columnName)
                {
                    return (FieldAttribute)keyValue.Value;
                }
            }
            return null;
        }

        public event EventHandler<EventArgs> AddNewJournalElement;

        //Событие сработает в случае, если нужно вставить новый элемент в журнале
        private void _addToolStripButton_Click(object sender, EventArgs e)
        {
            // Both a subscriber and the CanAddJournalElement flag are required. As with every
            // event in this control, the args passed are null, so handlers must not read them.
            if (AddNewJournalElement!=null && _canAddJournalElement)
            {
                AddNewJournalElement(this, null);
            }
        }

        //Возвращает, виден ли биндинг навигатор или нет
        public bool ShowBindingNavigator
        {
            get
            {
                // A zero height counts as hidden as well, because the setter collapses the height.
                if (_journalDataNavigator.Size.Height == 0 || !_journalDataNavigator.Visible)
                {
                    return false;
                }
                else
                    return true;
            }
            set
            {
                if (value)
                {
                   // The height is set along with visibility, so the auto-sized layout row
                   // actually collapses or reappears. The value 25 matches the designer height.
                   _journalDataNavigator.Size =
                        new Size(_journalDataNavigator.Size.Width, 25);
                    _journalDataNavigator.Visible = true;
                }
                else
                {
                    _journalDataNavigator.Size =
                    new Size(_journalDataNavigator.Size.Width, 0);
                    _journalDataNavigator.Visible = false;
                }
            }
        }

        public bool ShowGroupPanel
        {
            get
            {
                return gridView1.OptionsView.ShowGroupPanel;
            }
            set
            {
                // Grouping by drag is allowed only while the group panel is shown.
                this.gridView1.OptionsView.ShowGroupPanel = value;
                this.gridView1.OptionsCustomization.AllowGroup = value;
            }
        }

        /*Событие нужно бросать пользователю, если вдруг пользователь выбрал элемент журнала*/
        public event EventHandler JournalClick;

        private void _journalDataGrid_Click(object sender, EventArgs e)
        {
            if (JournalClick != null)
            {
                JournalClick(this, null);
            }
        }

        //Событие нужно сбрасывать, когда пользователь дважды нажал на элемент журнала
        public event EventHandler JournalDoubleClick;
        private void _gridControl_DoubleClick(object sender, EventArgs e)
        {
            // Hit-tests at the current mouse position, converted to the grid's client coordinates.
            var info = gridView1.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));
            // Only data rows have non-negative handles. Double-clicks on headers, group rows or
            // empty space raise nothing.
            if (info.RowHandle >= 0)
            {
                if (JournalDoubleClick != null)
                {
                    JournalDoubleClick(this, null);
                }
            }
        }

        //Событие генерируется для главного класса, чтобы показать контекстное меню при надобности в журнале
        public event EventHandler NeedJournalContextMenuShow;

        //Событие нажатия на правую кнопку мыши
        private void _gridControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button triggers this, and the subscriber decides which menu to show.
            if (e.Button == MouseButtons.Right)
            {
                if (NeedJournalContextMenuShow != null)
                {
                    NeedJournalContextMenuShow(this, null);
                } 
            }
        }

        //При нажатии на клавишу Энтер показываем форму для обработки
        private void _gridControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter raises the same event as a double-click. Unlike the mouse path, there is no
            // row check here.
            if (e.KeyCode == Keys.Return)
            {
                if (JournalDoubleClick != null)
                {
                    JournalDoubleClick(this, null);
                }
            }
        }

        //Возвращает количество записей, в биндинг навигаторе
        public int Count 
        {
            get
            {
                // Counts the bound list, not the rows left visible after grid filtering.
                return _journalDataNavigator.BindingSource.List.Count;
            }
        }

        //Переводит фокус на сетку
        public void FocusGrid()
        {
            _gridControl.Focus();
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            
        }

        //Включает или выключает возможность взаимодействия с UI элементами на время подгрузки данных
        public bool ShowProgression
        {
            // Write-only. The grid is covered by the overlay rather than disabled.
            set
            {
                //Если есть поисковый объект, то отключить и его тоже
                if (this.JournalSearch != null)
                {
                    ((Control)this.JournalSearch).Enabled = !value;
                }
                this.SuspendLayout();
                //Отключаем взаимодействие с навигатором
                _journalDataNavigator.Enabled = !value;
                _progressPanel.Visible = value;
                // Needed because the overlay shares a panel with the grid and would otherwise stay
                // behind it.
                _progressPanel.BringToFront();
                this.ResumeLayout(true);
            }
        }
        public event EventHandler ElementPositionChanged;
        //Событие генерируется когда изменяется позиция курсора
        private void _journalBindingSource_PositionChanged(object sender, EventArgs e)
        {
            // Raised for every position change of the binding source, including those made by
            // SetSelected and SetData.
            if (ElementPositionChanged != null)
            {
                ElementPositionChanged(this, null);
            }
        }

        //Возвращает ссылку на биндинг сурс, связанный с навигатором, для того, чтобы задавать inner сорс, например для просмотра методик
        public BindingSource JournalBindingSource
        {
            get
            {
                return _journalBindingSource;
            }
        }

        //Возвращает выделить ли несколькоко строчек или только одно
        public bool MultiSelect
        {
            get { return this.gridView1.OptionsSelection.MultiSelect; }
            set { this.gridView1.OptionsSelection.MultiSelect = value; }
        }

        //Печать сетки
        private void _journalPrintToolStripButton_Click(object sender, EventArgs e)
        {
            // The search control, which may be null, is passed along with the grid and the
            // preconfigured printing system.
            GridPrinting.PrintGrid(this._gridControl, this.JournalSearch, this._journalPrintingSystem);
        }

        //Устанавливает номер строки сетки
        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column.Name == "_numberColumn" && e.IsGetData)
            {
                // Row handle 0 shows "1)" and handle 9 shows "10)".
                e.Value = ((e.RowHandle + 1).ToString() + ")");
            }
        }

        //Возвращает ссылку на журнал внутри UserControlJournal
        public DevExpress.XtraGrid.Views.Grid.GridView JournalGridView
        {
            get { return this.gridView1; }
        }        

        private void gridView1_KeyUp(object sender, KeyEventArgs e)
        {
            // Applies the text that gridView1_KeyPress collects in the focused column's Tag.
            GridColumn column = this.gridView1.FocusedColumn;
            if (column != null)
            {
                string str = "";
                if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Escape))
                {
                    // Enter or Escape drops the typed text and removes the column filter.
                    column.Tag = "";
                    column.ClearFilter();
                } else
                {
                    // A null Tag means nothing was ever typed in this column, so the filter is
                    // left untouched.
                    if (column.Tag != null)
                    {
                        if (column.Tag.ToString().Length > 0)
                        {
                            // Single quotes are doubled so the criteria string stays valid. For
                            // example, typing o'b in column Name gives [Name] LIKE '%o''b%'.
                            str = "[" + column.FieldName + "] LIKE '%" + column.Tag.ToString().Replace("'", "''") + "%'";
                            column.FilterInfo = new ColumnFilterInfo(str);
                        } else
                        {
                            // Reached when backspacing has emptied the typed text.
                            column.ClearFilter();
                        }
                    }
                }
            }
        }

        private void gridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            GridColumn column = this.gridView1.FocusedColumn;
            // The column at visible index 0, initially the row-number column, does not collect
            // filter text.
            if ((column != null) && (column.VisibleIndex != 0))
            {
                string tag;
                if (column.Tag != null)
                    tag = column.Tag.ToString();
                else
                    tag = "";                
                // Character 8 is backspace, which removes the last character. Backspace on empty
                // text leaves it empty.
                if (e.KeyChar != 8)
                {
                    tag = tag + e.KeyChar;
                } else
                {
                    if (tag.Length > 0)
                    {
                        tag = tag.Substring(0, tag.Length - 1);
                    }
                }
                column.Tag = tag;
            }
        }

        private void gridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            if ((e.PrevFocusedColumn != null) && (e.FocusedColumn != null))
            {
                // The newly focused column's header font is still regular at this point, so
                // copying it resets the previous header before the new one is made bold.
                e.PrevFocusedColumn.AppearanceHeader.Font = e.FocusedColumn.AppearanceHeader.Font;
            }
            if (e.FocusedColumn != null)
            {
                e.FocusedColumn.AppearanceHeader.Font = new Font(e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);
            }
        }

        public event EventHandler DeleteElement;
        /// <summary>
        /// The delete button is hidden by default, and DeleteVisible shows it.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (DeleteElement != null)
            {
                DeleteElement(this, null);
            }
        }

        //Показывать ли кнопку удаления
        public bool DeleteVisible
        {
            get { return this._deleteButton.Visible; }
            set { this._deleteButton.Visible = value; }
        }

        //Событие выбора элемента журнала, открытого как выпадающий список (см. DropDown)
        public event EventHandler<AddCertificateEventHandlerEventArgs> FindValueChanged;

        //Готовит журнал к показу в выпадающем окне: снимает набранные фильтры и ставит фокус на сетку.
        //Двойной щелчок или Enter по строке сообщает идентификатор выбранного элемента через FindValueChanged
        public void DropDown()
        {
            foreach (GridColumn column in gridView1.Columns)
            {
                column.Tag = "";
                column.ClearFilter();
            }
            // Unsubscribing first keeps repeated DropDown calls from attaching the handler twice,
            // so each double-click raises FindValueChanged only once. The handler stays attached
            // after the drop-down closes.
            JournalDoubleClick -= Journal_FindValue;
            JournalDoubleClick += Journal_FindValue;
            FocusGrid();
        }

        private void Journal_FindValue(object sender, EventArgs e)
        {
            // If the selection is not an Entity, the event reports a null identifier.
            Entity selected = GetSelected() as Entity;
            if (FindValueChanged != null)
                FindValueChanged(this, new AddCertificateEventHandlerEventArgs(selected == null ? null : selected.Identifier));
        }
    }
}
