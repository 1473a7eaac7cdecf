using System;
using VelroRa.Core.Service.Report;

namespace VelroRa.Reports
{
    public class ActiveReportOrder : GrapeCity.ActiveReports.SectionReport
    {
        private OrderReportData reportData;

        public ActiveReportOrder()
        {
            InitializeComponent();
        }

        public OrderReportData ReportData
        {
            set
            {
                this.reportData = value;
                this.DataSource = value.Material;
            }
        }

        private void pageHeader_Format(object sender, EventArgs e)
        {
            this.lblProject.Text = reportData.ProjectName;
            this.lblFrame.Text = reportData.FrameName;
            this.lblDate.Text = reportData.CurrentDate;
        }

        private void groupFooter1_Format(object sender, EventArgs e)
        {
            this.lblTotalWeight.Text = reportData.TotalWeight;
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            this.ProgramVersion.Text = reportData.ProgramVersion;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTitle = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label1 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblProject = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label2 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFrame = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label3 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblDate = null;
        private GrapeCity.ActiveReports.SectionReportModel.Line Line3 = null;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeader1 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label6 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label8 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label9 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Line Line1 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblItem = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblArticleNum = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPcs = null;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter1 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Line Line2 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label10 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTotalWeight = null;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label ProgramVersion = null;
        private void InitializeComponent()
        {
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.lblTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblProject = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFrame = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.groupHeader1 = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.Label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.lblItem = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblArticleNum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPcs = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.Line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.Label10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTotalWeight = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.ProgramVersion = new GrapeCity.ActiveReports.SectionReportModel.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblTitle,
            this.Label1,
            this.lblProject,
            this.Label2,
            this.lblFrame,
            this.Label3,
            this.lblDate,
            this.Line3});
            this.pageHeader.Height = 0.95F;
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
            // 
            // lblTitle
            // 
            this.lblTitle.Height = 0.3F;
            this.lblTitle.Left = 0.5F;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Style = "font-size: 16pt; font-weight: bold";
            this.lblTitle.Text = "Order";
            this.lblTitle.Top = 0.05F;
            this.lblTitle.Width = 3F;
            // 
            // Label1
            // 
            this.Label1.Height = 0.196528F;
            this.Label1.Left = 0.5F;
            this.Label1.Name = "Label1";
            this.Label1.Text = "Project:";
            this.Label1.Top = 0.45F;
            this.Label1.Width = 0.7F;
            // 
            // lblProject
            // 
            this.lblProject.Height = 0.196528F;
            this.lblProject.Left = 1.2F;
            this.lblProject.Name = "lblProject";
            this.lblProject.Style = "font-weight: bold";
            this.lblProject.Text = "Empty";
            this.lblProject.Top = 0.45F;
            this.lblProject.Width = 4.2F;
            // 
            // Label2
            // 
            this.Label2.Height = 0.196528F;
            this.Label2.Left = 0.5F;
            this.Label2.Name = "Label2";
            this.Label2.Text = "Frame:";
            this.Label2.Top = 0.65F;
            this.Label2.Width = 0.7F;
            // 
            // lblFrame
            // 
            this.lblFrame.Height = 0.196528F;
            this.lblFrame.Left = 1.2F;
            this.lblFrame.Name = "lblFrame";
            this.lblFrame.Style = "font-weight: bold";
            this.lblFrame.Text = "Empty";
            this.lblFrame.Top = 0.65F;
            this.lblFrame.Width = 4.2F;
            // 
            // Label3
            // 
            this.Label3.Height = 0.196528F;
            this.Label3.Left = 5.55F;
            this.Label3.Name = "Label3";
            this.Label3.Text = "Date:";
            this.Label3.Top = 0.1F;
            this.Label3.Width = 0.45F;
            // 
            // lblDate
            // 
            this.lblDate.Height = 0.196528F;
            this.lblDate.Left = 6F;
            this.lblDate.Name = "lblDate";
            this.lblDate.Style = "font-weight: bold";
            this.lblDate.Text = "Empty";
            this.lblDate.Top = 0.1F;
            this.lblDate.Width = 1.8F;
            // 
            // Line3
            // 
            this.Line3.Height = 0F;
            this.Line3.Left = 0.5F;
            this.Line3.LineWeight = 1F;
            this.Line3.Name = "Line3";
            this.Line3.Top = 0.9F;
            this.Line3.Width = 7.3F;
            this.Line3.X1 = 0.5F;
            this.Line3.X2 = 7.8F;
            this.Line3.Y1 = 0.9F;
            this.Line3.Y2 = 0.9F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.Label6,
            this.Label8,
            this.Label9,
            this.Line1});
            this.groupHeader1.Height = 0.3F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // Label6
            // 
            this.Label6.Height = 0.196528F;
            this.Label6.Left = 0.5F;
            this.Label6.Name = "Label6";
            this.Label6.Style = "font-weight: bold";
            this.Label6.Text = "Item";
            this.Label6.Top = 0.05F;
            this.Label6.Width = 4.2F;
            // 
            // Label8
            // 
            this.Label8.Height = 0.196528F;
            this.Label8.Left = 4.8F;
            this.Label8.Name = "Label8";
            this.Label8.Style = "font-weight: bold";
            this.Label8.Text = "Article Num";
            this.Label8.Top = 0.05F;
            this.Label8.Width = 1.6F;
            // 
            // Label9
            // 
            this.Label9.Height = 0.196528F;
            this.Label9.Left = 6.5F;
            this.Label9.Name = "Label9";
            this.Label9.Style = "font-weight: bold; text-align: right";
            this.Label9.Text = "Pcs";
            this.Label9.Top = 0.05F;
            this.Label9.Width = 0.8F;
            // 
            // Line1
            // 
            this.Line1.Height = 0F;
            this.Line1.Left = 0.5F;
            this.Line1.LineWeight = 1F;
            this.Line1.Name = "Line1";
            this.Line1.Top = 0.28F;
            this.Line1.Width = 7.3F;
            this.Line1.X1 = 0.5F;
            this.Line1.X2 = 7.8F;
            this.Line1.Y1 = 0.28F;
            this.Line1.Y2 = 0.28F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblItem,
            this.lblArticleNum,
            this.lblPcs});
            this.detail.Height = 0.208333F;
            this.detail.Name = "detail";
            // 
            // lblItem
            // 
            this.lblItem.DataField = "ReportDescription";
            this.lblItem.Height = 0.196528F;
            this.lblItem.Left = 0.5F;
            this.lblItem.Name = "lblItem";
            this.lblItem.Text = "1";
            this.lblItem.Top = 0F;
            this.lblItem.Width = 4.2F;
            // 
            // lblArticleNum
            // 
            this.lblArticleNum.DataField = "ReportArticleNo";
            this.lblArticleNum.Height = 0.196528F;
            this.lblArticleNum.Left = 4.8F;
            this.lblArticleNum.Name = "lblArticleNum";
            this.lblArticleNum.Text = "1";
            this.lblArticleNum.Top = 0F;
            this.lblArticleNum.Width = 1.6F;
            // 
            // lblPcs
            // 
            this.lblPcs.DataField = "ReportPieces";
            this.lblPcs.Height = 0.196528F;
            this.lblPcs.Left = 6.5F;
            this.lblPcs.Name = "lblPcs";
            this.lblPcs.Style = "text-align: right";
            this.lblPcs.Text = "1";
            this.lblPcs.Top = 0F;
            this.lblPcs.Width = 0.8F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.Line2,
            this.Label10,
            this.lblTotalWeight});
            this.groupFooter1.Height = 0.35F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // Line2
            // 
            this.Line2.Height = 0F;
            this.Line2.Left = 0.5F;
            this.Line2.LineWeight = 1F;
            this.Line2.Name = "Line2";
            this.Line2.Top = 0.05F;
            this.Line2.Width = 7.3F;
            this.Line2.X1 = 0.5F;
            this.Line2.X2 = 7.8F;
            this.Line2.Y1 = 0.05F;
            this.Line2.Y2 = 0.05F;
            // 
            // Label10
            // 
            this.Label10.Height = 0.196528F;
            this.Label10.Left = 0.5F;
            this.Label10.Name = "Label10";
            this.Label10.Style = "font-weight: bold";
            this.Label10.Text = "Total weight:";
            this.Label10.Top = 0.1F;
            this.Label10.Width = 1.2F;
            // 
            // lblTotalWeight
            // 
            this.lblTotalWeight.Height = 0.196528F;
            this.lblTotalWeight.Left = 1.8F;
            this.lblTotalWeight.Name = "lblTotalWeight";
            this.lblTotalWeight.Style = "font-weight: bold";
            this.lblTotalWeight.Text = "Empty";
            this.lblTotalWeight.Top = 0.1F;
            this.lblTotalWeight.Width = 2.5F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label4,
            this.ProgramVersion});
            this.pageFooter.Height = 0.197917F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            // 
            // label4
            // 
            this.label4.Height = 0.197222F;
            this.label4.Left = 6.625F;
            this.label4.Name = "label4";
            this.label4.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.label4.Text = "VelroRa Version:";
            this.label4.Top = 0F;
            this.label4.Width = 0.926F;
            // 
            // ProgramVersion
            // 
            this.ProgramVersion.Height = 0.197222F;
            this.ProgramVersion.Left = 7.541F;
            this.ProgramVersion.Name = "ProgramVersion";
            this.ProgramVersion.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.ProgramVersion.Text = "3.2";
            this.ProgramVersion.Top = 0F;
            this.ProgramVersion.Width = 0.414F;
            // 
            // ActiveReportOrder
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.95526F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
                        "mal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

    }
}
