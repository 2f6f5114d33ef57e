using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;  // IContainer
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using Client;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public class StampPanel : System.Windows.Forms.UserControl, IStampView 
    {
        #region Constructor

        public StampPanel()
        {
            InitializeComponent();            
        }

        #endregion
        #region StampPanel Events

        public event System.EventHandler AutoChanged;
       
        /// <summary>
        /// обработчик события изменения признака автоматического формирования печатной формы
        /// </summary>
        private void AutoCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (_autoCheckEdit.Checked)
                _stampMemoEdit.Text = "";
            _stampMemoEdit.Enabled = !_autoCheckEdit.Checked;
            if (AutoChanged != null)
                AutoChanged(_autoCheckEdit.Checked, EventArgs.Empty);
        }

        #endregion
        #region IStampView Members

        /// <summary>
        /// Печатная форма
        /// </summary>
        public string Stamp
        {
            get
            {
                return _stampMemoEdit.Text;
            }
            set
            {
                _stampMemoEdit.Text = value;
            }
        }

        /// <summary>
        /// Признак автоматического формирвания печатной формы
        /// </summary>
        public bool Auto
        {
            get
            {
                return _autoCheckEdit.Checked;
            }
            set
            {
                _autoCheckEdit.Checked = value;
            }
        }
        /// <summary>
        /// Событие изменения печатной формы
        /// </summary>
        public event EventHandler StampChanged;

        /// <summary>
        /// Обработчик события изменения печатной формы
        /// </summary>
        private void StampMemoEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            if (StampChanged != null)
                StampChanged(_stampMemoEdit.Text, EventArgs.Empty);
        }

        /// <summary>
        /// Событие нажатия кнопки "Применить"
        /// </summary>
        public event EventHandler Save;

        /// <summary>
        /// Нажатие кнопки "Применить"
        /// </summary>
        private void ApplyButton_Click(object sender, System.EventArgs e)
        {
            if (Save != null)
                Save(_stampMemoEdit.Text, EventArgs.Empty);
        }
        /// <summary>
        /// Закрытие представления
        /// </summary>
        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
        /// <summary>
        /// Закрытие представления
        /// </summary>
        public void Close()
        {
            if (Closing != null)
                Closing(this, null);
        }

        public event EventHandler Closing;

        public BindingSource BindingData
        {
            get { return null; }
        }
              
        /// <summary>
        /// Событие СобытиеПоказа формы
        /// </summary>
        public event EventHandler Shown;

        public bool ShowProgress
        {
            set { }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SimpleButton _applyButton;
        private SimpleButton _closeButton;
        private CheckEdit _autoCheckEdit;
        private MemoEdit _stampMemoEdit;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._applyButton = new SimpleButton();
            this._closeButton = new SimpleButton();
            this._autoCheckEdit = new CheckEdit();
            this._stampMemoEdit = new MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this._autoCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stampMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _applyButton
            // 
            this._applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._applyButton.Location = new System.Drawing.Point(237, 111);
            this._applyButton.LookAndFeel.SkinName = "Blue";
            this._applyButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._applyButton.Name = "_applyButton";
            this._applyButton.Size = new System.Drawing.Size(89, 23);
            this._applyButton.TabIndex = 6;
            this._applyButton.Text = "Применить";
            this._applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.Location = new System.Drawing.Point(332, 111);
            this._closeButton.LookAndFeel.SkinName = "Blue";
            this._closeButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(89, 23);
            this._closeButton.TabIndex = 5;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // _autoCheckEdit
            // 
            this._autoCheckEdit.EditValue = true;
            this._autoCheckEdit.Location = new System.Drawing.Point(3, 7);
            this._autoCheckEdit.Name = "_autoCheckEdit";
            this._autoCheckEdit.Properties.Caption = "Формировать автоматически";
            this._autoCheckEdit.Size = new System.Drawing.Size(182, 19);
            this._autoCheckEdit.TabIndex = 15;
            this._autoCheckEdit.CheckedChanged += new System.EventHandler(this.AutoCheckEdit_CheckedChanged);
            // 
            // _stampMemoEdit
            // 
            this._stampMemoEdit.Enabled = false;
            this._stampMemoEdit.Location = new System.Drawing.Point(5, 38);
            this._stampMemoEdit.Name = "_stampMemoEdit";
            this._stampMemoEdit.Size = new System.Drawing.Size(416, 67);
            this._stampMemoEdit.TabIndex = 16;
            this._stampMemoEdit.EditValueChanged += new System.EventHandler(this.StampMemoEdit_EditValueChanged);
            // 
            // StampPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._stampMemoEdit);
            this.Controls.Add(this._autoCheckEdit);
            this.Controls.Add(this._applyButton);
            this.Controls.Add(this._closeButton);
            this.Name = "StampPanel";
            this.Size = new System.Drawing.Size(424, 137);
            ((System.ComponentModel.ISupportInitialize)(this._autoCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stampMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
