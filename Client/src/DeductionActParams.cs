/*
 * Exposes the write-off act's signatories as read-only properties that read the editors live, so
 * the button raises SearchBegin for a host to read them at that moment. CommisionStr and Commision
 * are both built from Members, so they always match in order and content.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Controls;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Signatories of the write-off act: the head of the commission, the accountable person and
    /// the commission members, one per line.
    /// </summary>
    public partial class DeductionActParams : UserControl, IEntitySearch
    {
        public DeductionActParams()
        {
            InitializeComponent();
        }

        public event SearchEventHandler SearchBegin;

        public string HeaderCom
        {
            get { return _headerComTextEdit.Text; }
        }

        public string PublicMan
        {
            get { return _publicManTextEdit.Text; }
        }

        public string CommisionStr
        {
            get { return string.Join(", ", Members().ToArray()); }
        }

        public List<Ref> Commision
        {
            get { return Members().ConvertAll(delegate(string member) { return new Ref(null, member); }); }
        }

        private List<string> Members()
        {
            List<string> members = new List<string>();
            // Splitting on '\n' leaves the '\r' of Windows line breaks, which Trim removes, and
            // blank lines are skipped, so "A\r\n\r\nB" gives two members.
            foreach (string line in _commisionMemoEdit.Text.Split('\n'))
                if (line.Trim().Length > 0)
                    members.Add(line.Trim());
            return members;
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing, and the event carries empty arguments.
            if (SearchBegin != null)
                SearchBegin(new SearchEventArgs());
        }

        /// <summary>
        /// Adds nothing to the printed header.
        /// </summary>
        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
        {
        }
    }
}
