/*
 * Drives the role attribute editor: once the view is attached, it subscribes to Save and binds the
 * entity when it is exactly a Role. Save persists the role, marks it Saved, and rethrows any
 * failure as a ProgramLogicException.
 */
using System;
using Controls;
using GALBERIX.ValidationErrors;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class RoleEditorPresenter : Presenter<IRoleEditorView>
    {
        #region Overriden members
        protected override string GetCaption()
        {
            return "Изменение атрибутов роли";
        }
        #endregion

        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.Save += new EventHandler<EventArgs>(TypedView_Save);

            // The exact type comparison means subclasses of Role are not bound.
            if (Entity != null && Entity.GetType() == typeof(Role))
            {
                TypedView.BindingData.DataSource = Entity;
            }

            

        }

        void TypedView_Save(object sender, EventArgs e)
        {
            try
            {
                ((Role) Entity).Save();
                ((Role) Entity).Saved = true;
            }
            catch (Exception ex)
            {
                // Only the message is carried over; the original exception's type and stack trace
                // are not kept.
                throw new ProgramLogicException(ex.Message);
            }
        }
    }
}
