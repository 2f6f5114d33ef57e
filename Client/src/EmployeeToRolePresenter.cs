/*
 * Presents a view for editing an employee's roles. When the view reports a changed value, the
 * presenter takes the view's employee as its entity and binds it to the view's data source. When
 * the view asks to apply roles, it passes the employee's current roles to SetRoles and records the
 * outcome in Saved.
 */
using System;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class EmployeeToRolePresenter : Presenter<IEmployeeToRoleEditorView>
    {
        protected override string GetCaption()
        {
            return "Уравление ролями для работника";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            this.TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
            this.TypedView.ApplyRole += new EventHandler(TypedView_ApplyRole);
        }

        void TypedView_ApplyRole(object sender, EventArgs e)
        {
            Employee employee = this.Entity as Employee;
            if (employee == null)
            {
                return;
            }
            try
            {
                // Any exception from SetRoles is swallowed, so callers learn whether it worked
                // only through Saved.
                employee.SetRoles(employee.Roles);
                employee.Saved = true;
            }
            catch
            {
                employee.Saved = false;
            }
        }

        
        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            this.Entity = this.TypedView.Employee;
            if (this.Entity != null)
            {
                RefreshEmployee();
            }
        }
        private void RefreshEmployee()
        {
            
            this.TypedView.BindingData.DataSource = this.Entity;
        }
    }
}
