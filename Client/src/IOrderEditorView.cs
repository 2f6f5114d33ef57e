/*
 * Order editor view. It raises Save and hands the presenter its organization source and the year
 * and budget editors.
 */
using System;
using Controls;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Client
{
    interface IOrderEditorView:IView
    {
        event EventHandler Save;
        BindingSource OrgViewBindingSource { get; }
        TextEdit Year { get; }
        LookUpEdit Budget{ get; }
    }
}
