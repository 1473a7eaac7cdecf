namespace VelroRa.View
{
    partial class PrintForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.fraReports = new System.Windows.Forms.GroupBox();
            this.chkOrder = new System.Windows.Forms.CheckBox();
            this.chkOverview = new System.Windows.Forms.CheckBox();
            this.chkPackingInstructions = new System.Windows.Forms.CheckBox();
            this.fraRange = new System.Windows.Forms.GroupBox();
            this.optProject = new System.Windows.Forms.RadioButton();
            this.optFrame = new System.Windows.Forms.RadioButton();
            this.optWindow = new System.Windows.Forms.RadioButton();
            this.chkBlackAndWhite = new System.Windows.Forms.CheckBox();
            this.cmdPrint = new System.Windows.Forms.Button();
            this.cmdPreview = new System.Windows.Forms.Button();
            this.cmdPdf = new System.Windows.Forms.Button();
            this.cmdRtf = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.fraReports.SuspendLayout();
            this.fraRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraReports
            // 
            this.fraReports.Controls.Add(this.chkOrder);
            this.fraReports.Controls.Add(this.chkOverview);
            this.fraReports.Controls.Add(this.chkPackingInstructions);
            this.fraReports.Location = new System.Drawing.Point(12, 8);
            this.fraReports.Name = "fraReports";
            this.fraReports.Size = new System.Drawing.Size(200, 95);
            this.fraReports.Text = "Reports";
            // 
            // chkOrder
            // 
            this.chkOrder.Checked = true;
            this.chkOrder.Location = new System.Drawing.Point(12, 20);
            this.chkOrder.Name = "chkOrder";
            this.chkOrder.Size = new System.Drawing.Size(180, 20);
            this.chkOrder.TabIndex = 0;
            this.chkOrder.Text = "Order";
            // 
            // chkOverview
            // 
            this.chkOverview.Checked = true;
            this.chkOverview.Location = new System.Drawing.Point(12, 43);
            this.chkOverview.Name = "chkOverview";
            this.chkOverview.Size = new System.Drawing.Size(180, 20);
            this.chkOverview.TabIndex = 1;
            this.chkOverview.Text = "Overview";
            // 
            // chkPackingInstructions
            // 
            this.chkPackingInstructions.Checked = true;
            this.chkPackingInstructions.Location = new System.Drawing.Point(12, 66);
            this.chkPackingInstructions.Name = "chkPackingInstructions";
            this.chkPackingInstructions.Size = new System.Drawing.Size(180, 20);
            this.chkPackingInstructions.TabIndex = 2;
            this.chkPackingInstructions.Text = "Packing instructions";
            // 
            // fraRange
            // 
            this.fraRange.Controls.Add(this.optProject);
            this.fraRange.Controls.Add(this.optFrame);
            this.fraRange.Controls.Add(this.optWindow);
            this.fraRange.Location = new System.Drawing.Point(12, 110);
            this.fraRange.Name = "fraRange";
            this.fraRange.Size = new System.Drawing.Size(200, 95);
            this.fraRange.Text = "Range";
            // 
            // optProject
            // 
            this.optProject.Location = new System.Drawing.Point(12, 20);
            this.optProject.Name = "optProject";
            this.optProject.Size = new System.Drawing.Size(180, 20);
            this.optProject.TabIndex = 3;
            this.optProject.Text = "Current project";
            this.optProject.CheckedChanged += new System.EventHandler(this.Range_CheckedChanged);
            // 
            // optFrame
            // 
            this.optFrame.Location = new System.Drawing.Point(12, 43);
            this.optFrame.Name = "optFrame";
            this.optFrame.Size = new System.Drawing.Size(180, 20);
            this.optFrame.TabIndex = 4;
            this.optFrame.Text = "Current frame";
            this.optFrame.CheckedChanged += new System.EventHandler(this.Range_CheckedChanged);
            // 
            // optWindow
            // 
            this.optWindow.Location = new System.Drawing.Point(12, 66);
            this.optWindow.Name = "optWindow";
            this.optWindow.Size = new System.Drawing.Size(180, 20);
            this.optWindow.TabIndex = 5;
            this.optWindow.Text = "Current window";
            this.optWindow.CheckedChanged += new System.EventHandler(this.Range_CheckedChanged);
            // 
            // chkBlackAndWhite
            // 
            this.chkBlackAndWhite.Location = new System.Drawing.Point(24, 212);
            this.chkBlackAndWhite.Name = "chkBlackAndWhite";
            this.chkBlackAndWhite.Size = new System.Drawing.Size(188, 20);
            this.chkBlackAndWhite.TabIndex = 6;
            this.chkBlackAndWhite.Text = "Black and white pictures";
            // 
            // cmdPrint
            // 
            this.cmdPrint.Location = new System.Drawing.Point(225, 14);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(105, 25);
            this.cmdPrint.TabIndex = 7;
            this.cmdPrint.Text = "&Print...";
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // cmdPreview
            // 
            this.cmdPreview.Location = new System.Drawing.Point(225, 45);
            this.cmdPreview.Name = "cmdPreview";
            this.cmdPreview.Size = new System.Drawing.Size(105, 25);
            this.cmdPreview.TabIndex = 8;
            this.cmdPreview.Text = "Pre&view";
            this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
            // 
            // cmdPdf
            // 
            this.cmdPdf.Location = new System.Drawing.Point(225, 76);
            this.cmdPdf.Name = "cmdPdf";
            this.cmdPdf.Size = new System.Drawing.Size(105, 25);
            this.cmdPdf.TabIndex = 9;
            this.cmdPdf.Text = "Save as P&DF...";
            this.cmdPdf.Click += new System.EventHandler(this.cmdPdf_Click);
            // 
            // cmdRtf
            // 
            this.cmdRtf.Location = new System.Drawing.Point(225, 107);
            this.cmdRtf.Name = "cmdRtf";
            this.cmdRtf.Size = new System.Drawing.Size(105, 25);
            this.cmdRtf.TabIndex = 10;
            this.cmdRtf.Text = "Save as &RTF...";
            this.cmdRtf.Click += new System.EventHandler(this.cmdRtf_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(225, 207);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(105, 25);
            this.cmdClose.TabIndex = 11;
            this.cmdClose.Text = "&Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // PrintForm
            // 
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(345, 245);
            this.Controls.Add(this.fraReports);
            this.Controls.Add(this.fraRange);
            this.Controls.Add(this.chkBlackAndWhite);
            this.Controls.Add(this.cmdPrint);
            this.Controls.Add(this.cmdPreview);
            this.Controls.Add(this.cmdPdf);
            this.Controls.Add(this.cmdRtf);
            this.Controls.Add(this.cmdClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PrintForm_FormClosed);
            this.fraReports.ResumeLayout(false);
            this.fraRange.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox fraReports;
        private System.Windows.Forms.CheckBox chkOrder;
        private System.Windows.Forms.CheckBox chkOverview;
        private System.Windows.Forms.CheckBox chkPackingInstructions;
        private System.Windows.Forms.GroupBox fraRange;
        private System.Windows.Forms.RadioButton optProject;
        private System.Windows.Forms.RadioButton optFrame;
        private System.Windows.Forms.RadioButton optWindow;
        private System.Windows.Forms.CheckBox chkBlackAndWhite;
        private System.Windows.Forms.Button cmdPrint;
        private System.Windows.Forms.Button cmdPreview;
        private System.Windows.Forms.Button cmdPdf;
        private System.Windows.Forms.Button cmdRtf;
        private System.Windows.Forms.Button cmdClose;
    }
}
