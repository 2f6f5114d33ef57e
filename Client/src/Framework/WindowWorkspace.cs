/*
 * Shows each work item in its own topmost modal window owned by the given parent. Windows and work
 * items are matched by identity: a window's first control is the work item's view, and caption
 * updates, closing, activation and focus lookups all find their window or work item by comparing
 * the two. The list of work items comes from the Workspace base class.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.Windows.Forms;
using DevExpress.XtraTab;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Представляет обычное рабочее пространство
    /// </summary>
    public class WindowWorkspace : Workspace
    {
        private IWin32Window _parent;

        //окна, в которых открываются WorkItem
        //windows in which WorkItems opened
        private List<WindowWorkspaceWindow> _windows = new List<WindowWorkspaceWindow>();

        public WindowWorkspace(IWin32Window parent)
        {
            // A null parent is rejected here, so every window later has an owner for ShowDialog.
            if (parent == null)
                throw new Exception("При создании объекта WindowWorkspace параметр parent должен быть не null");
            _parent = parent;
        }

        /// <summary>
        /// Выводит рабочий элемент в окне
        /// </summary>
        protected override void ShowWorkItemInWorkspace(WorkItem workItem)
        {
            WindowWorkspaceWindow window = new WindowWorkspaceWindow();
            window.TopMost = true;
            window.FormClosing += window_FormClosing;
            window.Text = workItem.Caption;
            // The view must stay the first control in the window, because every lookup in this
            // class compares Controls[0] with a view.
            window.Controls.Add(workItem.View);
            _windows.Add(window);
            // Keeps the window title in step with the presenter's caption; a new subscription is
            // added each time a work item is shown.
            workItem.Presenter.CaptionChanged += Presenter_CaptionChanged;
            // ShowDialog is modal, so this call blocks until the window is closed.
            window.ShowDialog(_parent);
        }

        private void Presenter_CaptionChanged(object sender, EventArgs e)
        {
            // The cast needs the sender to be the concrete Presenter class; any other IPresenter
            // raising CaptionChanged throws InvalidCastException here.
            Presenter presenter = (Presenter)sender;
            foreach (WindowWorkspaceWindow window in _windows)
            {
                if (window.Controls[0] == presenter.View)
                {
                    window.Text = presenter.Caption;
                    break;
                }
            }
        }

        /// <summary>
        /// Обработка события закрытия окна
        /// </summary>
        void window_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (WorkItem workItem in _workItems)
                if (workItem.View == ((WindowWorkspaceWindow)sender).Controls[0])
                {
                    // The work item's Close result decides the outcome: false cancels the form
                    // closing and the window stays open.
                    e.Cancel = !workItem.Close();
                    break;
                }
        }

        /// <summary>
        /// Активизируем рабочий элемент
        /// </summary>
        protected override void ActivateWorkItem(WorkItem workItem)
        {
            foreach (WindowWorkspaceWindow window in _windows)
                if (window.Controls[0] == workItem.View)
                {
                    window.Activate();
                    return;
                }
        }

        /// <summary>
        /// Закрыть рабочий элемент
        /// </summary>
        public override void CloseWorkItem(WorkItem workItem)
        {
            foreach (WindowWorkspaceWindow window in _windows)
                if (window.Controls[0] == workItem.View)
                {
                    // Each Remove is followed at once by return, so the foreach never goes on over
                    // the changed list.
                    _windows.Remove(window);
                    // Removed before closing, so the window's FormClosing does not ask the closed work item again.
                    _workItems.Remove(workItem);
                    window.Close();
                    return;
                }
        }

        /// <summary>
        /// Возвращает активный рабочий элемент
        /// </summary>
        public override WorkItem GetActiveWorkItem()
        {
            foreach (WindowWorkspaceWindow window in _windows)
            {
                // The active item is the one whose window holds keyboard focus; if no window has
                // focus, or the focused window has no matching item, the result is null.
                if (window.ContainsFocus)
                {
                    foreach (WorkItem workItem in _workItems)
                        if (workItem.View == window.Controls[0])
                            return workItem;
                }
            }
            return null;
        }
    }
}
