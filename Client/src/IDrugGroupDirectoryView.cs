/*
 * Drug group directory grid. It reports row change, edit, copy and add actions, save and search
 * requests, and accepts a SaveCompleted notice.
 */
using System;
using GALBERIX.DrugBenefit.Entities;
using System.Windows.Forms;
using Controls;

namespace Client
{
    interface IDrugGroupDirectoryView : IView
    {
        event Action<DrugGroup> RowChanged;
        event Action<DrugGroup> EditRow;
        event Action<DrugGroup> CopyRow;
        event EventHandler AddRow;
        event EventHandler SaveChanges;
		event SearchEventHandler SearchBegin;
        void SaveCompleted();
        /// <summary>
        /// The presenter calls this to make the given row visible in the grid.
        /// </summary>
        void MakeRowVisible(DrugGroup _setVisibleRow);
    }
}
