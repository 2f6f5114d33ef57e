/*
 * Editor view for MNN groups. It raises save and name-request events, supplies four lookup binding
 * sources and can be closed.
 */
using System;
using System.Windows.Forms;

namespace Client
{
	interface IMnnGroupView : IView
	{
		event EventHandler Saving;
		event EventHandler GetDrugNameEvent;
		void Close();
		BindingSource DrugNameBindingSource { get; }
		string GetDrugName( );
		BindingSource DosageFormBindingSource { get; }
		BindingSource ByteRefBindingSource { get; }
        BindingSource PackingNameBindingSource { get; }
        /// <summary>
        /// Write-only switch for field editing.
        /// </summary>
        bool CanEditAllField { set; }
	}
}
