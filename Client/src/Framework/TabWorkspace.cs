/*
 * Shows each work item as a page in a tab control, with the view docked inside it. It also keeps
 * the pages in most-recently-selected order, so closing a tab returns to the page used before it.
 * Work items are matched to pages by comparing the view with the page's first child control. This
 * lookup is used to close, activate, retitle and find the active item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Entities = GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraTab;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public class TabWorkspace: Workspace
    {
        DevExpress.XtraTab.XtraTabControl _tabControl;
        /// <summary>
        /// Pages in most-recently-selected order; index 0 is the current page.
        /// </summary>
        List<XtraTabPage> _tabHistory = new List<XtraTabPage>();

        public TabWorkspace(XtraTabControl tabControl)
        {
            if (tabControl!= null)
            {
                _tabControl = tabControl;
                _tabControl.CloseButtonClick += new EventHandler(_tabControl_CloseButtonClick);
                _tabControl.SelectedPageChanged += new TabPageChangedEventHandler(_tabControl_SelectedPageChanged);
            }
            else
            {
              // Construction fails at once if no tab control is given, since every member
              // dereferences it.
              throw new Exception("В созданном Workspace элемент отображения(TabControl) равен NULL!");
            }
        }

        /// <summary>
        /// Only the work item whose view is on the selected page is asked to close. Because of the
        /// &amp;&amp; order, Close is never called on other items. A refused close leaves the tab
        /// open.
        /// </summary>
        private void _tabControl_CloseButtonClick(object sender, EventArgs e)
        {
            foreach (WorkItem workItem in _workItems)
            {
                if (workItem.View == _tabControl.SelectedTabPage.Controls[0] && workItem.Close())
                {
                    CloseWorkItem(workItem);
                    break;
                }
            }
        }

        private void _tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Добавляем еще условие, при котором выделенного TabPage не существует
            // Это происходит когда закрывается последняя вкладка TabPage
            if ((_tabControl.SelectedTabPageIndex == -1)) return;

            // Moves the page to the front and avoids duplicates. For example, history [C, B, A]
            // with A selected becomes [A, C, B].
            if (_tabHistory.Contains(_tabControl.SelectedTabPage))
            {
                _tabHistory.Remove(_tabControl.SelectedTabPage);
            }
            _tabHistory.Insert(0, _tabControl.SelectedTabPage);
        }

        public override void CloseWorkItem(WorkItem workItem)
        {
            foreach (XtraTabPage tabPage in _tabControl.TabPages)
            {
                if ((UserControl)tabPage.Controls[0] == workItem.View)
                {
                    // The page is taken out of the history before another is selected, so
                    // _tabHistory[0] is the page used just before it. It is selected before
                    // removal so the control does not fall back to a neighbouring tab. For
                    // example, with [A, C, B], closing A selects C.
                    _tabHistory.Remove(tabPage);
                    if (_tabHistory.Count > 0)
                    {
                        _tabControl.SelectedTabPage = _tabHistory[0];
                    }
                    _tabControl.TabPages.Remove(tabPage);
                    _workItems.Remove(workItem);
                    break;
                }
            }
        }

        /// <summary>
        /// Closes tabs starting from the most recently selected one. Each pass finds the work item
        /// on _tabHistory[0] and closes it. The first refused close stops the loop and returns
        /// false, and the tabs already closed stay closed. A pass moves forward only when closing
        /// takes that page out of the history.
        /// </summary>
        public override bool AppClose()
        {
            while (_tabHistory.Count > 0)
            {
                foreach (WorkItem workItem in _workItems)
                {
                    if (workItem.View == (UserControl)_tabHistory[0].Controls[0])
                    {
                        if (workItem.Close())
                        {
                            break;
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null when no page is selected or no work item's view is on the selected page.
        /// </summary>
        public override WorkItem GetActiveWorkItem()
        {
            if (_tabControl.SelectedTabPage != null)
            {
                foreach (WorkItem workItem in _workItems)
                {
                    if (workItem.View == _tabControl.SelectedTabPage.Controls[0])
                    {
                        return  workItem;
                    }
                }
                return null;
            }
            else
            {
                return null;
            }
        }
        
        protected override void ShowWorkItemInWorkspace(WorkItem workItem)
		{
			// Create a new tabpage and add the view of the work item to it
			XtraTabPage page = new XtraTabPage();
            page.Text = workItem.Caption;
			workItem.View.Dock = System.Windows.Forms.DockStyle.Fill;
			page.Controls.Add(workItem.View);
			
			// Add the page and make it active
			_tabControl.TabPages.Add(page);
            _tabControl.SelectedTabPage = page;
            // When only one page exists, the selection handler is called directly so this first
            // page also enters the history. The handler does not read its event arguments, so
            // passing null is acceptable.
            if (_tabControl.TabPages.Count == 1)
            {
                this._tabControl_SelectedPageChanged(_tabControl, null);
            }
            // Lets the tab title follow the presenter, including the unsaved marker that Caption
            // adds.
            workItem.Presenter.CaptionChanged += new EventHandler(Presenter_CaptionChanged);
        }

        void Presenter_CaptionChanged(object sender, EventArgs e)
        {
            // The sender must be a Presenter, since only presenter CaptionChanged events are
            // subscribed here.
            Presenter presenter = (Presenter)sender;
            foreach (XtraTabPage tabPage in _tabControl.TabPages)
            {
                if ((UserControl)tabPage.Controls[0] == presenter.View)
                {
                    tabPage.Text = presenter.Caption;
                    break;
                }
            }

        }

        /// <summary>
        /// Selecting the page raises SelectedPageChanged, which moves it to the front of the
        /// history.
        /// </summary>
        protected override void  ActivateWorkItem(WorkItem workItem)
        {
 	        foreach(XtraTabPage tabPage in _tabControl.TabPages)
            {				
				if ((UserControl)tabPage.Controls[0] == workItem.View)
				{
					_tabControl.SelectedTabPage = tabPage;
					break;
				}
            }
        }
    }
}
