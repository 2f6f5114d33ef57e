using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
    partial class UpdateProgressWindow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._marqueeProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._marqueeProgressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _marqueeProgressBar
            // 
            this._marqueeProgressBar.EditValue = 0;
            this._marqueeProgressBar.Location = new System.Drawing.Point(12, 29);
            this._marqueeProgressBar.Name = "_marqueeProgressBar";
            this._marqueeProgressBar.Properties.LookAndFeel.SkinName = "Blue";
            this._marqueeProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._marqueeProgressBar.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            this._marqueeProgressBar.Size = new System.Drawing.Size(295, 20);
            this._marqueeProgressBar.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(12, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(295, 25);
            this.label1.TabIndex = 24;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UpdateProgressWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 55);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._marqueeProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UpdateProgressWindow";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Обновление программы";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this._marqueeProgressBar.Properties)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private DevExpress.XtraEditors.MarqueeProgressBarControl _marqueeProgressBar;
        private Label label1;
    }
}
