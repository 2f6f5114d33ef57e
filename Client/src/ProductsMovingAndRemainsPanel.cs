/*
 * Gives callers the binding source that feeds the report grid, so they can load report rows into
 * the panel.
 */
#region Using directives

using System.Windows.Forms;
using DevExpress.Data;
using GALBERIX.DrugBenefit.Entities;
using GridView=DevExpress.XtraGrid.Views.Grid.GridView;
using DevExpress.XtraGrid.Columns;

#endregion

namespace Client
{
	public partial class ProductsMovingAndRemainsPanel : UserControl, IProductsMovingAndRemainsView
	{
		/// <summary>
		/// Returns the same object as RemainsBindingSource, the DataSource of _reportGridControl.
		/// </summary>
		public BindingSource BindingData
		{
			get { return _remainsBindingSource; }
		}
	}
}
