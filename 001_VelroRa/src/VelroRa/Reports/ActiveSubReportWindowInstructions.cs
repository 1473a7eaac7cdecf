using System.Linq;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using static VelroRa.Core.Service.Report.PackingInstructionReportData;

namespace VelroRa.Reports
{
    public class ActiveSubReportWindowInstructions : SectionReport
    {
        private const string SmallText = "font-size: 7.5pt";
        private const string SmallRightText = "font-size: 7.5pt; text-align: right";

        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private Label lblStayPlates;
        private int rowCount;

        public ActiveSubReportWindowInstructions()
        {
            InitializeComponent();
        }

        public PackingInstructionReportWindowData ReportData
        {
            set
            {
                var rows = value.Instructions.OrderBy(i => i.Top).ThenBy(i => i.Left)
                    .Select(i => new { i.Description, i.Diameter, i.Block, Left = i.Left / 10, Top = i.Top / 10 }).ToList();
                rowCount = rows.Count;
                DataSource = rows;
                lblStayPlates.Text = value.StayPlatePositions.Count == 0 ? "No stay plates." : "Stay plates at (top): " + string.Join(", ", value.StayPlatePositions.Select(p => p.TopPosition / 10));
            }
        }

        public float ContentHeight
        {
            get { return groupHeader1.Height + rowCount * detail.Height + groupFooter1.Height; }
        }

        private static Label NewLabel(string text, string dataField, float left, float top, float width, string style)
        {
            return new Label { Text = text, DataField = dataField, Left = left, Top = top, Width = width, Height = 0.145F, Style = style };
        }

        private static Line NewLine(float y)
        {
            return new Line { X1 = 0F, X2 = 3.346528F, Y1 = y, Y2 = y, LineWeight = 1F };
        }

        private void InitializeComponent()
        {
            lblStayPlates = NewLabel("", null, 0F, 0.37F, 3.346528F, SmallText);
            groupHeader1 = new GroupHeader { Name = "groupHeader1", Height = 0.71F };
            groupHeader1.Controls.AddRange(new ARControl[] {
                new Label { Text = "Packing positions:", Left = 0F, Top = 0F, Width = 3.346528F, Height = 0.2F, Style = "font-size: 12pt; font-weight: bold; text-align: center" },
                NewLine(0.2F),
                NewLabel("In mm from the top left corner of the window.", null, 0F, 0.22F, 3.346528F, SmallText),
                lblStayPlates,
                NewLabel("Module", null, 0F, 0.53F, 1.3F, SmallText + "; font-weight: bold"),
                NewLabel("Ø", null, 1.35F, 0.53F, 0.4F, SmallRightText + "; font-weight: bold"),
                NewLabel("Block", null, 1.85F, 0.53F, 0.5F, SmallText + "; font-weight: bold"),
                NewLabel("Left", null, 2.35F, 0.53F, 0.5F, SmallRightText + "; font-weight: bold"),
                NewLabel("Bottom", null, 2.85F, 0.53F, 0.49F, SmallRightText + "; font-weight: bold"),
                NewLine(0.69F)});
            detail = new Detail { Name = "detail", Height = 0.145F };
            detail.Controls.AddRange(new ARControl[] {
                NewLabel("", "Description", 0F, 0F, 1.3F, SmallText),
                NewLabel("", "Diameter", 1.35F, 0F, 0.4F, SmallRightText),
                NewLabel("", "Block", 1.85F, 0F, 0.5F, SmallText),
                NewLabel("", "Left", 2.35F, 0F, 0.5F, SmallRightText),
                NewLabel("", "Top", 2.85F, 0F, 0.49F, SmallRightText)});
            groupFooter1 = new GroupFooter { Name = "groupFooter1", Height = 0.05F };
            groupFooter1.Controls.Add(NewLine(0.02F));
            MasterReport = false;
            PrintWidth = 3.344F;
            Sections.Add(groupHeader1);
            Sections.Add(detail);
            Sections.Add(groupFooter1);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
        }
    }
}
