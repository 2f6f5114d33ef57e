using System;
using System.Drawing;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraEditors;

namespace Client
{
    /// <summary>
    /// Card editor shared by the directory cards: labelled editors bound to BindingData, with Save
    /// and Close buttons. Save raises Saving; the presenter saves and then closes the view.
    /// </summary>
    public partial class EntityEditorPanel : UserControl
    {
        ProgressPanel _progressPanel = new ProgressPanel();
        int _fieldCount;

        public EntityEditorPanel()
        {
            InitializeComponent();
            _progressPanel.Dock = DockStyle.Fill;
            _progressPanel.Visible = false;
            Controls.Add(_progressPanel);
        }

        public event EventHandler Closing;
        public event EventHandler Shown;
        public event EventHandler Saving;

        public BindingSource BindingData
        {
            get { return _bindingSource; }
        }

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

        /// <summary>
        /// Closing makes the presenter close the work item, so Close() and the Close button take
        /// the same path.
        /// </summary>
        public void Close()
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        /// <summary>
        /// Puts a captioned editor on the next row and binds its EditValue to dataMember of the
        /// edited entity (no binding when dataMember is null).
        /// </summary>
        protected void AddField(string caption, Control editor, string dataMember)
        {
            int top = 12 + _fieldCount++ * 26;
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(10, top + 3);
            label.Text = caption;
            editor.Location = new Point(180, top);
            editor.Width = Width - 190;
            editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            if (dataMember != null)
            {
                // An emptied editor writes null, not DBNull, back to the entity. Values are written as they are edited (so
                // validating the editors when the window closes does not mark a saved entity changed), and only when they differ
                // from the entity's: Mono's binding would also write back each value it has just shown. A member of a member
                // (LegalAddress.City) is bound through a source of its own that follows the entity, as Mono's binding context
                // keeps no current item for such a path.
                int dot = dataMember.LastIndexOf('.');
                BindingSource source = _bindingSource;
                if (dot > 0)
                {
                    BindingSource member = source = new BindingSource();
                    string path = dataMember.Substring(0, dot);
                    _bindingSource.CurrentChanged += delegate { member.DataSource = _bindingSource.Current == null ? null : ListBindingHelper.GetList(_bindingSource.Current, path); };
                }
                Binding binding = new Binding("EditValue", source, dataMember.Substring(dot + 1), true, DataSourceUpdateMode.Never);
                binding.DataSourceNullValue = null;
                binding.Parse += delegate(object sender, ConvertEventArgs e) { if (e.Value is DBNull) e.Value = null; };
                editor.DataBindings.Add(binding);
                BaseEdit edit = (BaseEdit)editor;
                edit.EditValueChanged += delegate
                {
                    BindingManagerBase m = binding.BindingManagerBase;
                    if (m != null && m.Position >= 0 && !Equals(edit.EditValue, m.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true).GetValue(m.Current)))
                        binding.WriteValue();
                };
            }
            Controls.Add(label);
            Controls.Add(editor);
            Height = Math.Max(Height, top + 70);
        }

        /// <summary>
        /// A lookup over a list of reference rows, showing displayMember and keeping valueMember.
        /// </summary>
        protected static LookUpEdit NewLookUp(BindingSource source, string displayMember, string valueMember)
        {
            LookUpEdit lookUp = new LookUpEdit();
            lookUp.Properties.DataSource = source;
            lookUp.Properties.DisplayMember = displayMember;
            lookUp.Properties.ValueMember = valueMember;
            lookUp.Properties.NullText = "";
            lookUp.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(displayMember, ""));
            lookUp.Properties.ShowHeader = false;
            return lookUp;
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Ends the current edit so the last typed value reaches the entity before saving.
            _bindingSource.EndEdit();
            if (Saving != null)
                Saving(this, EventArgs.Empty);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
