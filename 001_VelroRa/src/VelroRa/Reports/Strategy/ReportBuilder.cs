using System;
using System.Collections.Generic;
using GrapeCity.ActiveReports;
using VelroRa.Core.Service.Report;
using System.Drawing;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Export.Word.Section;
using VelroRa.UI.Progress;

namespace VelroRa.Reports.Strategy
{
    public class ReportBuilder
    {
        int tempPageCounter = 0;

        public void ExportReports(IList<IReportData> reports, ReportDestination exportType, string filename)
        {
            SectionReport report = BuildReport(reports);
            if (exportType == ReportDestination.Pdf)
            {
                PdfExport pdfExport = new PdfExport();
                pdfExport.ImageQuality = ImageQuality.Highest;
                pdfExport.Export(report.Document, filename);
            }
            else
            {
                RtfExport rtfExport = new RtfExport();
                rtfExport.EnableShapes = true;
                rtfExport.Export(report.Document, filename);
            }
            try
            {
                report.Document.Dispose();
                report.Dispose();
            }
            catch (Exception)
            {
            }
        }

        public SectionReport BuildReport(IList<IReportData> reports)
        {
            SectionReport mainReport = null;
            SectionReport tempReport = null;

            foreach (IReportData data in reports)
            {
                switch (data.ReportType)
                {
                    case ReportType.Order:
                        tempReport = new ActiveReportOrder()
                        {
                            ReportData = (OrderReportData) data
                        };
                        mainReport = MergeReportToMainReport(mainReport, tempReport);
                        break;
                    case ReportType.Overview:
                        tempReport = new ActiveReportOverview()
                        {
                            ReportData = (OverviewReportData) data
                        };
                        mainReport = MergeReportToMainReport(mainReport, tempReport);
                        break;
                    case ReportType.PackingInstruction:
                        tempReport = new ActiveReportPackingInstructions()
                        {
                            ReportData = (PackingInstructionReportData)data
                        };
                    
                        mainReport = MergeReportToMainReport(mainReport, tempReport);
                        break;
                }
            }
            CreatePageNumbering(mainReport);

            return mainReport;
        }

        private void CreatePageNumbering(SectionReport activeReport)
        {
            if (activeReport == null) return;

            int pageNum = 0;
            int pageCount = activeReport.Document.Pages.Count;

            Font printFont = new Font("Arial", 10, GraphicsUnit.Point);

            foreach (GrapeCity.ActiveReports.Document.Section.Page page in activeReport.Document.Pages)
            {
                pageNum++;
                Font currentFont = page.Font;
                string PageText = string.Format("Page {0} of " + pageCount, pageNum);
                page.Font = printFont;
                SizeF PageTextSize = page.MeasureParagraphHeight(PageText, page.Width, page.Font, StringFormat.GenericTypographic);
                page.DrawText(PageText, 6.12f, 0.85f, 1.5f, PageTextSize.Height);
                
                page.Font = currentFont;
            }
        }

        private SectionReport MergeReportToMainReport(SectionReport mainReport, SectionReport tempReport)
        {
            tempPageCounter = 0;
            
            tempReport.PageSettings.Margins.Top = 0.433f;
            tempReport.PageSettings.Margins.Bottom = 0.433f;
            tempReport.PageEnd += new EventHandler(tempReport_PageEnd);
            tempReport.Run(false);
            if (mainReport == null) return tempReport;
            mainReport.Document.Pages.AddRange(tempReport.Document.Pages);
            return mainReport;
        }

        void tempReport_PageEnd(object sender, EventArgs e)
        {
            ProgressStateHandler.StepForward("Creating report page number " + (++tempPageCounter));
        }
    }
}
