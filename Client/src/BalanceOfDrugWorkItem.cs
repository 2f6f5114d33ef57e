/*
 * Pairs a new BalanceOfDrugPresenter with a new BalanceOfDrugPanel as its view.
 */
namespace Client
{
	class BalanceOfDrugWorkItem:WorkItem
	{
		public BalanceOfDrugWorkItem()
		{
			Presenter = new BalanceOfDrugPresenter();
			IView view = new BalanceOfDrugPanel();
			Presenter.View = view;
		}
	}
}
