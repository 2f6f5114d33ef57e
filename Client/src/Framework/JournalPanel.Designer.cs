namespace Client
{
    partial class JournalPanel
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

        private void InitializeComponent()
        {
            this._journal = new Controls.Journal();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._journalFormCaptionLabel = new System.Windows.Forms.Label();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._deleteButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _journal
            // 
            this._journal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._journal.CanAddJournalElement = false;
            this._journal.DeleteVisible = false;
            this._journal.IsSearchPanelVisible = false;
            this._journal.JournalSearch = null;
            this._journal.Location = new System.Drawing.Point(4, 58);
            this._journal.MultiSelect = false;
            this._journal.Name = "_journal";
            this._journal.ShowBindingNavigator = true;
            this._journal.ShowGroupPanel = true;
            this._journal.Size = new System.Drawing.Size(760, 502);
            this._journal.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Client.Properties.Resources.Журналы;
            this.pictureBox1.Location = new System.Drawing.Point(4, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // _journalFormCaptionLabel
            // 
            this._journalFormCaptionLabel.AutoSize = true;
            this._journalFormCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._journalFormCaptionLabel.Location = new System.Drawing.Point(42, 18);
            this._journalFormCaptionLabel.Name = "_journalFormCaptionLabel";
            this._journalFormCaptionLabel.Size = new System.Drawing.Size(77, 24);
            this._journalFormCaptionLabel.TabIndex = 4;
            this._journalFormCaptionLabel.Text = "Журнал";
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.Location = new System.Drawing.Point(689, 566);
            this._closeButton.LookAndFeel.SkinName = "Blue";
            this._closeButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 7;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // _deleteButton
            // 
            this._deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._deleteButton.Enabled = false;
            this._deleteButton.Location = new System.Drawing.Point(4, 566);
            this._deleteButton.LookAndFeel.SkinName = "Blue";
            this._deleteButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(75, 23);
            this._deleteButton.TabIndex = 7;
            this._deleteButton.Text = "Удалить";
            this._deleteButton.Visible = false;
            this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
            // 
            // JournalPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._deleteButton);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._journalFormCaptionLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._journal);
            this.Name = "JournalPanel";
            this.Size = new System.Drawing.Size(770, 594);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Controls.Journal _journal;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label _journalFormCaptionLabel;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraEditors.SimpleButton _deleteButton;
    }
}
