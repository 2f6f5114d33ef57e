/*
 * A WinForms user control that lists benefit categories in a DevExpress grid bound to BindingData,
 * whose DataSource the caller replaces with the loaded rows. Editing any cell raises RowChanged
 * with that row and enables Save. Pressing Save raises SaveChanges, and SaveCompleted disables the
 * button again. New or unsaved rows are painted yellow, and the first column numbers the rows.
 * ShowProgress lays a full-size progress panel over the control, and Close raises Closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using GALBERIX.DrugBenefit.Entities;
using Controls;
using DevExpress.XtraGrid.Views.Base;

namespace Client
{
    /// <summary>
    /// Grid editor for benefit categories; reports each edited row through RowChanged and leaves
    /// saving to the presenter through SaveChanges.
    /// </summary>
    public class BenefitCategoryJournalPanel : UserControl, IBenefitCategoryJournalView, IView
    {
        public BenefitCategoryJournalPanel()
        {
            InitializeComponent();
            //добавляем на форму журнала панельку с прогрессом и 
            //растягиваем ее на всю площадь журнала
            _progresPanel.Dock = DockStyle.Fill;
            // Added after InitializeComponent and filling the whole control, so when shown it
            // covers the grid and buttons.
            Controls.Add(_progresPanel);
            // Choices for the category type column; the lookup binds on Value, so 0 and 1 are what
            // the row stores.
            _typeBindingSource.DataSource = new List<ByteRef>()
            { 
                new ByteRef(0, "Региональная"),
                new ByteRef(1, "Федеральная")
            };
        }

        public event EventHandler Closing;

        /// <summary>
        /// Created by the field initializer, so it already exists when the constructor docks it and
        /// adds it to Controls.
        /// </summary>
        ProgressPanel _progresPanel = new ProgressPanel();

        public BindingSource BindingData
        {
            // At design time its DataSource is typeof(BenefitCategory), so the columns have a
            // schema before any rows are assigned.
            get { return bindingSource; }
        }

        public event EventHandler Shown;

        /// <summary>
        /// Write-only; layout is suspended so visibility and z-order change in one redraw.
        /// </summary>
        public bool ShowProgress
        {
            set
            {
                SuspendLayout();
                _progresPanel.Visible = value;
                // Controls added later go to the back of the z-order, so without this call the
                // panel added last could be drawn behind the grid.
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // GetRow gives no BenefitCategory for handles without a data row, and the null check
            // below skips them.
            BenefitCategory doc = gridView1.GetRow(e.RowHandle) as BenefitCategory;

            if (doc != null)
            {
                // New or unsaved rows take panel1's colour, which the legend beside it labels as
                // changed records.
                if (doc.Id == Guid.Empty || !doc.Saved)
                {
                    e.Appearance.BackColor = panel1.BackColor;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
        }

        public event Action<BenefitCategory> RowChanged;

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            BenefitCategory doc = gridView1.GetRow(e.RowHandle) as BenefitCategory;

            // Edits made before the presenter subscribes do not enable Save.
            if (doc != null && RowChanged != null)
            {
                RowChanged(doc);
                // The button stays enabled across further edits until SaveCompleted turns it off.
                _saveButton.Enabled = true;
            }
        }

        public event EventHandler SaveChanges;
        private void _saveButton_Click(object sender, EventArgs e)
        {
            if (SaveChanges != null)
            {
                // Subscribers receive a null sender, not this control.
                SaveChanges(null, EventArgs.Empty);
            }
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            // Closing is only raised here. The control does not close or hide itself.
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        public void SaveCompleted()
        {
            // Save becomes enabled again only when a later cell edit reaches
            // gridView1_CellValueChanged.
            _saveButton.Enabled = false;
        }

        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == gridColumn1)
            {
                // Row handle 0 shows "1)". Negative handles, such as the new-item row and group
                // rows, get no number.
                if (e.IsGetData && e.RowHandle >= 0)
                {
                    // Row handles follow the rows' visible order, so the numbers run 1, 2, 3… down
                    // the grid whatever order the data source holds.
                    e.Value = (e.RowHandle + 1).ToString() + ")";
                }
            }
        }

        private IContainer components;
        private Label _journalFormCaptionLabel;
        private PictureBox pictureBox1;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private BindingSource bindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCategoryType;
        private DevExpress.XtraGrid.Columns.GridColumn colPayPercent;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private BindingSource _typeBindingSource;
        private Panel panel1;
        private Label label1;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleted;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns both binding sources created in InitializeComponent, so they are
                // disposed here together with the control.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// gridColumn1 has no FieldName in BenefitCategory and is unbound, so its text comes only
        /// from gridView1_CustomUnboundColumnData. The type lookup stores and shows the ByteRef
        /// Value listed in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this._journalFormCaptionLabel = new Label();
            this.pictureBox1 = new PictureBox();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this.bindingSource = new BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategoryType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._typeBindingSource = new BindingSource(this.components);
            this.colPayPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this._gridControl)).BeginInit();
            ((ISupportInitialize)(this.bindingSource)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((ISupportInitialize)(this._typeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _journalFormCaptionLabel
            // 
            this._journalFormCaptionLabel.AutoSize = true;
            this._journalFormCaptionLabel.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this._journalFormCaptionLabel.Location = new Point(52, 19);
            this._journalFormCaptionLabel.Name = "_journalFormCaptionLabel";
            this._journalFormCaptionLabel.Size = new Size(306, 24);
            this._journalFormCaptionLabel.TabIndex = 6;
            this._journalFormCaptionLabel.Text = "Справочник льготных категорий";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Client.Properties.Resources.Журналы;
            this.pictureBox1.Location = new Point(14, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // _saveButton
            // 
            this._saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._saveButton.Enabled = false;
            this._saveButton.Location = new Point(4, 516);
            this._saveButton.LookAndFeel.SkinName = "Blue";
            this._saveButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new Size(75, 23);
            this._saveButton.TabIndex = 9;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new EventHandler(this._saveButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._closeButton.Location = new Point(563, 516);
            this._closeButton.LookAndFeel.SkinName = "Blue";
            this._closeButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new Size(75, 23);
            this._closeButton.TabIndex = 8;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new EventHandler(this._closeButton_Click);
            // 
            // _gridControl
            // 
            this._gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._gridControl.DataSource = this.bindingSource;
            this._gridControl.Location = new Point(0, 58);
            this._gridControl.MainView = this.gridView1;
            this._gridControl.Margin = new Padding(0);
            this._gridControl.Name = "_gridControl";
            this._gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this._gridControl.ShowOnlyPredefinedDetails = true;
            this._gridControl.Size = new Size(641, 445);
            this._gridControl.TabIndex = 10;
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BenefitCategory);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.Appearance.TopNewRow.ForeColor = Color.Black;
            this.gridView1.Appearance.TopNewRow.Options.UseForeColor = true;
            this.gridView1.AppearancePrint.FilterPanel.BackColor = Color.White;
            this.gridView1.AppearancePrint.FilterPanel.ForeColor = Color.Black;
            this.gridView1.AppearancePrint.FilterPanel.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.FilterPanel.Options.UseForeColor = true;
            this.gridView1.AppearancePrint.FooterPanel.BackColor = Color.White;
            this.gridView1.AppearancePrint.FooterPanel.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.GroupFooter.BackColor = Color.White;
            this.gridView1.AppearancePrint.GroupFooter.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.GroupRow.BackColor = Color.White;
            this.gridView1.AppearancePrint.GroupRow.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.HeaderPanel.BackColor = Color.White;
            this.gridView1.AppearancePrint.HeaderPanel.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.AppearancePrint.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.AppearancePrint.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.AppearancePrint.Lines.BackColor = Color.Black;
            this.gridView1.AppearancePrint.Lines.Options.UseBackColor = true;
            this.gridView1.ColumnPanelRowHeight = 40;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colCode,
            this.colName,
            this.colCategoryType,
            this.colPayPercent,
            this.colDeleted});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this._gridControl;
            this.gridView1.GroupFormat = "  {0}:{1} {2}";
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gridView1.OptionsPrint.AutoWidth = false;
            this.gridView1.OptionsPrint.ExpandAllGroups = false;
            this.gridView1.OptionsPrint.UsePrintStyles = true;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView1.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this.gridView1.CellValueChanged += new CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            // 
            // colCode
            // 
            this.colCode.Caption = "Код";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 1;
            // 
            // colName
            // 
            this.colName.Caption = "Наименование";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 2;
            this.colName.Width = 194;
            // 
            // colCategoryType
            // 
            this.colCategoryType.Caption = "Тип лльготной категории";
            this.colCategoryType.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colCategoryType.FieldName = "CategoryType";
            this.colCategoryType.Name = "colCategoryType";
            this.colCategoryType.Visible = true;
            this.colCategoryType.VisibleIndex = 3;
            this.colCategoryType.Width = 178;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Name1")});
            this.repositoryItemLookUpEdit1.DataSource = this._typeBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "Value";
            this.repositoryItemLookUpEdit1.DropDownRows = 2;
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ShowFooter = false;
            this.repositoryItemLookUpEdit1.ShowHeader = false;
            this.repositoryItemLookUpEdit1.ShowLines = false;
            this.repositoryItemLookUpEdit1.ValueMember = "Value";
            // 
            // _typeBindingSource
            // 
            this._typeBindingSource.DataSource = typeof(ByteRef);
            // 
            // colPayPercent
            // 
            this.colPayPercent.Caption = "доля оплаты";
            this.colPayPercent.DisplayFormat.FormatString = "{0:n2}";
            this.colPayPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPayPercent.FieldName = "PayPercent";
            this.colPayPercent.Name = "colPayPercent";
            this.colPayPercent.Visible = true;
            this.colPayPercent.VisibleIndex = 4;
            // 
            // colDeleted
            // 
            this.colDeleted.Caption = "Удалить";
            this.colDeleted.FieldName = "Deleted";
            this.colDeleted.Name = "colDeleted";
            this.colDeleted.Visible = true;
            this.colDeleted.VisibleIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel1.BackColor = Color.Yellow;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Location = new Point(117, 520);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(26, 15);
            this.panel1.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(145, 520);
            this.label1.Name = "label1";
            this.label1.Size = new Size(116, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "- измененные записи";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "№ п/п";
            this.gridColumn1.FieldName = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowShowHide = false;
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 54;
            // 
            // BenefitCategoryJournalPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._journalFormCaptionLabel);
            this.Controls.Add(this.pictureBox1);
            this.Name = "BenefitCategoryJournalPanel";
            this.Size = new Size(641, 542);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this._gridControl)).EndInit();
            ((ISupportInitialize)(this.bindingSource)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((ISupportInitialize)(this._typeBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
