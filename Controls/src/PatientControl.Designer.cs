namespace Controls
{
    partial class PatientControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._popupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.journal1 = new Journal();
            ((System.ComponentModel.ISupportInitialize)(this._popupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _popupContainerEdit
            // 
            this._popupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._popupContainerEdit.Location = new System.Drawing.Point(0, 0);
            this._popupContainerEdit.Margin = new System.Windows.Forms.Padding(0);
            this._popupContainerEdit.Name = "_popupContainerEdit";
            this._popupContainerEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._popupContainerEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, global::Controls.Properties.Resources.search, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this._popupContainerEdit.Properties.CloseOnLostFocus = false;
            this._popupContainerEdit.Properties.CloseOnOuterMouseClick = false;
            this._popupContainerEdit.Properties.PopupControl = this.popupContainerControl1;
            this._popupContainerEdit.Properties.PopupFormMinSize = new System.Drawing.Size(350, 200);
            this._popupContainerEdit.Size = new System.Drawing.Size(531, 20);
            this._popupContainerEdit.TabIndex = 0;
            this._popupContainerEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._popupContainerEdit_ButtonClick);
            this._popupContainerEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._popupContainerEdit_KeyPress);
            this._popupContainerEdit.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.popupContainerEdit1_QueryDisplayText);
            this._popupContainerEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._popupContainerEdit_KeyUp);
            this._popupContainerEdit.Popup += new System.EventHandler(this._popupContainerEdit_Popup);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.journal1);
            this.popupContainerControl1.Location = new System.Drawing.Point(0, 23);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(528, 235);
            this.popupContainerControl1.TabIndex = 1;
            this.popupContainerControl1.VisibleChanged += new System.EventHandler(this.popupContainerControl1_VisibleChanged);
            // 
            // journal1
            // 
            this.journal1.CanAddJournalElement = false;
            this.journal1.DeleteVisible = false;
            this.journal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.journal1.IsSearchPanelVisible = false;
            this.journal1.JournalSearch = null;
            this.journal1.Location = new System.Drawing.Point(0, 0);
            this.journal1.Margin = new System.Windows.Forms.Padding(0);
            this.journal1.MultiSelect = false;
            this.journal1.Name = "journal1";
            this.journal1.ShowBindingNavigator = true;
            this.journal1.ShowGroupPanel = false;
            this.journal1.Size = new System.Drawing.Size(528, 235);
            this.journal1.TabIndex = 0;
            this.journal1.JournalDoubleClick += new System.EventHandler(this.journal1_JournalDoubleClick);
            this.journal1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.journal1_KeyUp);
            // 
            // PatientControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this._popupContainerEdit);
            this.Name = "PatientControl";
            this.Size = new System.Drawing.Size(531, 20);
            ((System.ComponentModel.ISupportInitialize)(this._popupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PopupContainerEdit _popupContainerEdit;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private Journal journal1;
    }
}
