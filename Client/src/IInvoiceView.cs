/*
 * Main invoice editor view. It raises events for saving, value and budget changes, printing,
 * certificates, three kinds of deduction, write-off, purchase type, auction number and purchase
 * view changes, and adding purchases. It supplies fourteen binding sources and a certificate
 * journal. Write-only flags let the presenter decide which actions and header fields are
 * available.
 */
using System;
using System.Windows.Forms;
using Controls;
using GALBERIX.DrugBenefit.Entities;
using System.Collections.Generic;

namespace Client
{
    interface IInvoiceView : IView
    {
        event EventHandler Saving;
        event EventHandler ValueChanged;
        event EventHandler Print;
        /// <summary>
        /// Only this event uses the AddCertificateEventHandler delegate, so its handler receives
        /// AddCertificateEventArgs instead of sender and EventArgs.
        /// </summary>
        event AddCertificateEventHandler AddCertificate;
        event EventHandler BudgetChanged;
		event EventHandler DeductBreak;
		event EventHandler DeductAnalysis;
		event EventHandler DeductOtherReason;
        event EventHandler ViewCertificate;
        event EventHandler PurchaseTypeChanged;
		event EventHandler AuctionNumberChanged;
        event EventHandler PurchaseViewChanged;
		event EventHandler WriteOffClick;
        event EventHandler AddPurchase;
        void UpdateDrugFilter();
        /// <summary>
        /// Typed as object and write-only, so the view decides how to show whatever the presenter
        /// assigns.
        /// </summary>
        object Purchase { set; }
        Journal CertificateJournal { get; }
        bool EnablePrintButton { get; set; }
        bool CanDeduct { set; }
		bool CanWriteOffBreak { set; }
		bool CanWriteOffAnalysis { set; }
		bool CanWriteOffOtherReason { set; }
		/// <summary>
		/// Unlike the other permission switches, this one is a method with a bool argument rather
		/// than a setter.
		/// </summary>
		void CanEditShapka(bool can);
        bool CanCertificate { set; }
        /// <summary>
        /// The budget is nullable and read-write here, while the purchase edit value below is
        /// write-only.
        /// </summary>
        byte? Budget { get; set; }
    	/// <summary>
    	/// Positions the view reports as active and editable, given as InvoiceCWDrugItem objects.
    	/// </summary>
    	List<InvoiceCWDrugItem> EditableActivePositions { get; }
        BindingSource ContractorsBindingSource { get; }
        BindingSource WarehouseDivisionsBindingSource { get; }
        BindingSource DrugsBindingSource { get; }
        BindingSource DocumentDrugItemBindingSource { get; }
        BindingSource CertificatesBindingSource { get; }
        BindingSource DrugStateBindingSource { get; }
        BindingSource ProducersBindingSource { get; }
        BindingSource PurchaseTypeBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource ProtocolNumberPurchaseViewBindingSource { get; }
        BindingSource LotPurchaseViewBindingSource { get; }
        BindingSource PurchaseViewBindingSource { get; }
        BindingSource PurchasePositionBindingSource { get; }
        BindingSource DrugNameBindingSource { get; }
        int PurchaseEditValue { set; }
    }
}
