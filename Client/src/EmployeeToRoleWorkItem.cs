/*
 * Opens the employee-to-role editor by attaching a new editor as the view of a new presenter.
 */
namespace Client
{
    class EmployeeToRoleWorkItem : WorkItem
    {
        public EmployeeToRoleWorkItem()
        {
            IView editor = new EmployeeToRoleEditor();
            Presenter = new EmployeeToRolePresenter();
            Presenter.View = editor;
        }
    }
}
