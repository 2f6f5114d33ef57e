/*
 * Drives the dialog that starts a purchase order for an organization, half-year, year and budget.
 * On view setup it creates an Order if none was given, sets the federal budget and the current
 * year, fills the budget and organization lists, and binds the order. On Save it looks for an
 * order with the same four keys and offers to open it. Otherwise it requires an order template
 * that lists the organization and copies the template's drug groups into new positions. The
 * resulting order then opens in its own tab and this editor closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class OrderEditorPresenter : Presenter<IOrderEditorView>
    {
        #region Инициализация

        protected override string GetCaption()
        {
            return "Создание заявки на закупку";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            // An Order supplied beforehand is kept. Only a missing entity is replaced with a new
            // one built on the shared proxy.
            if (Entity == null)
            {
                Entity = new Order(Proxy.Instance);
            }
            TypedView.Save += TypedView_Save;

            TypedView.Budget.Properties.DisplayMember = "Value";
            TypedView.Budget.Properties.ValueMember = "Id";
            TypedView.Budget.Properties.DataSource = ConstDirectory.Inst.FinSource;

            Order order = Entity as Order;
            // Budget and Year are overwritten every time the view is set, including for an Order
            // supplied from outside.
            order.Budget = (byte)Budget.Federal;
            order.Year = (short)System.DateTime.Now.Year;

            List<Organization> list = null;
            // Users with AddOrderWithAllLpu can choose among all organizations of type Lpu. Other
            // users get only their own organization.
            if (User.Instance.Actions.Contains(ActionCode.AddOrderWithAllLpu))
            {
                list = Directory<Organization>.Get(Proxy.Instance, new Condition("_organizationType", Comparison.Equal, OrganizationType.Lpu));
            }
            else
            {
                list = Directory<Organization>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));
            }
            TypedView.OrgViewBindingSource.DataSource = list;
            // The selected organization defaults to the current user's organization.
            order.LpuId = User.Instance.OrganizationId;
            
            TypedView.BindingData.DataSource = order;
        }
        #endregion

        #region События

        void TypedView_Save(object sender, System.EventArgs e)
        {
            Order order = Entity as Order;
            // Duplicate check: the four values organization, half-year, year and budget together
            // identify an order.
            LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
            condition.Conditions.Add(new Condition("_lpuId", Comparison.Equal, order.LpuId));
            condition.Conditions.Add(new Condition("_halfYear", Comparison.Equal, order.HalfYear));
            condition.Conditions.Add(new Condition("_year", Comparison.Equal, order.Year));
            condition.Conditions.Add(new Condition("_budget", Comparison.Equal, order.Budget));

            List<Order> orders = Directory<Order>.Get(Proxy.Instance, condition);
            if (orders.Count > 0)
            {
                DialogResult rez = MessageBox.Show("Такая заявка уже существует. Открыть?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (rez == DialogResult.Yes)
                {
                    // The existing order replaces the edited one, and only the first match is
                    // used.
                    order = orders[0];
                }
                else
                {
                    return;
                }
            }
            else
            {
                // The template lookup has no organization condition. Membership is checked
                // afterwards against the template's organization list.
                LogicalOperation condition2 = new LogicalOperation(LogicalOperationType.And);
                condition2.Conditions.Add(new Condition("_halfYear", Comparison.Equal, order.HalfYear));
                condition2.Conditions.Add(new Condition("_year", Comparison.Equal, order.Year));
                condition2.Conditions.Add(new Condition("_budget", Comparison.Equal, order.Budget));
                List<OrderTemplate> templates = Directory<OrderTemplate>.Get(Proxy.Instance, condition2);
                if (templates.Count == 0)
                {
                    MessageBox.Show("Шаблон заявки для данной организации на это полугодие еще не создан.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                OrderTemplate template = templates[0];
                // FromXml is called before the template's OrgList and DrugGrpupList are read.
                template.FromXml();
                bool find = false;
                foreach (Organization org in template.OrgList)
                {
                    // Organizations with a null Id are skipped before the cast to Guid.
                    if (org.Id != null && (Guid)org.Id == order.LpuId)
                    {
                        find = true;
                        break;
                    }
                }
                if (!find)
                {
                    MessageBox.Show("Шаблон заявки для данной организации на это полугодие еще не создан.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Each template drug group becomes a new position that sets only its drug group
                // and PharmGroup665Id.
                foreach (DrugGroupTemplate item in template.DrugGrpupList)
                {
                    OrderPosition rec = new OrderPosition();
                    rec.DrugGroupId = item.GroupId;
                    rec.PharmGroup665Id = item.PhGroup665Id;
                    order.OrderPositions.Add(rec);
                }
            }

            // The editor's own Entity is flagged Saved before the order is handed on and the
            // editor is closed.
            Entity.Saved = true;

            {
                // Either the existing order or the newly filled one opens in a new OrderWorkItem
                // in the tab workspace, and then this editor closes.
                WorkItem item = new OrderWorkItem(order);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
                Close();
            }
        }
        #endregion
    }
}
