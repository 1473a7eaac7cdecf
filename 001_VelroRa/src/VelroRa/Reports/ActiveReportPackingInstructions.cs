using System;
using VelroRa.Core.Service.Report;

namespace VelroRa.Reports
{
    public class ActiveReportPackingInstructions : GrapeCity.ActiveReports.SectionReport
    {
        private int detailCounter = 0;
        private PackingInstructionReportData reportData;

        private ActiveSubReportWindowMaterial subReport;
        private ActiveSubReportWindowInstructions instructions;

        public ActiveReportPackingInstructions()
        {
            InitializeComponent();

            subReport = new ActiveSubReportWindowMaterial();
            this.srptMaterial.Report = subReport;
            instructions = new ActiveSubReportWindowInstructions();
            this.srptInstructions.Report = instructions;
        }

        public PackingInstructionReportData ReportData
        {
            set
            {
                this.reportData = value;
                this.DataSource = value.Windows;
            }
        }

        private void pageHeader_Format(object sender, EventArgs e)
        {
            this.lblProject.Text = reportData.ProjectName;
            this.lblDate.Text = reportData.CurrentDate;
        }

        private void detail_Format(object sender, EventArgs e)
        {
            var window = reportData.Windows[detailCounter];
            this.subReport.ReportData = window;
            this.instructions.ReportData = window;
            this.srptMaterial.Height = 0.4916667F + window.Material.Count * 0.2083334F;
            this.srptInstructions.Top = this.srptMaterial.Top + this.srptMaterial.Height + 0.1F;
            this.srptInstructions.Height = this.instructions.ContentHeight;
            this.linSeparator.Top = Math.Max(this.picture1.Top + this.picture1.Height, this.srptInstructions.Top + this.srptInstructions.Height) + 0.1F;
            detailCounter++;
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
        private GrapeCity.ActiveReports.SectionReportModel.Label Label3 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblDate = null;
        private GrapeCity.ActiveReports.SectionReportModel.Line Line3 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label2 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblFrame = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label4 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblWindow = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label5 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblType = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label6 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblComment = null;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picture1 = null;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptMaterial = null;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport srptInstructions = null;
        private GrapeCity.ActiveReports.SectionReportModel.Line linSeparator = null;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label label7 = null;
        private GrapeCity.ActiveReports.SectionReportModel.Label ProgramVersion = null;
        private void InitializeComponent()
        {
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.lblTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblProject = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.Label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblFrame = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblWindow = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblType = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblComment = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.picture1 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.srptMaterial = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.srptInstructions = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.linSeparator = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.ProgramVersion = new GrapeCity.ActiveReports.SectionReportModel.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblTitle,
            this.Label1,
            this.lblProject,
            this.Label3,
            this.lblDate,
            this.Line3});
            this.pageHeader.Height = 0.75F;
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
            // 
            // lblTitle
            // 
            this.lblTitle.Height = 0.3F;
            this.lblTitle.Left = 0.5F;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Style = "font-size: 16pt; font-weight: bold";
            this.lblTitle.Text = "Packing instructions";
            this.lblTitle.Top = 0.05F;
            this.lblTitle.Width = 4F;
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
            this.Line3.Top = 0.7F;
            this.Line3.Width = 7.3F;
            this.Line3.X1 = 0.5F;
            this.Line3.X2 = 7.8F;
            this.Line3.Y1 = 0.7F;
            this.Line3.Y2 = 0.7F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.Label2,
            this.lblFrame,
            this.Label4,
            this.lblWindow,
            this.Label5,
            this.lblType,
            this.Label6,
            this.lblComment,
            this.picture1,
            this.srptMaterial,
            this.srptInstructions,
            this.linSeparator});
            this.detail.Height = 4.6F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // Label2
            // 
            this.Label2.Height = 0.196528F;
            this.Label2.Left = 0.5F;
            this.Label2.Name = "Label2";
            this.Label2.Text = "Frame:";
            this.Label2.Top = 0.05F;
            this.Label2.Width = 0.8F;
            // 
            // lblFrame
            // 
            this.lblFrame.DataField = "FrameName";
            this.lblFrame.Height = 0.196528F;
            this.lblFrame.Left = 1.3F;
            this.lblFrame.Name = "lblFrame";
            this.lblFrame.Style = "font-weight: bold";
            this.lblFrame.Text = "Empty";
            this.lblFrame.Top = 0.05F;
            this.lblFrame.Width = 2.6F;
            // 
            // Label4
            // 
            this.Label4.Height = 0.196528F;
            this.Label4.Left = 4F;
            this.Label4.Name = "Label4";
            this.Label4.Text = "Window:";
            this.Label4.Top = 0.05F;
            this.Label4.Width = 0.8F;
            // 
            // lblWindow
            // 
            this.lblWindow.DataField = "WindowName";
            this.lblWindow.Height = 0.196528F;
            this.lblWindow.Left = 4.8F;
            this.lblWindow.Name = "lblWindow";
            this.lblWindow.Style = "font-weight: bold";
            this.lblWindow.Text = "Empty";
            this.lblWindow.Top = 0.05F;
            this.lblWindow.Width = 1.5F;
            // 
            // Label5
            // 
            this.Label5.Height = 0.196528F;
            this.Label5.Left = 0.5F;
            this.Label5.Name = "Label5";
            this.Label5.Text = "Type:";
            this.Label5.Top = 0.25F;
            this.Label5.Width = 0.8F;
            // 
            // lblType
            // 
            this.lblType.DataField = "ReportFrameTypeName";
            this.lblType.Height = 0.196528F;
            this.lblType.Left = 1.3F;
            this.lblType.Name = "lblType";
            this.lblType.Text = "Empty";
            this.lblType.Top = 0.25F;
            this.lblType.Width = 6.5F;
            // 
            // Label6
            // 
            this.Label6.Height = 0.196528F;
            this.Label6.Left = 0.5F;
            this.Label6.Name = "Label6";
            this.Label6.Text = "Comment:";
            this.Label6.Top = 0.45F;
            this.Label6.Width = 0.8F;
            // 
            // lblComment
            // 
            this.lblComment.DataField = "FrameComment";
            this.lblComment.Height = 0.196528F;
            this.lblComment.Left = 1.3F;
            this.lblComment.Name = "lblComment";
            this.lblComment.Text = "";
            this.lblComment.Top = 0.45F;
            this.lblComment.Width = 6.5F;
            // 
            // picture1
            // 
            this.picture1.DataField = "Image";
            this.picture1.Height = 3.6F;
            this.picture1.Left = 0.5F;
            this.picture1.Name = "picture1";
            this.picture1.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopLeft;
            this.picture1.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.picture1.Top = 0.75F;
            this.picture1.Width = 3.8F;
            // 
            // srptMaterial
            // 
            this.srptMaterial.CloseBorder = false;
            this.srptMaterial.Height = 0.2F;
            this.srptMaterial.Left = 4.45F;
            this.srptMaterial.Name = "srptMaterial";
            this.srptMaterial.Top = 0.75F;
            this.srptMaterial.Width = 3.35F;
            // 
            // srptInstructions
            // 
            this.srptInstructions.Height = 0.2F;
            this.srptInstructions.Left = 4.45F;
            this.srptInstructions.Name = "srptInstructions";
            this.srptInstructions.Top = 1.05F;
            this.srptInstructions.Width = 3.35F;
            // 
            // linSeparator
            // 
            this.linSeparator.Height = 0F;
            this.linSeparator.Left = 0.5F;
            this.linSeparator.LineWeight = 1F;
            this.linSeparator.Name = "linSeparator";
            this.linSeparator.Top = 4.5F;
            this.linSeparator.Width = 7.3F;
            this.linSeparator.X1 = 0.5F;
            this.linSeparator.X2 = 7.8F;
            this.linSeparator.Y1 = 4.5F;
            this.linSeparator.Y2 = 4.5F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label7,
            this.ProgramVersion});
            this.pageFooter.Height = 0.197917F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            // 
            // label7
            // 
            this.label7.Height = 0.197222F;
            this.label7.Left = 6.625F;
            this.label7.Name = "label7";
            this.label7.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.label7.Text = "VelroRa Version:";
            this.label7.Top = 0F;
            this.label7.Width = 0.926F;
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
            // ActiveReportPackingInstructions
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.95526F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
                        "mal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

    }
}
