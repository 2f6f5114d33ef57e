namespace Controls
{
    partial class ProgressPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _label;
        private System.Windows.Forms.ProgressBar _progressBar;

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
            this._label = new System.Windows.Forms.Label();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // _label
            // 
            this._label.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._label.Location = new System.Drawing.Point(50, 40);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(200, 20);
            this._label.Text = "Загрузка данных...";
            this._label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _progressBar
            // 
            this._progressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._progressBar.Location = new System.Drawing.Point(50, 64);
            this._progressBar.MarqueeAnimationSpeed = 30;
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(200, 16);
            this._progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // ProgressPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._label);
            this.Controls.Add(this._progressBar);
            this.Name = "ProgressPanel";
            this.Size = new System.Drawing.Size(300, 120);
            this.ResumeLayout(false);
        }
    }
}
