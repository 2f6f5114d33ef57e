/*
 * Report view exposing its viewer, a settable search control, generation toggle.
 */
namespace Client
{
    public interface IReportView : IView
    {
        Controls.EntityReportViewer EntityReportViewer { get; }
        Controls.IEntitySearch JournalSearch { get; set; }
        bool GenerateReportEnabled { set; }
    }
}
