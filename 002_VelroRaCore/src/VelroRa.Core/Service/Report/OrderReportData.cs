/*
 * Data for an order report: project and frame name, merged material rows, date and program version
 * as text, and the total weight already formatted or set to "Incomplete".
 */
namespace VelroRa.Core.Service.Report {
    using System.Collections.Generic;
    using VelroRa.Core.Domain;

    public class OrderReportData : IReportData {

        public string ProjectName { get; set; }
        public string FrameName { get; set; }
        public IList<ReportProduct> Material { get; set; }
        public string CurrentDate { get; set; }
        public ReportType ReportType { get; set; }
        public string TotalWeight { get; set; }
        public string ProgramVersion { get; set; }
    }
}
