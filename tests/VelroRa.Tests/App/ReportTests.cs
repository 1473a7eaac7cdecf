using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter.Impl;
using VelroRa.Core.Service.Report;
using VelroRa.Core.Service.Report.Impl;
using VelroRa.Core.Service.Report.Strategy;
using VelroRa.Core.View;
using VelroRa.Reports.Strategy;
using Xunit;
using static VelroRa.Tests.Core.CoreTestHelper;

namespace VelroRa.Tests.App
{
    public class ReportTests
    {
        private class PrintView : IPrintView
        {
            public void ShowErrorMessageToUser(string message)
            {
            }

            public void ShowView(bool isCurrentWindowEnabled, bool isCurrentFrameEnabled, bool useBlackAndWhite)
            {
            }

            public void ShowPreview(IList<IReportData> reports)
            {
            }
        }

        [Fact]
        public void ReportFilesOfTheExampleProjectHoldTheFramesArticlesAndQuantities()
        {
            var services = NewServices();
            var project = OpenCopyOfExample(services);
            services.FrameCalculationService.CalculateFrame(project.Frames[0], false);
            var presenter = new PrintPresenter(new PrintView(), services.ReportService, services.ConfigurationService);
            presenter.ShowView(ReportStrategyFactory.GetReportStrategy(project));
            var reports = presenter.BuildReports(true, true, true, ReportRangeType.CurrentProject);
            var order = reports.OfType<OrderReportData>().Single();
            Assert.NotEmpty(order.Material);

            var pdf = TempFile(".pdf");
            var rtf = TempFile(".rtf");
            new ReportBuilder().ExportReports(reports, ReportDestination.Pdf, pdf);
            new ReportBuilder().ExportReports(reports, ReportDestination.Rtf, rtf);

            var pdfText = File.ReadAllText(pdf);
            var rtfText = File.ReadAllText(rtf);
            foreach (var text in new[] { pdfText, rtfText })
            {
                Assert.Contains("Frame 1", text);
                Assert.All(order.Material, m => Assert.Contains(m.ReportArticleNo, text));
            }
            Assert.All(order.Material, m => Assert.Contains("(" + m.ReportPieces + ") Tj", pdfText));
        }

        [Fact]
        public void PackingInstructionsListEachCableWithItsBlockAndTheStayPlates()
        {
            var services = NewServices();
            var project = OpenCopyOfExample(services);
            services.FrameCalculationService.CalculateFrame(project.Frames[0], false);
            var presenter = new PrintPresenter(new PrintView(), services.ReportService, services.ConfigurationService);
            presenter.ShowView(ReportStrategyFactory.GetReportStrategy(project));
            var pdf = TempFile(".pdf");
            new ReportBuilder().ExportReports(presenter.BuildReports(false, false, true, ReportRangeType.CurrentProject), ReportDestination.Pdf, pdf);

            var text = File.ReadAllText(pdf);
            Assert.All(project.Frames[0].Cables, c => Assert.Contains("(" + c.Name + ") Tj", text));
            Assert.All(project.Frames[0].Cables, c => Assert.Contains("(" + c.CableModuleType.Key + ") Tj", text));
            Assert.Contains("(Stay plates at ", text);
        }

        [Fact]
        public void PackingInstructionsDivideABundledSpareBlockOnce()
        {
            var services = NewServices();
            var project = OpenCopyOfExample(services);
            services.FrameCalculationService.CalculateFrame(project.Frames[0], false);
            var blocks = project.Frames[0].SpareBlocks.GroupBy(s => services.ProductService.FindProductForSpareBlock(s)).OrderByDescending(g => g.Count()).First();
            blocks.Key.ProductsInBundle = 2;

            var packing = services.ReportService.GetPackingInstructionReportData(ReportRangeType.CurrentProject, ReportStrategyFactory.GetReportStrategy(project));

            Assert.Equal((blocks.Count() * blocks.Key.Quantity + 1) / 2, packing.Windows.Single().Material.Single(m => m.ReportArticleNo == blocks.Key.MCTNumber).ReportPieces);
        }
    }
}
