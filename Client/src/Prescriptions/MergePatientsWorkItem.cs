/*
 * Sets a new MergePatientPanel as the view of a MergePatientPresenter; the class is marked
 * AllowMultiItems(false).
 */
namespace Client
{
    [AllowMultiItems(false)]
    public class MergePatientsWorkItem : WorkItem
    {
        public MergePatientsWorkItem()
        {
            IView view = new MergePatientPanel();
            base.Presenter = new MergePatientPresenter();
            base.Presenter.View = view;
        }
    }
}
