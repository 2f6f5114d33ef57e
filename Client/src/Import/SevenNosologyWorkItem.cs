/*
 * Pairs a new seven nosology import panel with a new presenter, which receives it as its view.
 */
namespace Client
{
    [AllowMultiItems(false)]
    public class SevenNosologyWorkItem : WorkItem
    {
        public SevenNosologyWorkItem()
        {
            IView view = new SevenNosologyPanel();
            Presenter = new SevenNosologyPresenter();
            Presenter.View = view;
        }
    }
}
