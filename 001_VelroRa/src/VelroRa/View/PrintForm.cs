using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Viewer.Win;
using VelroRa.Core.Presenter;
using VelroRa.Core.Service.Report;
using VelroRa.Core.View;
using VelroRa.Reports;
using VelroRa.Reports.Strategy;
using VelroRa.UI;

namespace VelroRa.View
{
    public partial class PrintForm : BaseView, IPrintView
    {
        public IPrintPresenter Presenter { get; set; }

        public PrintForm()
        {
            InitializeComponent();
        }

        public void ShowView(bool isCurrentWindowEnabled, bool isCurrentFrameEnabled, bool useBlackAndWhite)
        {
            optWindow.Enabled = isCurrentWindowEnabled;
            optFrame.Enabled = isCurrentFrameEnabled;
            optFrame.Checked = isCurrentFrameEnabled;
            optProject.Checked = !isCurrentFrameEnabled;
            chkBlackAndWhite.Checked = useBlackAndWhite;
            ShowDialog();
        }

        public void ShowPreview(IList<IReportData> reports)
        {
            ReportImageBuilder.AddImages(reports, chkBlackAndWhite.Checked);
            ShowPreviewWindow(reports);
        }

        private ReportRangeType SelectedRange
        {
            get
            {
                if (optWindow.Checked) return ReportRangeType.CurrentWindow;
                if (optFrame.Checked) return ReportRangeType.CurrentFrame;
                return ReportRangeType.CurrentProject;
            }
        }

        private IList<IReportData> BuildReports()
        {
            if (!Presenter.Validate(SelectedRange))
            {
                return null;
            }

            var reports = Presenter.BuildReports(chkOrder.Checked && chkOrder.Enabled, chkOverview.Checked && chkOverview.Enabled, chkPackingInstructions.Checked, SelectedRange);
            if (reports.Count == 0)
            {
                ShowErrorMessageToUser("Choose at least one report.");
                return null;
            }

            Cursor = Cursors.WaitCursor;
            ReportImageBuilder.AddImages(reports, chkBlackAndWhite.Checked);
            Cursor = Cursors.Default;
            return reports;
        }

        private void ShowPreviewWindow(IList<IReportData> reports)
        {
            var report = new ReportBuilder().BuildReport(reports);
            using (var form = new Form { Text = "Print Preview", Size = new Size(900, 750), StartPosition = FormStartPosition.CenterParent, ShowIcon = false, ShowInTaskbar = false })
            {
                var viewer = new Viewer { Dock = DockStyle.Fill, Document = report.Document };
                var toolStrip = new ToolStrip();
                toolStrip.Items.Add("Print", null, (s, e) => Print(viewer.Document));
                toolStrip.Items.Add("Zoom in", null, (s, e) => viewer.Zoom *= 1.25f);
                toolStrip.Items.Add("Zoom out", null, (s, e) => viewer.Zoom /= 1.25f);
                toolStrip.Items.Add("Close", null, (s, e) => form.Close());
                form.Controls.Add(viewer);
                form.Controls.Add(toolStrip);
                form.ShowDialog(Visible ? this : null);
            }
        }

        private void Print(SectionDocument document)
        {
            try
            {
                document.Print(true);
            }
            catch (Exception e)
            {
                ShowErrorMessageToUser("Printing failed: " + e.Message);
            }
        }

        private void Export(ReportDestination destination, string filter)
        {
            var reports = BuildReports();
            if (reports == null)
            {
                return;
            }

            using (var dialog = new SaveFileDialog { Filter = filter, FileName = "Report" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                Cursor = Cursors.WaitCursor;
                new ReportBuilder().ExportReports(reports, destination, dialog.FileName);
                Cursor = Cursors.Default;
                if (MessageBox.Show("The report was saved to " + dialog.FileName + ". Open it now?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Presenter.OpenFile(dialog.FileName);
                }
            }
        }

        private void Range_CheckedChanged(object sender, EventArgs e)
        {
            chkOrder.Enabled = !optWindow.Checked;
            chkOverview.Enabled = !optWindow.Checked;
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            var reports = BuildReports();
            if (reports != null)
            {
                Print(new ReportBuilder().BuildReport(reports).Document);
            }
        }

        private void cmdPreview_Click(object sender, EventArgs e)
        {
            var reports = BuildReports();
            if (reports != null)
            {
                ShowPreviewWindow(reports);
            }
        }

        private void cmdPdf_Click(object sender, EventArgs e)
        {
            Export(ReportDestination.Pdf, "PDF files (*.pdf)|*.pdf");
        }

        private void cmdRtf_Click(object sender, EventArgs e)
        {
            Export(ReportDestination.Rtf, "RTF files (*.rtf)|*.rtf");
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PrintForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Presenter.Close(chkBlackAndWhite.Checked);
        }
    }
}
