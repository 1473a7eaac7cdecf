/*
 * Declares builders of report data for three report types. Each builder takes a range (project,
 * frame or window) and an IReportStrategy that supplies the current objects. Helpers list the
 * material for a frame, total an int weight for a product list and format that weight as text.
 * IReportData ties each result to a ReportType and a program version string.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;
using VelroRa.Core.Service.Report.Strategy;

namespace VelroRa.Core.Service.Report
{
    public enum ReportType
    {
        Order,
        Overview,
        PackingInstruction
    }

    public enum ReportRangeType
    {
        CurrentProject,
        CurrentFrame,
        CurrentWindow
    }

    public interface IReportService
    {
        OrderReportData GetOrderReportData(ReportRangeType reportRange, IReportStrategy currentObject);
        OverviewReportData GetOverviewReportData(ReportRangeType reportRange, IReportStrategy currentObject);
        PackingInstructionReportData GetPackingInstructionReportData(ReportRangeType reportRange, IReportStrategy currentObject);

        IList<ReportProduct> GetMaterialForFrame(Frame frame);
        int CalculateWeightForProducts(IList<ReportProduct> products);
        string FormatWeight(int weight);
    }

    public interface IReportData
    {
        ReportType ReportType { get; set; }
        string ProgramVersion { get; }
    }
}
