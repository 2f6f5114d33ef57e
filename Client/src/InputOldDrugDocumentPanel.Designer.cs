namespace Client
{
    public partial class InputOldDrugDocumentPanel : System.Windows.Forms.UserControl, IInputOldDrugDocumentView, IView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.BindingSource _invoiceDocumentBindingSource;
        private Controls.MaskDateEdit _docDate;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.BindingSource _contractorsBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionsBindingSource;
        private DevExpress.XtraGrid.GridControl _documentTableGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView _documentGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _codeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugNameColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _priceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _summColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _vatColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _totalSummColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _producerColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugLookUpEdit;
        private System.Windows.Forms.BindingSource _documentDrugItemBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _countItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _totalSummItemTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.BindingSource _certificatesBindingSource;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit _certificatePopupContainerEdit;
        private Controls.Journal _certificateJournal;
        private System.Windows.Forms.BindingSource _drugStateBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _numberColumn;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private System.Windows.Forms.BindingSource _purchaseTypeBindingSource;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton button1;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _effectiveDateColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit _effectiveDateEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private Controls.MaskDateEdit dateEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAnalysisNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAnalysisDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _organGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _produserLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _countTextEdit;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPartCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit partCountTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _releaseDateColumn;
        private System.Windows.Forms.BindingSource _purchaseViewBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _purchaseLookUpEdit;
        private System.Windows.Forms.Label label8;
        private Controls.DocsParamenerPanel.BudgetDivisionPanel budgetDivisionPanel1;
        private System.EventHandler _eventHandler1;
        private System.EventHandler _eventHandler2;
        private System.EventHandler _eventHandler3;
        private System.EventHandler _eventHandler4;
        private DevExpress.Utils.AppearanceObject _oldColumnStyle;
        private System.EventHandler _eventHandler5;
        private bool _isSelectCertificate;
        private System.EventHandler _eventHandler6;
        private System.EventHandler _eventHandler7;
        private System.EventHandler _eventHandler8;
        private System.EventHandler _eventHandler9;
        private System.EventHandler _eventHandler10;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
