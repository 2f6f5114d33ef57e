/*
 * A DevExpress date editor that limits typing to a day/month/year pattern. It clears its value
 * when the date is before 1 January 1900 or when the text is emptied. It also selects all text on
 * the first mouse click after focus arrives; the MouseUp and Leave handlers share one flag so this
 * happens once per visit.
 */
namespace Controls
{
    using DevExpress.XtraEditors.Mask;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
        
    public class MaskDateEdit : DevExpress.XtraEditors.DateEdit
    {
        /// <summary>
        /// Lower bound checked by the Validating handler; any earlier date is dropped to null.
        /// </summary>
        DateTime _dateTimeMinValue = new DateTime(1900, 1, 1);
        bool focusedFirstCharacter = false;

        public MaskDateEdit()
        {
            // Day 01–31, month 01–12, then a two-digit year with an optional two-digit prefix
            // starting 0–2, so both 05/03/24 and 05/03/2024 match.
            Properties.Mask.EditMask = @"(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            Properties.Mask.MaskType = MaskType.RegEx;
            Properties.Mask.BeepOnError = true;
            Properties.EditMask = @"(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.Leave += new EventHandler(MaskDateEdit_Leave);
            this.MouseUp += new MouseEventHandler(MaskDateEdit_MouseUp);
            this.Validating += new CancelEventHandler(MaskDateEdit_Validating);
            this.TextChanged += new EventHandler(DateMaskEdit_TextChanged);
        }

        void MaskDateEdit_Validating(object sender, CancelEventArgs e)
        {
            if (this.DateTime < _dateTimeMinValue)
            {                
                this.EditValue = null;
                e.Cancel = false;
            }
        }

        void MaskDateEdit_MouseUp(object sender, MouseEventArgs e)
        {
            if (!focusedFirstCharacter)
            {
                focusedFirstCharacter = true;
                this.SelectionStart = 0;
                this.SelectionLength = this.Text.Length;                                               
            }
        }

        void MaskDateEdit_Leave(object sender, EventArgs e)
        {
            focusedFirstCharacter = false;
        }

        void DateMaskEdit_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.Text))
            {
                this.EditValue = null;
            }
        }
    }
}
