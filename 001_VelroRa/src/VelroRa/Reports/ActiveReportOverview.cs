/*
 * Builds a printed overview report with one detail block per frame in OverviewReportData, putting
 * the project name and date in the page header and the program version in the footer. Setting
 * ReportData binds its Frames list as the data source. The report engine then raises each
 * section's Format event. detail_Format walks the same Frames list with its own counter: it sizes
 * the picture, hands that frame to the material subreport, and moves the separator line and spacer
 * below it. ReportData must be set before the report runs, because every format handler reads it.
 */
using System;
using VelroRa.Reports;
using VelroRa.Core.Service.Report;

namespace VelroRa.Reports
{
    public class ActiveReportOverview : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Index into reportData.Frames for the detail being formatted. It is only ever
        /// incremented, so it matches the engine's current row only while each frame formats its
        /// detail exactly once, in list order.
        /// </summary>
        private int detailCounter = 0;
        private OverviewReportData reportData;

        private ActiveSubReportOverviewMaterial subReport;

        public ActiveReportOverview()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // One subreport instance is shared by every detail; detail_Format swaps its ReportData
            // per frame.
            subReport = new ActiveSubReportOverviewMaterial();
            this.srptMaterial.Report = subReport;
        }

        public OverviewReportData ReportData
        {
            set
            {
                this.reportData = value;
                // Binding Frames lets the detail labels' DataField names (Name, FrameWeight,
                // Comment, Image) resolve against each frame entry.
                this.DataSource = value.Frames;
            }
        }

        private void pageHeader_Format(object sender, EventArgs e)
        {
            this.lblProject.Text = reportData.ProjectName;
            this.lblDate.Text = reportData.CurrentDate;
        }

        private void detail_Format(object sender, EventArgs e)
        {
            int height = reportData.Frames[detailCounter].Frame.ActualWindowsCountY;
            // Clamps the window row count to 1..3, so the picture is 1.6, 3.2 or 4.8 inches tall;
            // for example, a count of 5 gives 4.8 and a count of 0 gives 1.6.
            height = height < 1 ? 1 : height;
            height = height > 3 ? 3 : height;
            this.picture1.Height = height * 1.6f;
            // Places the subreport 0.1 below the picture: with height 1.6, 0.758 + 1.6 + 0.1 =
            // 2.458.
            this.srptMaterial.Top = this.picture1.Height + this.picture1.Location.Y + 0.1f;
            this.subReport.ReportData = reportData.Frames[detailCounter];
            // Y1 and Y2 are set equal to keep the line horizontal, 0.05 below the subreport's
            // bottom edge.
            this.linSeparator.Y1 = this.srptMaterial.Height + this.srptMaterial.Top + 0.05f;
            this.linSeparator.Y2 = this.srptMaterial.Height + this.srptMaterial.Top + 0.05f;
            // The spacer sits 0.1 below the separator, so the detail grows to leave a gap before
            // the next frame.
            this.spacer.Location = new System.Drawing.PointF(this.spacer.Location.X, this.linSeparator.Y1 + 0.1f);
            detailCounter++;
        }

        private void groupFooter1_Format(object sender, EventArgs e)
        {
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            // Replaces the designer's placeholder version text on every page.
            this.ProgramVersion.Text = reportData.ProgramVersion;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader = null;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail = null;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter = null;
        private GrapeCity.ActiveReports.SectionReportModel.Shape Shape3 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label3 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Shape Shape1 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Picture Image1 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblProject = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblText = null;
        private GrapeCity.ActiveReports.SectionReportModel.Shape Shape2 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label4 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblDate = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblComments = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblWeigh = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFrame = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label2 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label6 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picture1 = null;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptMaterial = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label ProgramVersion = null;
        private GrapeCity.ActiveReports.SectionReportModel.Line linSeparator = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label spacer = null;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveReportOverview));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.Shape3 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.Label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.Image1 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.lblProject = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblText = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.Label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.lblComments = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblWeigh = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFrame = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.picture1 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.srptMaterial = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.ProgramVersion = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.linSeparator = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.spacer = new GrapeCity.ActiveReports.SectionReportModel.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spacer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.Shape3,
            this.Label3,
            this.Shape1,
            this.Image1,
            this.lblProject,
            this.lblText,
            this.Shape2,
            this.Label4,
            this.lblDate});
            this.pageHeader.Height = 0.9381946F;
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
            // 
            // Shape3
            // 
            this.Shape3.Height = 0.2958333F;
            this.Shape3.Left = 2.282F;
            this.Shape3.Name = "Shape3";
            this.Shape3.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.Shape3.Top = 0.296F;
            this.Shape3.Width = 5.610417F;
            // 
            // Label3
            // 
            this.Label3.Height = 0.1965278F;
            this.Label3.HyperLink = null;
            this.Label3.Left = 6.096F;
            this.Label3.Name = "Label3";
            this.Label3.Style = "";
            this.Label3.Text = "Date:";
            this.Label3.Top = 0.09947219F;
            this.Label3.Width = 0.39375F;
            // 
            // Shape1
            // 
            this.Shape1.Height = 0.8861111F;
            this.Shape1.Left = 0.5104723F;
            this.Shape1.Name = "Shape1";
            this.Shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.Shape1.Top = 0.0008611083F;
            this.Shape1.Width = 7.381945F;
            // 
            // Image1
            // 
            this.Image1.Height = 0.6875F;
            this.Image1.HyperLink = null;
            this.Image1.ImageData = ((System.IO.Stream)(resources.GetObject("Image1.ImageData")));
            this.Image1.Left = 0.5597779F;
            this.Image1.LineWeight = 1F;
            this.Image1.Name = "Image1";
            this.Image1.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.Image1.Top = 0.1015556F;
            this.Image1.Width = 1.666667F;
            // 
            // lblProject
            // 
            this.lblProject.Height = 0.1965278F;
            this.lblProject.HyperLink = null;
            this.lblProject.Left = 2.910472F;
            this.lblProject.Name = "lblProject";
            this.lblProject.Style = "font-weight: bold";
            this.lblProject.Text = "Empty";
            this.lblProject.Top = 0.09947219F;
            this.lblProject.Width = 3.051389F;
            // 
            // lblText
            // 
            this.lblText.Height = 0.1965278F;
            this.lblText.HyperLink = null;
            this.lblText.Left = 2.320194F;
            this.lblText.Name = "lblText";
            this.lblText.Style = "";
            this.lblText.Text = "Project:";
            this.lblText.Top = 0.09947219F;
            this.lblText.Width = 0.5902778F;
            // 
            // Shape2
            // 
            this.Shape2.Height = 0.8861111F;
            this.Shape2.Left = 2.282F;
            this.Shape2.Name = "Shape2";
            this.Shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F, null, null, null, null);
            this.Shape2.Top = 0.0008611083F;
            this.Shape2.Width = 3.740278F;
            // 
            // Label4
            // 
            this.Label4.Height = 0.1972222F;
            this.Label4.HyperLink = null;
            this.Label4.Left = 2.320194F;
            this.Label4.Name = "Label4";
            this.Label4.Style = "font-size: 12pt; font-weight: bold";
            this.Label4.Text = "Overview";
            this.Label4.Top = 0.68975F;
            this.Label4.Width = 1.968056F;
            // 
            // lblDate
            // 
            this.lblDate.Height = 0.1965278F;
            this.lblDate.HyperLink = null;
            this.lblDate.Left = 6.5F;
            this.lblDate.Name = "lblDate";
            this.lblDate.Style = "font-weight: bold";
            this.lblDate.Text = "Empty";
            this.lblDate.Top = 0.09947219F;
            this.lblDate.Width = 0.8861111F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblComments,
            this.lblWeigh,
            this.lblFrame,
            this.Label2,
            this.Label6,
            this.picture1,
            this.srptMaterial,
            this.linSeparator,
            this.spacer});
            this.detail.Height = 3.29975F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // lblComments
            // 
            this.lblComments.DataField = "Comment";
            this.lblComments.Height = 0.1979167F;
            this.lblComments.HyperLink = null;
            this.lblComments.Left = 1.255F;
            this.lblComments.Name = "lblComments";
            this.lblComments.Style = "font-weight: bold";
            this.lblComments.Text = "Empty";
            this.lblComments.Top = 0.456F;
            this.lblComments.Width = 6.59375F;
            // 
            // lblWeigh
            // 
            this.lblWeigh.DataField = "FrameWeight";
            this.lblWeigh.Height = 0.1972222F;
            this.lblWeigh.HyperLink = null;
            this.lblWeigh.Left = 1.259167F;
            this.lblWeigh.Name = "lblWeigh";
            this.lblWeigh.Style = "";
            this.lblWeigh.Text = "Empty";
            this.lblWeigh.Top = 0.2615556F;
            this.lblWeigh.Width = 6.589834F;
            // 
            // lblFrame
            // 
            this.lblFrame.DataField = "Name";
            this.lblFrame.Height = 0.1979167F;
            this.lblFrame.HyperLink = null;
            this.lblFrame.Left = 1.255F;
            this.lblFrame.Name = "lblFrame";
            this.lblFrame.Style = "font-weight: bold";
            this.lblFrame.Text = "Empty";
            this.lblFrame.Top = 0.06016672F;
            this.lblFrame.Width = 6.59375F;
            // 
            // Label2
            // 
            this.Label2.Height = 0.1979167F;
            this.Label2.HyperLink = null;
            this.Label2.Left = 0.6508335F;
            this.Label2.Name = "Label2";
            this.Label2.Style = "";
            this.Label2.Text = "Frame:";
            this.Label2.Top = 0.06016672F;
            this.Label2.Width = 0.59375F;
            // 
            // Label6
            // 
            this.Label6.Height = 0.1972222F;
            this.Label6.HyperLink = null;
            this.Label6.Left = 0.6508335F;
            this.Label6.Name = "Label6";
            this.Label6.Style = "";
            this.Label6.Text = "Weight:";
            this.Label6.Top = 0.2615556F;
            this.Label6.Width = 0.5909723F;
            // 
            // picture1
            // 
            this.picture1.DataField = "Image";
            this.picture1.Height = 1.615F;
            this.picture1.ImageData = null;
            this.picture1.Left = 0.6740001F;
            this.picture1.Name = "picture1";
            this.picture1.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopLeft;
            this.picture1.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.picture1.Top = 0.758F;
            this.picture1.Width = 7.125F;
            // 
            // srptMaterial
            // 
            this.srptMaterial.CloseBorder = false;
            this.srptMaterial.Height = 0.1979167F;
            this.srptMaterial.Left = 0.674F;
            this.srptMaterial.Name = "srptMaterial";
            this.srptMaterial.Report = null;
            this.srptMaterial.Top = 2.489F;
            this.srptMaterial.Width = 7.34375F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label1,
            this.ProgramVersion});
            this.pageFooter.Height = 0.1979167F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            // 
            // label1
            // 
            this.label1.Height = 0.1972222F;
            this.label1.HyperLink = null;
            this.label1.Left = 6.625F;
            this.label1.Name = "label1";
            this.label1.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.label1.Text = "VelroRa Version:";
            this.label1.Top = 0F;
            this.label1.Width = 0.9260001F;
            // 
            // ProgramVersion
            // 
            this.ProgramVersion.Height = 0.1972222F;
            this.ProgramVersion.HyperLink = null;
            this.ProgramVersion.Left = 7.541F;
            this.ProgramVersion.Name = "ProgramVersion";
            this.ProgramVersion.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.ProgramVersion.Text = "3.2";
            this.ProgramVersion.Top = 0F;
            this.ProgramVersion.Width = 0.414F;
            // 
            // linSeparator
            // 
            this.linSeparator.Height = 0F;
            this.linSeparator.Left = 0.674F;
            this.linSeparator.LineWeight = 1F;
            this.linSeparator.Name = "linSeparator";
            this.linSeparator.Top = 2.827F;
            this.linSeparator.Width = 7.281263F;
            this.linSeparator.X1 = 0.674F;
            this.linSeparator.X2 = 7.955264F;
            this.linSeparator.Y1 = 2.827F;
            this.linSeparator.Y2 = 2.827F;
            // 
            // spacer
            // 
            this.spacer.Height = 0.2F;
            this.spacer.HyperLink = null;
            this.spacer.Left = 0.674F;
            this.spacer.Name = "spacer";
            this.spacer.Style = "";
            this.spacer.Text = "";
            this.spacer.Top = 2.896F;
            this.spacer.Width = 1F;
            // 
            // ActiveReportOverview
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.955263F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spacer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
