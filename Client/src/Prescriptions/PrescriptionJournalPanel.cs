/*
 * Extends the journal grid with prescription controls: a drop-down of target states, two print
 * buttons and a delete action. Each control's click is turned into one of the events
 * DeleteSelected, ChangePrescriptionState or PrintPrescription, whose handlers are kept in private
 * delegate fields. A caller fills the state menu through InitChangeStateMenu, and ReadOnly locks
 * these buttons together with the base journal.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraBars;
using System.Collections.Generic;

namespace Client
{
    public partial class PrescriptionJournalPanel :JournalPanel, IPrescriptionJournalView
    {

        #region Fields

        /// <summary>
        /// Backing delegates for the explicit events below; each raiser checks for null, so a click
        /// with no subscriber does nothing.
        /// </summary>
        private EventHandler deleteSelected;
        private bool _canDeleteJournalElement;
        private ChangePrescriptionStateEventHandler changePrescriptionState;
        private Action<bool> printPrescription;
        #endregion

        #region Constructor
        public PrescriptionJournalPanel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            base.DeleteButtonVisibility = true;

            // The print buttons start hidden and are shown only to users holding
            // WriteOutPrescription in an Lpu organization, or holding EditUser.
            if ((User.Instance.Actions.Contains(ActionCode.WriteOutPrescription) && User.Instance.OrganizationTypeId == OrganizationType.Lpu)
                || (User.Instance.Actions.Contains(ActionCode.EditUser)))
            {
                simpleButton1.Visible = true;
                simpleButton2.Visible = true;
            }
            // The base journal's Delete is re-raised as DeleteSelected with this panel as the
            // sender.
            base.Delete += new EventHandler(Journal_DeleteElement);
        }
        #endregion

        

        public void InitChangeStateMenu(List<PrescriptionState> stateList)
        {
            // Old items are removed first, so repeated calls replace the menu instead of adding to
            // it.
            barManager1.Items.Clear();
            _popupMenu.LinksPersistInfo.Clear();

            // With no states to offer, the button is disabled and the menu stays empty.
            if (stateList == null || stateList.Count == 0)
            {
                _stateButton.Enabled = false;
                return;
            }

            // For example, a list {Released, Canceled} yields two items captioned на "отпущен" and
            // на "удален", in that order.
            foreach (PrescriptionState ps in stateList)
            {
                BarButtonItem tmpBarButtonItem = new BarButtonItem();
                string stateName = "";

                switch (ps)
                {
                    case PrescriptionState.Canceled :
                        stateName = "удален";
                        break;
                    case PrescriptionState.Created:
                        stateName = "создан";
                        break;
                    case PrescriptionState.Deferred:
                        stateName = "отсрочен";
                        break;
                    case PrescriptionState.Expired:
                        stateName = "просрочен";
                        break;
                    case PrescriptionState.Released:
                        stateName = "отпущен";
                        break;
                    case PrescriptionState.Written:
                        stateName = "выписан";
                        break;
                    default:
                        // A state without a caption throws midway, leaving the items added so far
                        // in the menu and the button's enabled state as it was.
                        throw new Exception("состояние не описано");
                }
                tmpBarButtonItem.Caption = "на \"" + stateName + "\"";
                // The state is kept in Tag so Bar_ItemClick can turn the click back into a
                // PrescriptionState.
                tmpBarButtonItem.Tag = ps;
                tmpBarButtonItem.ItemClick+=new ItemClickEventHandler(Bar_ItemClick);
                barManager1.Items.Add(tmpBarButtonItem);
                _popupMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(tmpBarButtonItem));
            }
            _stateButton.Enabled = true;

        }

        #region IElementJournalView Members

        /// <summary>
        /// Элемент журнала удален - событие
        /// </summary>
        public event EventHandler DeleteSelected
        {
            add { deleteSelected += value; }
            remove { deleteSelected -= value; }
        }

        /// <summary>
        /// Вызывается событие удаления
        /// </summary>
        private void Journal_DeleteElement(object sender, EventArgs e)
        {
            if (deleteSelected != null)
            {
                // The EventArgs passed is null, so handlers must not read it.
                deleteSelected(this, null);
            }
        }

        public bool CanDeleteJournalElement
        {
            get
            {
                return _canDeleteJournalElement;
            }
            set
            {
                // Forwards the setting to the base journal's CanDeleteElement; the getter returns
                // only the local copy.
                CanDeleteElement = value;
                _canDeleteJournalElement = value;
            }
        }

        #endregion

        private void StateButton_Click(object sender, EventArgs e)
        {
           
            // Shows the popup menu that InitChangeStateMenu built.
            _stateButton.ShowDropDown();
        }
        #region Events

        /// <summary>
        /// Изменение состояния рецепта
        /// </summary>
        public event ChangePrescriptionStateEventHandler ChangePrescriptionState
        {
            add { changePrescriptionState += value; }
            remove { changePrescriptionState -= value; }
        }

        private void Bar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (changePrescriptionState != null)
            {
                // The cast holds because InitChangeStateMenu stores a PrescriptionState in the Tag
                // of every item it adds.
                ChangePrescriptionStateEventArgs args =
                    new ChangePrescriptionStateEventArgs((PrescriptionState)e.Item.Tag);
                changePrescriptionState(args);
            }
        }

        public event Action<bool> PrintPrescription
        {
            add { printPrescription += value; }
            remove { printPrescription -= value; }
        }
        
        /// <summary>
        /// The button captioned "Быстрая печать" raises PrintPrescription with true; simpleButton1
        /// below raises it with false.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (printPrescription != null)
            {
                printPrescription(true);
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (printPrescription != null)
            {
                printPrescription(false);
            }
        }

        public override void ReadOnly(bool p)
        {
            base.ReadOnly(p);

            // Leaving read-only mode enables all three buttons, whatever InitChangeStateMenu set
            // before; hidden print buttons stay hidden because only Enabled changes.
            _stateButton.Enabled = !p;
            simpleButton1.Enabled = !p;
            simpleButton2.Enabled = !p;
        }
        #endregion
    }
}
