using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using VelroRa.Core.Service.Report;

namespace VelroRa.Reports
{
    public class ActiveSubReportOverviewMaterial : SectionReport
    {
        private PageHeader pageHeader;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private PageFooter pageFooter;
        private Label lblWhat;
        private Label Label6;
        private Label Label8;
        private Label Label9;
        private Line Line1;
        private Line Line2;
        private Label lblItem;
        private Label lblArticleNum;
        private Label lblPcs;

        public ActiveSubReportOverviewMaterial()
        {
            InitializeComponent();
        }

        public OverviewReportData.OverviewReportFrameData ReportData
        {
            set
            {
                DataSource = value.Material;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private void InitializeComponent()
        {
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.groupHeader1 = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.lblWhat = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.Line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.lblItem = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblArticleNum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPcs = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblWhat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblWhat,
            this.Label6,
            this.Label8,
            this.Label9,
            this.Line1,
            this.Line2});
            this.groupHeader1.Height = 0.4916667F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // lblWhat
            // 
            this.lblWhat.Height = 0.1965278F;
            this.lblWhat.HyperLink = null;
            this.lblWhat.Left = 0F;
            this.lblWhat.Name = "lblWhat";
            this.lblWhat.Style = "font-size: 12pt; font-weight: bold";
            this.lblWhat.Text = "Material for this frame:";
            this.lblWhat.Top = 0F;
            this.lblWhat.Width = 3.346528F;
            // 
            // Label6
            // 
            this.Label6.Height = 0.1965278F;
            this.Label6.HyperLink = null;
            this.Label6.Left = 0F;
            this.Label6.Name = "Label6";
            this.Label6.Style = "font-weight: bold";
            this.Label6.Text = "Item";
            this.Label6.Top = 0.27F;
            this.Label6.Width = 4.5F;
            // 
            // Label8
            // 
            this.Label8.Height = 0.1965278F;
            this.Label8.HyperLink = null;
            this.Label8.Left = 4.6F;
            this.Label8.Name = "Label8";
            this.Label8.Style = "font-weight: bold";
            this.Label8.Text = "Article Num";
            this.Label8.Top = 0.27F;
            this.Label8.Width = 1.6F;
            // 
            // Label9
            // 
            this.Label9.Height = 0.1965278F;
            this.Label9.HyperLink = null;
            this.Label9.Left = 6.4F;
            this.Label9.Name = "Label9";
            this.Label9.Style = "font-weight: bold; text-align: right";
            this.Label9.Text = "Pcs";
            this.Label9.Top = 0.27F;
            this.Label9.Width = 0.8F;
            // 
            // Line1
            // 
            this.Line1.Height = 0F;
            this.Line1.Left = 0F;
            this.Line1.LineWeight = 1F;
            this.Line1.Name = "Line1";
            this.Line1.Top = 0.2F;
            this.Line1.Width = 7.2F;
            this.Line1.X1 = 0F;
            this.Line1.X2 = 7.2F;
            this.Line1.Y1 = 0.2F;
            this.Line1.Y2 = 0.2F;
            // 
            // Line2
            // 
            this.Line2.Height = 0F;
            this.Line2.Left = 0F;
            this.Line2.LineWeight = 1F;
            this.Line2.Name = "Line2";
            this.Line2.Top = 0.47F;
            this.Line2.Width = 7.2F;
            this.Line2.X1 = 0F;
            this.Line2.X2 = 7.2F;
            this.Line2.Y1 = 0.47F;
            this.Line2.Y2 = 0.47F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblItem,
            this.lblArticleNum,
            this.lblPcs});
            this.detail.Height = 0.2083334F;
            this.detail.Name = "detail";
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
            this.lblItem.Width = 4.5F;
            // 
            // lblArticleNum
            // 
            this.lblArticleNum.DataField = "ReportArticleNo";
            this.lblArticleNum.Height = 0.1965278F;
            this.lblArticleNum.HyperLink = null;
            this.lblArticleNum.Left = 4.6F;
            this.lblArticleNum.Name = "lblArticleNum";
            this.lblArticleNum.Style = "";
            this.lblArticleNum.Text = "1";
            this.lblArticleNum.Top = 0F;
            this.lblArticleNum.Width = 1.6F;
            // 
            // lblPcs
            // 
            this.lblPcs.DataField = "ReportPieces";
            this.lblPcs.Height = 0.1965278F;
            this.lblPcs.HyperLink = null;
            this.lblPcs.Left = 6.4F;
            this.lblPcs.Name = "lblPcs";
            this.lblPcs.Style = "text-align: right";
            this.lblPcs.Text = "1";
            this.lblPcs.Top = 0F;
            this.lblPcs.Width = 0.8F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // ActiveSubReportOverviewMaterial
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.2F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
                        "mal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblWhat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
