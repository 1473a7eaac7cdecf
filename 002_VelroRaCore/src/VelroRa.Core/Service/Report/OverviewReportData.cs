/*
 * Data for an overview report: project header fields plus one OverviewReportFrameData per frame.
 * Each frame entry holds a name, comment, frame, formatted weight, its own material rows, and
 * image bytes with width and height. Material starts as an empty List, which ReportService relies
 * on when it casts it to List<ReportProduct>.
 */
namespace VelroRa.Core.Service.Report {
    using System.Collections.Generic;
    using VelroRa.Core.Domain;

    public class OverviewReportData : IReportData {

        public class OverviewReportFrameData {

            public string Name { get; set; }
            public string Comment { get; set; }
            public byte[] Image { get; set; }
            public int ImageWidth { get; set; }
            public int ImageHeight { get; set; }
            public Frame Frame { get; set; }
            public string FrameWeight { get; set; }
            public IList<ReportProduct> Material { get; set; }

            public OverviewReportFrameData() {
                Material = new List<ReportProduct>();
            }
        }

        public string ProjectName { get; set; }
        public string CurrentDate { get; set; }
        public IList<OverviewReportFrameData> Frames { get; set; }
        public ReportType ReportType { get; set; }
        public string ProgramVersion { get; set; }
    }
}
