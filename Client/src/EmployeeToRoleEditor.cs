/*
 * A user control that shows an employee's details and an editable grid of the roles assigned to
 * them, serving as the IEmployeeToRoleEditorView. The constructor loads every role into the grid's
 * dropdown and links the roles list to the employee binding source. Row validation rejects a role
 * already present in another row, then passes valid rows to the ValidateRow event. Picker changes
 * and the apply button are raised as ValueChanged and ApplyRole with null event args.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public partial class EmployeeToRoleEditor : UserControl, IEmployeeToRoleEditorView
    {
        public EmployeeToRoleEditor()
        {
            InitializeComponent();
            // Lookup list for the grid's dropdown, which maps each row's Id to a role Name.
            roleBindingSource.DataSource = Directory<Role>.Get(Proxy.Instance);
            BindingSources.FollowDataMember(employeeBindingSource, rolesBindingSource, "Roles");
        }


        private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // Shows the ErrorText set in gridView1_ValidateRow to the user instead of throwing.
            e.ExceptionMode = ExceptionMode.DisplayError;
        }

        private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Example: rows with Ids 3 and 5, and a row being edited to 3: the scan reaches the
            // row with Id 3 and marks the edited row invalid.
            var removedRole = (Role)e.Row;
            var handle = gridView1.GetVisibleRowHandle(0);

            while (handle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
            {
                var role = (Role)gridView1.GetRow(handle);

                // A null row ends the scan, so rows after it are never checked.
                if ( role == null)
                {
                    break;
                }

                // Skips the row under validation so it is not reported as its own duplicate.
                if (!role.Equals(removedRole))
                {
                    if (role.Id == removedRole.Id)
                    {
                        e.Valid = false;
                        e.ErrorText = "Обнаружено дублирование ролей. ";

                        gridView1.SetColumnError(colAssignedRoles, "Обнаружено дублирование ролей");
                        break;
                    }
                }

                handle = gridView1.GetNextVisibleRow(handle);
            }


            // Outside subscribers see only rows that passed the duplicate check.
            if ((ValidateRow != null && e.Valid == true))
            {
                ValidateRow(sender, e);
            }
        }

        #region IEmployeeToRoleEditorView Members

        public event ValidateRowEventHandler ValidateRow;

        public event EventHandler Closing;
        

        public event EventHandler Shown;
        

        public System.Windows.Forms.BindingSource BindingData
        {
            get { return employeeBindingSource; }
        }
        

        public bool ShowProgress
        {
            set { }
        }

        private void _employeeControl_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, null);
            }
        }

        public event EventHandler ValueChanged;


        public Employee Employee
        {
            // Read from the picker control, not from employeeBindingSource.
            get { return _employeeControl.Employee; }
        }

        private void _applyButton_Click(object sender, EventArgs e)
        {
            if (ApplyRole != null)
            {
                ApplyRole(this, null);
            }
        }

        public event EventHandler ApplyRole;

        #endregion
    }
}
