/*
 * Edits a purchase in a view. An existing entity is wrapped for editing; otherwise a new purchase
 * is created with the preset Budget and today's date as Year. Saving writes the purchase, closes
 * the view and raises SaveComplete, which carries the saved purchase in PurchaseEventArgs, and
 * that type refuses null.
 */
using System;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    public class PurchaseEventArgs : EventArgs
    {
        private Purchase _purchase;
        public PurchaseEventArgs(Purchase purchase)
        {
            Purchase = purchase;
        }

        public Purchase Purchase
        {
            get { return _purchase; }
            set
            {
                // Null is rejected so handlers can use Purchase without a check; the constructor
                // also goes through this setter.
                if (value == null)
                {
                    throw new Exception("Не существует экземпляра объекта");
                }
                _purchase = value;
            }
        }
    }

    class TmpPurchasePresenter : Presenter<ITmpPurchaseView>
    {
        private byte? _budget;
        /// <summary>
        /// Write-only, and read only when OnViewSet creates a new purchase, so it must be set
        /// before the view is.
        /// </summary>
        public byte? Budget
        {
            set { _budget = value; }
        }
        protected EditableObject<Purchase> _editableObject;

        

          protected override string GetCaption()
        {
            return "Закупка";
        }
          protected override void OnViewSet()
          {
              base.OnViewSet();
              // An Entity set before the view means an existing purchase is being edited.
              if (Entity != null)
              {
                  _editableObject = new EditableObject<Purchase>((Purchase)Entity);
              }
              else
              {
                  _editableObject = new EditableObject<Purchase>(new Purchase(Proxy.Instance));
                  _editableObject.Current.Budget = _budget;
                  // A new purchase starts in the current year.
                  _editableObject.Current.Year = DateTime.Today;
              }
              
              // Entity is pointed at the editable object's current purchase, so the base presenter
              // and the binding use the same instance.
              Entity = _editableObject.Current;
              TypedView.BindingData.DataSource = _editableObject.Current;
              TypedView.PurchasePeriod.DataSource = ConstDirectory.Inst.PurchasePeriod;
              TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
              TypedView.Saving += new EventHandler(TypedView_Saving);
          }

          void TypedView_Saving(object sender, EventArgs e)
          {
              TryToSaveEntity();
          }

        public event EventHandler<PurchaseEventArgs> SaveComplete;

        protected override void TryToSaveEntity()
        {
            try
            {

                _editableObject.Current.Save(true);
                _editableObject.Current.Saved = true;
                // The view closes before SaveComplete is raised. If Save throws, the view stays
                // open and the error is reported.
                TypedView.Close();

                if (SaveComplete != null)
                    SaveComplete(this, new PurchaseEventArgs(_editableObject.Current));

            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        
    }
}
