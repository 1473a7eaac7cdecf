using System.Collections.Generic;
using System.Diagnostics;
using VelroRa.Core.Service;
using VelroRa.Core.Service.Report;
using VelroRa.Core.Service.Report.Strategy;
using VelroRa.Core.View;

namespace VelroRa.Core.Presenter.Impl
{
    public class PrintPresenter : IPrintPresenter
    {
        private IPrintView View { get; set; }

        private IReportService ReportService { get; set; }

        private IConfigurationService ConfigurationService { get; set; }

        public IReportStrategy ReportStrategy { get; private set; }

        public PrintPresenter(IPrintView view, IReportService reportService, IConfigurationService configurationService)
        {
            View = view;
            ReportService = reportService;
            ConfigurationService = configurationService;
        }

        public bool UseBlackAndWhite
        {
            get { return ConfigurationService.GetBoolUserSetting(UserSetting.PrintUseBlackAndWhite); }
        }

        public void ShowView(IReportStrategy reportStrategy)
        {
            ReportStrategy = reportStrategy;
            View.ShowView(reportStrategy.IsCurrentWindowEnabled, reportStrategy.IsCurrentFrameEnabled, UseBlackAndWhite);
        }

        public void ShowPreview(IReportStrategy reportStrategy)
        {
            ReportStrategy = reportStrategy;
            var type = reportStrategy.PreviewReportType;
            View.ShowPreview(BuildReports(type == ReportType.Order, type == ReportType.Overview, type == ReportType.PackingInstruction, reportStrategy.PreviewRangeType));
        }

        public IList<IReportData> BuildReports(bool includeOrder, bool includeOverview, bool includePackingInstructions, ReportRangeType range)
        {
            var reports = new List<IReportData>();
            if (includeOrder && range != ReportRangeType.CurrentWindow)
            {
                reports.Add(ReportService.GetOrderReportData(range, ReportStrategy));
            }

            if (includeOverview && range != ReportRangeType.CurrentWindow)
            {
                reports.Add(ReportService.GetOverviewReportData(range, ReportStrategy));
            }

            if (includePackingInstructions)
            {
                reports.Add(ReportService.GetPackingInstructionReportData(range, ReportStrategy));
            }

            return reports;
        }

        public bool Validate(ReportRangeType range)
        {
            if (ReportStrategy == null)
            {
                View.ShowErrorMessageToUser("There is nothing to print.");
                return false;
            }

            if (range == ReportRangeType.CurrentFrame && !ReportStrategy.IsCurrentFrameEnabled)
            {
                View.ShowErrorMessageToUser("Select a frame to print the current frame.");
                return false;
            }

            if (range == ReportRangeType.CurrentWindow && !ReportStrategy.IsCurrentWindowEnabled)
            {
                View.ShowErrorMessageToUser("Select a window to print the current window.");
                return false;
            }

            return true;
        }

        public void OpenFile(string filename)
        {
            try
            {
                Process.Start(filename);
            }
            catch (System.Exception e)
            {
                View.ShowErrorMessageToUser("The file could not be opened: " + e.Message);
            }
        }

        public void Close(bool useBlackAndWhite)
        {
            ConfigurationService.SaveUserSetting(UserSetting.PrintUseBlackAndWhite, useBlackAndWhite);
            ConfigurationService.PersistSettings();
        }
    }
}
