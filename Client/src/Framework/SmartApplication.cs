/*
 * Process-wide application object that owns the tab and window workspaces and shows error dialogs.
 * A caller gets the single instance through Instance and calls InitTabWorkspace and
 * InitWindowWorkspace once each. Only after that may it read TabWorkspace or WindowWorkspace or
 * call UpdateWorkItems, because each of these throws on a workspace that has not been initialized.
 * Work items report failures through ShowErrors, and exceptions that must go further are passed on
 * through the CriticalError event.
 */
using System;
using DevExpress.XtraTab;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.Windows.Forms;
using System.ServiceModel;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Представляет приложение
    /// </summary>
    public class SmartApplication
    {
        /// <summary>
        /// Вкладочное рабочее пространство
        /// </summary>
        public TabWorkspace TabWorkspace
        {
            get
            {
                // Throws instead of returning null, so a missing InitTabWorkspace call shows up at
                // first use rather than as a later NullReferenceException.
                if (_tabWorkspace == null)
                    throw new Exception("Объект TabWorkspace не инициализирован. Сначала необходимо вызвать функцию InitTabWorkspace");
                return _tabWorkspace;
            }
        }

        /// <summary>
        /// Обычное рабочее пространство
        /// </summary>
        public WindowWorkspace WindowWorkspace
        {
            get
            {
                // Same guard as TabWorkspace, tied to InitWindowWorkspace.
                if (_windowWorkspace == null)
                    throw new Exception("Объект WindowWorkspace не инициализирован. Сначала необходимо вызвать функцию InitWindowWorkspace");
                return _windowWorkspace;
            }
        }
        private TabWorkspace _tabWorkspace;
        private WindowWorkspace _windowWorkspace;

        /// <summary>
        /// Инициализация вкладочного рабочего пространства
        /// </summary>
        public void InitTabWorkspace(XtraTabControl tabControl)
        {
            // Initialization happens only once: a second call throws instead of replacing the
            // existing workspace.
            if (_tabWorkspace == null)
                _tabWorkspace = new TabWorkspace(tabControl);
            else
                throw new Exception("TabWorkspace уже инициализирован");
        }

        /// <summary>
        /// Инициализация обычного рабочего пространства
        /// </summary>
        public void InitWindowWorkspace(IWin32Window parentWindow)
        {
            // Also one-shot; the WindowWorkspace constructor rejects a null parent.
            if (_windowWorkspace == null)
                _windowWorkspace = new WindowWorkspace(parentWindow);
            else
                throw new Exception("WindowWorkspace уже инициализирован");
        }

        //синглтон
        //singleton
        protected SmartApplication()
        {
        }

        /// <summary>
        /// Created lazily on the first Instance access; the constructor is protected, so code
        /// outside derived types can only get an instance through Instance.
        /// </summary>
        private static SmartApplication _instance;
        /// <summary>
        /// Экземпляр класса приложения
        /// </summary>
        public static SmartApplication Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new SmartApplication();
                return _instance;
            }
        }

        /// <summary>
        /// Закрытие приложения
        /// </summary>
        public bool CloseApplication()
        {
            // The tab workspace is asked first, and if it refuses, the window workspace is never
            // asked. Workspaces that were never initialized are skipped, so with neither
            // initialized the result is true.
            if (_tabWorkspace != null)
                if (!_tabWorkspace.AppClose())
                    return false;
            if (_windowWorkspace != null)
                if (!_windowWorkspace.AppClose())
                    return false;
            return true;
        }

        /// <summary>
        /// Показывает ошибки
        /// </summary>
        public void ShowErrors(WorkItem workItem, string message)
        {
            ShowErrors(workItem, message, null);
        }

        /// <summary>
        /// Показывает ошибки
        /// </summary>
        public void ShowErrors(WorkItem workItem, string message, ValidationResults results)
        {
            Form parentForm;
            Control activatedControl = null;
            // Walks up the parent chain from the work item's view to the nearest enclosing Form,
            // which becomes the owner of the dialog.
            if (workItem != null && workItem.View != null)
            {
                activatedControl = workItem.View.Parent;
                while (activatedControl != null && !(activatedControl is Form))
                    activatedControl = activatedControl.Parent;
            }
            // With no work item, no view, or a view not placed on any form, the first form the
            // application has open becomes the owner.
            if (activatedControl == null)
                activatedControl = System.Windows.Forms.Application.OpenForms[0];
            parentForm = (Form)activatedControl;

            //Определяем, и если необходимо отображаем фоновую тенюшку
            Form backForm = new Form();
            // The shading form has the owner's size and location, no border and 60% opacity, so it
            // dims the owner behind the dialog.
            backForm.Opacity = 0.6;
            backForm.BackColor = System.Drawing.SystemColors.Control;
            backForm.Size = parentForm.Size;
            backForm.Location = parentForm.Location;
            backForm.StartPosition = FormStartPosition.Manual;
            backForm.FormBorderStyle = FormBorderStyle.None;
            backForm.ShowInTaskbar = false;
            backForm.ShowIcon = false;
            backForm.ControlBox = false;
            DataErrorsForm errorsForm = new DataErrorsForm();
            errorsForm.StartPosition = FormStartPosition.Manual;
            // Centers the dialog over the owner. For example, an owner with Left 100 and Width 800
            // and a dialog 400 wide give X = 100 + 400 - 200 = 300; Y is worked out the same way.
            errorsForm.Location = new System.Drawing.Point(
                parentForm.Left + parentForm.Width / 2 - errorsForm.Width / 2, 
                parentForm.Top + parentForm.Height / 2 - errorsForm.Height / 2);
            errorsForm.HeaderLabel.Text = message;
            // The shading form is handed to the dialog through BackgroundForm, and this method
            // never closes it itself.
            errorsForm.BackgroundForm = backForm;
            if (results != null)
            {
                foreach (ValidationResult vr in results)
                {
                    // Each validation result becomes one list line, and a result without a message
                    // is listed with a generic system-error text instead of being dropped.
                    if (vr.Message != null)
                        errorsForm.ErrorsListBox.Items.Add(vr.Message);
                    else
                        errorsForm.ErrorsListBox.Items.Add("Системная ошибка");
                }
            }
            else
            {
                // Without validation results only the message is shown: the list is hidden, and
                // the header may grow to the dialog size minus 40 pixels each way before it is
                // centered.
                errorsForm.ErrorsListBox.Visible = false;
                errorsForm.HeaderLabel.MaximumSize = 
                    new System.Drawing.Size(errorsForm.Width - 40, errorsForm.Height - 40);
                errorsForm.HeaderLabel.AutoSize = true;
                errorsForm.HeaderLabel.Location = new System.Drawing.Point(
                    errorsForm.Width / 2 - errorsForm.HeaderLabel.Width / 2, errorsForm.Height / 2 - errorsForm.HeaderLabel.Height / 2);
            }

            // Both forms are shown modelessly and owned by the parent, the shading form first so
            // the dialog lands above it; ShowErrors returns without waiting for the user.
            backForm.Show(parentForm);
            backForm.BringToFront();
            errorsForm.Show(parentForm);
            errorsForm.BringToFront();
        }

        /// <summary>
        /// Passes an entity change to both workspaces; because it goes through the checking
        /// properties, it throws unless both have been initialized.
        /// </summary>
        public void UpdateWorkItems(Entity entity, EntityAction action)
        {
            TabWorkspace.UpdateWorkItems(entity, action);
            WindowWorkspace.UpdateWorkItems(entity, action);
        }

        private ExceptionEventHandler _criticalErrorHandler;
        /// <summary>
        /// Возникает при возникновении ошибки, которая требует отправки разработчику
        /// </summary>
        public event ExceptionEventHandler CriticalError
        {
            add { _criticalErrorHandler += value; }
            remove { _criticalErrorHandler -= value; }
        }
        /// <summary>
        /// WorkItem.Presenter_ShowErrors calls this for program-logic errors, timeouts and
        /// unrecognized exceptions; with no subscribers it does nothing.
        /// </summary>
        internal void OnCriticalError(Exception ex)
        {
            if (_criticalErrorHandler != null)
                _criticalErrorHandler(ex);
        }
    }
}
