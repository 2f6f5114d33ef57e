/*
 * Keeps the list of open work items and decides whether a request opens a new one or brings
 * forward one already open with the same Identifier. Subclasses decide how items are shown,
 * activated, closed and found. Entity changes go only to journal and report presenters bound to
 * that exact entity type. Closing the application asks each item in turn.
 */
using System;
using System.Windows.Forms;
using Entities = GALBERIX.DrugBenefit.Entities;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraTab;

namespace Client
{
	/// <summary>
	/// Summary description for Workspace.
	/// </summary>
	public abstract class Workspace
	{
        protected List<WorkItem> _workItems = new List<WorkItem>();
		public Workspace()
		{
		}
		
        /// <summary>
        /// Items with a null Identifier are always treated as new, so several can be open at once.
        /// A non-null Identifier equal to an open item's Identifier activates that item instead,
        /// and the new instance is not added.
        /// </summary>
        public void ShowWorkItem(WorkItem workItem)
		{
            bool isNewWorkItem = true;
            WorkItem existingWorkItem = null;
            if (workItem.Identifier != null)
            {
                // Check if the work item already exists
                foreach (WorkItem item in _workItems)
                {
                    if (item.Identifier != null  
                        && item.Identifier.Equals(workItem.Identifier))
                    {
                        isNewWorkItem = false;
                        existingWorkItem = item;
                        break;
                    }
                }
            }

			if (isNewWorkItem)
			{
				_workItems.Add(workItem);
                workItem.Closed += new WorkItemEventHandler(workItem_Closed);
				ShowWorkItemInWorkspace(workItem);
			}
			else
				ActivateWorkItem(existingWorkItem);
		}


        public void UpdateWorkItems(Entity entity, EntityAction action)
        {
            foreach (WorkItem item in _workItems)
            {
                if (item.Presenter.View is IJournalView || item.Presenter.View is IReportView)
                {
                    // Uses exact type equality, so an entity of a derived type does not refresh
                    // presenters whose EntityType is its base type.
                    if (entity.GetType() == item.Presenter.EntityType)
                    {
                        item.Presenter.RefreshEntity(entity, action);
                    }
                }
            }
        }

		/// <summary>
		/// Sends an item's own Closed notification to the subclass, which removes its page and list
		/// entry.
		/// </summary>
		private void workItem_Closed(WorkItem workItem)
		{
			CloseWorkItem(workItem);
		}
		
		public virtual bool AppClose()
		{
			// Loops over a copy, because a close can remove the item from _workItems through
			// workItem_Closed while the loop runs. The first refused close returns false, and the
			// items closed before it stay closed.
			foreach (WorkItem item in _workItems.ToArray())
			{               
                if (item.Close())
                {
                    continue;
                }
                return false;
			}                        
            return true;
		}
        protected abstract void ShowWorkItemInWorkspace(WorkItem workItem);
        protected abstract void ActivateWorkItem(WorkItem workItem);

        public abstract void CloseWorkItem(WorkItem workItem);
        public abstract WorkItem GetActiveWorkItem();
	}
}
