using System;
using System.Collections.Generic;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using static VelroRa.Core.Service.Report.PackingInstructionReportData;

namespace VelroRa.Reports
{
    public class ActiveSubReportWindowMaterial : SectionReport
    {
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeader1;
        private Label Label6;
        private Label Label8;
        private Label lblWhat;
        private Label Label9;
        private GrapeCity.ActiveReports.SectionReportModel.Line Line2;
        private GrapeCity.ActiveReports.SectionReportModel.Line Line1;
        private GroupFooter groupFooter1;
        private Label lblItem;
        private Label lblPcs;
        private Label lblArticleNum;
        private int detailCounter = 1;

        public ActiveSubReportWindowMaterial()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public PackingInstructionReportWindowData ReportData
        {
            set
            {
                DataSource = value.Material;
            }
        }

        private void detail_Format(object sender, EventArgs e)
        {
            detailCounter++;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActiveSubReportWindowMaterial));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.lblItem = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPcs = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblArticleNum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.groupHeader1 = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.Label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblWhat = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.Line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWhat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblItem,
            this.lblPcs,
            this.lblArticleNum});
            this.detail.Height = 0.2083334F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // lblItem
            // 
            this.lblItem.DataField = "ReportDescription";
            this.lblItem.Height = 0.1965278F;
            this.lblItem.HyperLink = null;
            this.lblItem.Left = 0F;
            this.lblItem.MultiLine = false;
            this.lblItem.Name = "lblItem";
            this.lblItem.Style = "";
            this.lblItem.Text = "1";
            this.lblItem.Top = 0F;
            this.lblItem.Width = 1.771528F;
            // 
            // lblPcs
            // 
            this.lblPcs.DataField = "ReportPieces";
            this.lblPcs.Height = 0.1965278F;
            this.lblPcs.HyperLink = null;
            this.lblPcs.Left = 2.854167F;
            this.lblPcs.Name = "lblPcs";
            this.lblPcs.Style = "text-align: right";
            this.lblPcs.Text = "1";
            this.lblPcs.Top = 0F;
            this.lblPcs.Width = 0.39375F;
            // 
            // lblArticleNum
            // 
            this.lblArticleNum.DataField = "ReportArticleNo";
            this.lblArticleNum.Height = 0.1965278F;
            this.lblArticleNum.HyperLink = null;
            this.lblArticleNum.Left = 1.870139F;
            this.lblArticleNum.Name = "lblArticleNum";
            this.lblArticleNum.Style = "";
            this.lblArticleNum.Text = "1";
            this.lblArticleNum.Top = 0F;
            this.lblArticleNum.Width = 0.8861111F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.01041667F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.Label6,
            this.Label8,
            this.lblWhat,
            this.Label9,
            this.Line2,
            this.Line1});
            this.groupHeader1.Height = 0.4916667F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // Label6
            // 
            this.Label6.Height = 0.1965278F;
            this.Label6.HyperLink = null;
            this.Label6.Left = 0F;
            this.Label6.Name = "Label6";
            this.Label6.Style = "font-weight: bold";
            this.Label6.Text = "Item";
            this.Label6.Top = 0.2951389F;
            this.Label6.Width = 0.39375F;
            // 
            // Label8
            // 
            this.Label8.Height = 0.1965278F;
            this.Label8.HyperLink = null;
            this.Label8.Left = 1.870139F;
            this.Label8.Name = "Label8";
            this.Label8.Style = "font-weight: bold";
            this.Label8.Text = "Article Num";
            this.Label8.Top = 0.2951389F;
            this.Label8.Width = 0.8861111F;
            // 
            // lblWhat
            // 
            this.lblWhat.Height = 0.1965278F;
            this.lblWhat.HyperLink = null;
            this.lblWhat.Left = 0F;
            this.lblWhat.Name = "lblWhat";
            this.lblWhat.Style = "font-size: 12pt; font-weight: bold; text-align: center";
            this.lblWhat.Text = "Material for this window:";
            this.lblWhat.Top = 0F;
            this.lblWhat.Width = 3.346528F;
            // 
            // Label9
            // 
            this.Label9.Height = 0.1965278F;
            this.Label9.HyperLink = null;
            this.Label9.Left = 2.854167F;
            this.Label9.Name = "Label9";
            this.Label9.Style = "font-weight: bold";
            this.Label9.Text = "Pcs";
            this.Label9.Top = 0.2951389F;
            this.Label9.Width = 0.39375F;
            // 
            // Line2
            // 
            this.Line2.Height = 0F;
            this.Line2.Left = 0F;
            this.Line2.LineWeight = 1F;
            this.Line2.Name = "Line2";
            this.Line2.Top = 0.4916667F;
            this.Line2.Width = 3.346528F;
            this.Line2.X1 = 0F;
            this.Line2.X2 = 3.346528F;
            this.Line2.Y1 = 0.4916667F;
            this.Line2.Y2 = 0.4916667F;
            // 
            // Line1
            // 
            this.Line1.Height = 0F;
            this.Line1.Left = 0F;
            this.Line1.LineWeight = 1F;
            this.Line1.Name = "Line1";
            this.Line1.Top = 0.1965278F;
            this.Line1.Width = 3.346528F;
            this.Line1.X1 = 0F;
            this.Line1.X2 = 3.346528F;
            this.Line1.Y1 = 0.1965278F;
            this.Line1.Y2 = 0.1965278F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // ActiveSubReportWindowMaterial
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 3.344F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
                        "mal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWhat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
