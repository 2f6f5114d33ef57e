/*
 * Adds a TypedView property that returns the base presenter's View cast to the concrete view
 * interface.
 */
namespace Client
{
    public abstract class Presenter<ViewType> : Presenter where ViewType : IView
    {
        public ViewType TypedView
        {
            get
            {
                return (ViewType)this.View;
            }
        }
    }
}
