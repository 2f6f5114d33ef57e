/*
 * Provides a report view. A search control sits in the top row of a one-column table, the report
 * viewer fills the remaining row, and a close button sits below. A progress overlay fills the
 * panel and is shown or hidden through ShowProgress. The close button raises Closing, which the
 * presenter answers by running its close check.
 */
using System;
using System.Windows.Forms;
using Entities=GALBERIX.DrugBenefit.Entities;
using System.Collections.Generic;
using Entity=GALBERIX.DrugBenefit.Entities.Entity;
using GALBERIX.DrugBenefit.Entities;
using Controls;
using DevExpress.XtraEditors;

namespace Client
{
    public partial class ReportViewPanel : UserControl, IReportView
    {
        ProgressPanel _progressPanel = new ProgressPanel();
        public ReportViewPanel()
        {
            InitializeComponent();
            // The overlay is added after InitializeComponent and docked to fill, so when it is
            // visible and brought to front it covers the table and the button.
            this.Controls.Add(_progressPanel);
            _progressPanel.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Raises Closing rather than closing anything itself; the presenter decides whether
        /// closing goes ahead.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Closing != null)
            {
                Closing(this,null);
            }
        }

        #region IReportView Members

        public event EventHandler Closing;

        public System.Windows.Forms.BindingSource BindingData
        {
            get { throw new NotImplementedException(); }
        }

        public Controls.EntityReportViewer EntityReportViewer
        {
            get { return _entityReportViewer; }
        }

        #endregion

        /// <summary>
        /// Casts the current search control, so JournalSearch must be set before this is used.
        /// </summary>
        public bool GenerateReportEnabled
        {
            set 
            {
                if (value)
                {
                    ((Control)_reportSearch).Enabled = true;
                }
                else
                {
                    ((Control)_reportSearch).Enabled = false;
                }
            }
        }

        public Controls.IEntitySearch JournalSearch
        {
            get
            {
                return _reportSearch;
            }
            // A null value is ignored and keeps the current search control. Otherwise the old
            // control leaves the table before the new one is placed in its top row.
            set
            {
                if (value != null)
                {
                    _tableLayoutPanel.Controls.Remove((Control)_reportSearch);
                    _reportSearch = value;
                    HostSearch();
                }
            }
        }

        /// <summary>
        /// Cell (0, 0) is the auto-sized first row, above the report viewer in row 1.
        /// </summary>
        private void HostSearch()
        {
            ((Control)_reportSearch).Dock = DockStyle.Fill;
            _tableLayoutPanel.Controls.Add((Control)_reportSearch, 0 , 0);
        }

        #region IView Members

        public event EventHandler Shown;    

        /// <summary>
        /// Layout is suspended while the overlay changes, then resumed with an immediate layout
        /// pass so the change shows at once.
        /// </summary>
        public bool ShowProgress
        {
            set
            {
                SuspendLayout();
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
                ResumeLayout(true);
            }
        }
        Controls.IEntitySearch _reportSearch;
        #endregion
    }
}
