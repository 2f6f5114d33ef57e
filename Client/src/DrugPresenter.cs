/*
 * Edits a single Drug in a form. When the view is attached, a background load fetches the drug and
 * eight lookup lists, and the completion handler wraps the drug in an EditableObject and binds
 * everything to the view. The load result is a positional list, so DoWork and RunWorkerCompleted
 * must agree on the index of each item. Saving can replace the typed name with the one the view
 * composes, then persists the drug, clears the DrugView cache and raises AddFinish or UpdateFinish
 * before closing the view. _editableObject is null until the first successful load, and GetCaption
 * and both view handlers rely on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    class DrugPresenter : Presenter<IDrugView>
    {
        #region Конструкторы
        public DrugPresenter()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// Set only by a successful load; it holds the drug the view binds to and the object Save
        /// and EndEdit act on.
        /// </summary>
        protected EditableObject<Drug> _editableObject;

        /// <summary>
        /// The caption depends only on whether the load has finished, not on whether the drug has
        /// an Id, so an existing drug shows the second caption until loading completes.
        /// </summary>
        protected override string GetCaption()
        {
            if( (_editableObject != null) )
                return "ЛС";
            else
                return "Новое ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.GetDrugNameEvent += new EventHandler(TypedView_GetDrugNameEvent);
            TypedView.ShowProgress = true;
            // Entity is passed as the background argument; DoWork accepts either a Drug or a
            // DrugView row.
            RunAsyncLoad(Entity);
        }

        /// <summary>
        /// The view asks for Name to be filled with the name it composes; ResetBindings(true) then
        /// refreshes every bound control so the new name appears.
        /// </summary>
        void TypedView_GetDrugNameEvent(object sender, EventArgs e)
        {
            _editableObject.Current.Name = TypedView.GetDrugName();
            TypedView.BindingData.ResetBindings(true);
        }

        #region LoadEntityBck

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Items go in a fixed order: 0 drug, 1 drug names, 2 packing names, 3 pharmacological
            // groups, 4 dosage forms, 5 measure units, 6 countries, 7 producers, 8
            // PharmacologicalGroup665; RunWorkerCompleted reads them by these indices, so an
            // insertion must change both methods.
            List<Object> result = new List<object>();
            Drug drug = null;
            if (e.Argument is Drug)
                drug = (Drug)e.Argument;
            if (e.Argument is DrugView) //redakcija cherez grid
            {
                // A DrugView is turned into its full Drug through GetExtendEntity.
                drug = (Drug)((DrugView)e.Argument).GetExtendEntity();
            }
            result.Add(drug);
            // Only names that are neither deleted nor flagged _isMnn are offered; countries and
            // producers are fetched without the _deleted filter.
            LogicalOperation log = new LogicalOperation(LogicalOperationType.And);
            log.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            log.Conditions.Add(new Condition("_isMnn", Comparison.Equal, false));
            List<DrugName> drugNamesList = Directory<DrugName>.Get(Proxy.Instance, log);
            result.Add(drugNamesList);
            List<PackingName> packingNameList = Directory<PackingName>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            result.Add(packingNameList);
            List<PharmacologicalGroup> phGroup = Directory<PharmacologicalGroup>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            result.Add(phGroup);
            List<DosageForm> dosageFormList = Directory<DosageForm>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            result.Add(dosageFormList);
            List<MeasureUnit> measureUnitList = Directory<MeasureUnit>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            result.Add(measureUnitList);
            List<Country> countryList = Directory<Country>.Get(Proxy.Instance);
            result.Add(countryList);
            List<Condition> cond = new List<Condition>();
            cond.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            List<OrganizationView> organizationList = Directory<OrganizationView>.Get(Proxy.Instance, cond);
            result.Add(organizationList);
            List<PharmacologicalGroup665> phGroup665 = Directory<PharmacologicalGroup665>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            result.Add(phGroup665);
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the progress indicator is hidden and _editableObject is left as it was,
            // so after a failed first load it is still null.
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            _editableObject = new EditableObject<Drug>((Drug)((List<Object>)e.Result)[0]);
            Entity = _editableObject.Current;
            TypedView.DrugNameBindingSource.DataSource = ((List<Object>)e.Result)[1];
            TypedView.PackingNameBindingSource.DataSource = ((List<Object>)e.Result)[2];
            TypedView.PharmacologicalGroupBindingSource.DataSource = ((List<Object>)e.Result)[3];
            TypedView.DosageFormBindingSource.DataSource = ((List<Object>)e.Result)[4];
            TypedView.MeasureUnitBindingSource.DataSource = ((List<Object>)e.Result)[5];
            TypedView.CountryBindingSource.DataSource = ((List<Object>)e.Result)[6];
            TypedView.OrganizationViewBindingSource.DataSource = ((List<Object>)e.Result)[7];
            TypedView.PharmGroup665BindingSource.DataSource = ((List<Object>)e.Result)[8];
            TypedView.ByteRefBindingSource.DataSource = ConstDirectory.Inst.ByteDrugTypeSource;
            // A new drug, one with no Id, gets PackingNameId 1 before binding, so the form opens
            // with that packing set.
            if (!_editableObject.Current.Id.HasValue)
            {
                _editableObject.Current.PackingNameId = 1;
            }
            TypedView.BindingData.DataSource = _editableObject.Current;

            // Saved is true for stored drugs and false for new ones, so a new drug counts as
            // unsaved from the start.
            if (_editableObject.Current.Id.HasValue)
            {
                _editableObject.Current.Saved = true;
            }
            else
            {
                _editableObject.Current.Saved = false;
            }
            TypedView.ShowProgress = false;
        }

        #endregion

        private void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        #region Добавление/Изменение ЛС
        /// <summary>
        /// Raised after a successful save with the drug's Id as sender and null arguments:
        /// AddFinish for a new drug, UpdateFinish for an existing one.
        /// </summary>
        public event EventHandler AddFinish;
        public event EventHandler UpdateFinish;
        protected override void TryToSaveEntity()
        {
            try
            {
                // If the typed name differs from the composed one the user is asked; Yes replaces
                // it, No keeps the typed name, and saving goes on either way.
                if (_editableObject.Current.Name != TypedView.GetDrugName())
                {
                    System.Windows.Forms.DialogResult mb =
                               System.Windows.Forms.MessageBox.Show("Введенное название ЛС отличается от того, которое можно получить автоматически. Составить название автоматически?", "Сохранение ЛС",
                                      System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (mb == System.Windows.Forms.DialogResult.Yes)
                    {
                        _editableObject.Current.Name = TypedView.GetDrugName();
                    }
                }

                // Whether this is an add is decided from the Id the drug had before Save ran.
                bool isAdd = true;
                if (_editableObject.Current.Id.HasValue)
                    isAdd = false;
                _editableObject.Current.Save();
                _editableObject.EndEdit();
                _editableObject.Current.Saved = true;
                // The cached DrugView directory is cleared so lists built from it pick up the
                // saved drug.
                Directory<DrugView>.ClearCache();
                if (isAdd)
                {
                    if (AddFinish != null)
                        AddFinish(_editableObject.Current.Id, null);
                }
                else
                {
                    if (UpdateFinish != null)
                        UpdateFinish(_editableObject.Current.Id, null);
                }
                // The view closes only after every step above succeeded; on an exception it stays
                // open with the user's edits and the error goes to OnException.
                TypedView.BindingData.ResetBindings(true);
                TypedView.Close();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

    

    }
}
