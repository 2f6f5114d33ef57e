/*
 * Builds a work item that pairs an MnnGroupPresenter with a new MnnGroupPanel view, either for a
 * given drug group or for a freshly created one. Both constructors assign Entity before View,
 * because the presenter's OnViewSet loads whatever Entity holds.
 */
#region

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

#endregion

namespace Client
{
    [AllowMultiItemsAttribute(false)]
    class MnnGroupWorkItem : WorkItem
    {
        /// <summary>
        /// Конструктор создания WorkItem для презентера для редактирования
        /// </summary>
        public MnnGroupWorkItem(DrugGroup drug)
        {
            Presenter = new MnnGroupPresenter();
            Presenter.Entity = drug;
            IView view = new MnnGroupPanel();
            Presenter.View = view;
        }

        ///<summary>
        /// Конструктор создания workItem для добавления
        /// </summary>
        public MnnGroupWorkItem()
        {
            Presenter = new MnnGroupPresenter();
            // The presenter later decides between add and update by whether this group has an Id.
            Presenter.Entity = new DrugGroup(Proxy.Instance);
            IView view = new MnnGroupPanel();
            Presenter.View = view;
        }
    }
}
