/*
 * Collects a date period and, on a button click, turns it into search conditions raised through
 * the SearchBegin event. The click handler creates the event args and fills their condition
 * through CreateConditions. It copies any validation failures into the args and still raises the
 * event, so subscribers must check the results before searching. Conditions are added only when
 * the period is ordered; otherwise a single validation message is returned instead.
 */
namespace Client
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Controls;
    using GALBERIX.DrugBenefit.Entities;
    using GALBERIX.ValidationErrors;
    using DevExpress.XtraPrintingLinks;
    using Microsoft.Practices.EnterpriseLibrary.Validation;

    /// <summary>
    /// Search panel of form 039-RU: prescriptions released by the user's pharmacy within a period.
    /// </summary>
    public class _039RuParams : UserControl, Controls.IEntitySearch
    {
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private IntervalDateTime _interval;
        private Label label1;

        public _039RuParams()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            _searchButton = new DevExpress.XtraEditors.SimpleButton();
            _interval = new IntervalDateTime();
            label1 = new Label();
            SuspendLayout();
            // 
            // _searchButton
            // 
            _searchButton.Location = new Point(360, 6);
            _searchButton.Name = "_searchButton";
            _searchButton.Size = new Size(106, 23);
            _searchButton.TabIndex = 1;
            _searchButton.Text = "Построить отчет";
            _searchButton.Click += new EventHandler(_searchButton_Click);
            // 
            // _interval
            // 
            _interval.FixedState = true;
            _interval.IsInterval = true;
            _interval.Location = new Point(58, 6);
            _interval.Name = "_interval";
            _interval.Size = new Size(293, 26);
            _interval.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(7, 13);
            label1.Name = "label1";
            label1.Text = "Период";
            // 
            // _039RuParams
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_interval);
            Controls.Add(label1);
            Controls.Add(_searchButton);
            Name = "_039RuParams";
            Size = new Size(474, 36);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Exposes the period editor control itself rather than its dates.
        /// </summary>
        public IntervalDateTime Interval
        {
            get { return _interval; }
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        public event SearchEventHandler SearchBegin;

        void _searchButton_Click(object sender, EventArgs e)
        {
            // Nothing is built when no subscriber is attached.
            if (SearchBegin != null)
            {
                SearchEventArgs args = new SearchEventArgs();
                ValidationResults vr = CreateConditions(args.Condition);
                if (!vr.IsValid)
                {
                    args.ValidationResults.AddAllResults(vr);
                }
                SearchBegin(args);
            }
        }

        /// <summary>
        /// Released prescriptions of the user's pharmacy with the release date inside the period,
        /// both ends inclusive.
        /// </summary>
        ValidationResults CreateConditions(LogicalOperation condition)
        {
            ValidationResults vr = new ValidationResults();
            try
            {
                if (_interval.Interval[0] <= _interval.Interval[1])
                {
                    condition.Conditions.Add(new Condition("_state", Comparison.Equal, PrescriptionState.Released));
                    // Limits results to the organisation of the current user.
                    condition.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, User.Instance.OrganizationId));
                    // Both bounds use only the date part, and each side is compared inclusively.
                    condition.Conditions.Add(new Condition("_releaseDate", Comparison.GreaterOrEqual, _interval.Interval[0].Date));
                    condition.Conditions.Add(new Condition("_releaseDate", Comparison.LessOrEqual, _interval.Interval[1].Date));
                }
                else
                {
                    vr.AddResult(new ValidationResult("\"Период\": Конечная дата интервала меньше начальной", null, null, null, null));
                }
            }
            catch (BusinessLogicException ex)
            {
                // These exceptions are reported as validation results, so the caller sees them
                // like input errors, and conditions added before the throw stay in place.
                vr.AddAllResults(ex.ValidationResults);
            }
            return vr;
        }
    }
}
