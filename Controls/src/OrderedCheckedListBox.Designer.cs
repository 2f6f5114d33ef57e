namespace Controls
{
    partial class OrderedCheckedListBox
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckedListBox _listBox;
        private System.Windows.Forms.Button _upButton;
        private System.Windows.Forms.Button _downButton;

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
            this._listBox = new System.Windows.Forms.CheckedListBox();
            this._upButton = new System.Windows.Forms.Button();
            this._downButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _listBox
            // 
            this._listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._listBox.CheckOnClick = true;
            this._listBox.Location = new System.Drawing.Point(0, 0);
            this._listBox.Name = "_listBox";
            this._listBox.Size = new System.Drawing.Size(164, 120);
            this._listBox.TabIndex = 0;
            this._listBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this._listBox_ItemCheck);
            // 
            // _upButton
            // 
            this._upButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._upButton.Image = global::Controls.Properties.Resources._up_16;
            this._upButton.Location = new System.Drawing.Point(166, 0);
            this._upButton.Name = "_upButton";
            this._upButton.Size = new System.Drawing.Size(24, 24);
            this._upButton.TabIndex = 1;
            this._upButton.Click += new System.EventHandler(this._upButton_Click);
            // 
            // _downButton
            // 
            this._downButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._downButton.Image = global::Controls.Properties.Resources._down_16;
            this._downButton.Location = new System.Drawing.Point(166, 26);
            this._downButton.Name = "_downButton";
            this._downButton.Size = new System.Drawing.Size(24, 24);
            this._downButton.TabIndex = 2;
            this._downButton.Click += new System.EventHandler(this._downButton_Click);
            // 
            // OrderedCheckedListBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._listBox);
            this.Controls.Add(this._upButton);
            this.Controls.Add(this._downButton);
            this.Name = "OrderedCheckedListBox";
            this.Size = new System.Drawing.Size(190, 120);
            this.ResumeLayout(false);
        }
    }
}
