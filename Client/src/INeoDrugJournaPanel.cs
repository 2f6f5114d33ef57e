/*
 * Drug journal panel. It raises save, print and search events, supplies four binding sources, and
 * takes search, filter-clear and read-only commands.
 */
using System;
using System.Windows.Forms;
using Controls;

namespace Client
{
	interface INeoDrugJournaPanel : IView
	{
		event EventHandler Saving;
		event EventHandler Print;
		event SearchEventHandler SearchBegin;
		BindingSource WarehouseDivisionBindingSource { get; }
		BindingSource WarehouseDrugsBindingSource { get; }
		BindingSource PositionStateBindingSource { get; }
		BindingSource DrugItemStateBindingSource { get; }
		/// <summary>
		/// These let the presenter drive the search and filter directly.
		/// </summary>
		void Search();
        void ClearFilter();
        void ReadOnly(bool p);
	}
}
