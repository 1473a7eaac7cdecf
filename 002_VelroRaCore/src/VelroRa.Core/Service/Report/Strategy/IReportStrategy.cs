/*
 * Exposes the current state for reporting. It gives project and frame names, flags that enable the
 * window and frame ranges, the preview report type and range, and the current project, frame and
 * window.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Report.Strategy
{
    public interface IReportStrategy
    {
        bool IsCurrentWindowEnabled { get; }
        bool IsCurrentFrameEnabled { get; }
        string ProjectName { get; }
        string FrameName { get; }
        ReportType PreviewReportType { get; }
        ReportRangeType PreviewRangeType { get; }
        Project CurrentProject { get; }
        Frame CurrentFrame { get; }
        Window CurrentWindow { get; }
    }
}
