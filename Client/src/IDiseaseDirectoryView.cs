/*
 * View contract that DiseaseDirectoryPresenter wires to row-change, save and search events, then
 * calls SaveCompleted.
 */
using System;
using GALBERIX.DrugBenefit.Entities;
using Controls;
namespace Client
{
    interface IDiseaseDirectoryView : IView
    {
        event Action<Disease> RowChanged;
        event EventHandler SaveChanges;
		event SearchEventHandler SearchBegin;
        void SaveCompleted();
    }
}
