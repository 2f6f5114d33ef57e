using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Splits one invoice position into parts (e.g. by series). The counts of the parts must add up
    /// to the count of the position; each part gets its share of the position's total.
    /// </summary>
    public partial class BreakUpForm : Form
    {
        private readonly InvoiceCWDrugItem _item;
        private readonly BindingList<InvoiceCWDrugItem> _parts = new BindingList<InvoiceCWDrugItem>();
        private List<InvoiceCWDrugItem> _drugs;

        public BreakUpForm(InvoiceCWDrugItem item, string drugName)
        {
            InitializeComponent();
            _item = item;
            _drugLabel.Text = string.Format("{0}, всего {1}", drugName, item.Count);
            _parts.Add((InvoiceCWDrugItem)item.Clone());
            _partsBindingSource.DataSource = _parts;
        }

        /// <summary>
        /// The parts in order; the last one takes the place of the split position.
        /// </summary>
        public List<InvoiceCWDrugItem> Drugs
        {
            get { return _drugs; }
        }

        // A new part starts as a copy of the position with nothing counted or written off.
        private void _addButton_Click(object sender, EventArgs e)
        {
            InvoiceCWDrugItem part = (InvoiceCWDrugItem)_item.Clone();
            part.InvoicePositionId = null;
            part.SurplusCount = 0;
            part.AnalysisCount = 0;
            part.BreakCount = 0;
            part.OtherWriteOffCount = 0;
            part.DeficitCount = 0;
            part.CountForSurplus = 0;
            part.SummTotal = 0;
            _parts.Add(part);
        }

        private void _removeButton_Click(object sender, EventArgs e)
        {
            if (_parts.Count > 1 && _partsGridView.GetFocusedRow() != null)
                _parts.Remove((InvoiceCWDrugItem)_partsGridView.GetFocusedRow());
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            decimal total = 0;
            foreach (InvoiceCWDrugItem part in _parts)
            {
                if (part.Count <= 0)
                {
                    MessageBox.Show("Количество каждой части должно быть больше 0.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                total += part.Count;
            }
            if (total != _item.Count)
            {
                MessageBox.Show(string.Format("Сумма количеств частей ({0}) должна быть равна количеству позиции ({1}).", total, _item.Count),
                                "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Totals follow the counts; the last part takes the remainder so the sum is kept exactly.
            decimal rest = _item.SummTotal;
            for (int i = 0; i < _parts.Count; i++)
            {
                if (i < _parts.Count - 1)
                {
                    _parts[i].SummTotal = Math.Round(_item.SummTotal * _parts[i].Count / _item.Count, 2);
                    rest -= _parts[i].SummTotal;
                    _parts[i].InvoicePositionId = null;
                }
                else
                {
                    _parts[i].SummTotal = rest;
                    _parts[i].InvoicePositionId = _item.InvoicePositionId;
                }
            }
            _drugs = new List<InvoiceCWDrugItem>(_parts);
            DialogResult = DialogResult.OK;
        }
    }
}
