namespace VelroRa.View
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.SplitContainer splitRight;
        private System.Windows.Forms.Panel pnlActivity;
        private System.Windows.Forms.Panel pnlContent;
        private VelroRa.View.UserControls.NavigationTree navigationTree;
        private VelroRa.View.UserControls.NavigationTree cableTree;
        private VelroRa.View.UserControls.ActivityList activityList;
        private VelroRa.View.UserControls.WindowNavigation windowNavigation;
        private VelroRa.View.UserControls.VisualEdit visualEdit;
        private VelroRa.View.UserControls.FrameList frameList;
        private VelroRa.View.UserControls.CableList cableList;
        private VelroRa.View.UserControls.StatusBar statusBar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.splitRight = new System.Windows.Forms.SplitContainer();
            this.pnlActivity = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.navigationTree = new VelroRa.View.UserControls.NavigationTree();
            this.cableTree = new VelroRa.View.UserControls.NavigationTree();
            this.activityList = new VelroRa.View.UserControls.ActivityList();
            this.windowNavigation = new VelroRa.View.UserControls.WindowNavigation();
            this.visualEdit = new VelroRa.View.UserControls.VisualEdit();
            this.frameList = new VelroRa.View.UserControls.FrameList();
            this.cableList = new VelroRa.View.UserControls.CableList();
            this.statusBar = new VelroRa.View.UserControls.StatusBar();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.splitRight.Panel1.SuspendLayout();
            this.splitRight.Panel2.SuspendLayout();
            this.splitRight.SuspendLayout();
            this.pnlActivity.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(784, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(784, 25);
            this.toolStrip.TabIndex = 1;
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitMain.Location = new System.Drawing.Point(0, 49);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.splitMain.Panel1.Controls.Add(this.navigationTree);
            this.splitMain.Panel1.Controls.Add(this.cableTree);
            this.splitMain.Panel1.Controls.Add(this.pnlActivity);
            this.splitMain.Panel2.Controls.Add(this.splitRight);
            this.splitMain.Size = new System.Drawing.Size(784, 489);
            this.splitMain.SplitterDistance = 150;
            this.splitMain.TabIndex = 2;
            this.splitMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.Splitter_SplitterMoved);
            // 
            // navigationTree
            // 
            this.navigationTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationTree.Name = "navigationTree";
            this.navigationTree.TabIndex = 0;
            // 
            // cableTree
            // 
            this.cableTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cableTree.Name = "cableTree";
            this.cableTree.TabIndex = 1;
            this.cableTree.Visible = false;
            // 
            // pnlActivity
            // 
            this.pnlActivity.Controls.Add(this.activityList);
            this.pnlActivity.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlActivity.Name = "pnlActivity";
            this.pnlActivity.Size = new System.Drawing.Size(150, 100);
            this.pnlActivity.TabIndex = 2;
            // 
            // activityList
            // 
            this.activityList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activityList.Name = "activityList";
            this.activityList.TabIndex = 0;
            // 
            // splitRight
            // 
            this.splitRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitRight.Name = "splitRight";
            this.splitRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitRight.Panel1.Controls.Add(this.windowNavigation);
            this.splitRight.Panel2.Controls.Add(this.pnlContent);
            this.splitRight.Size = new System.Drawing.Size(630, 489);
            this.splitRight.SplitterDistance = 50;
            this.splitRight.TabIndex = 0;
            this.splitRight.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.Splitter_SplitterMoved);
            // 
            // windowNavigation
            // 
            this.windowNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowNavigation.Name = "windowNavigation";
            this.windowNavigation.TabIndex = 0;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.visualEdit);
            this.pnlContent.Controls.Add(this.frameList);
            this.pnlContent.Controls.Add(this.cableList);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.TabIndex = 0;
            // 
            // visualEdit
            // 
            this.visualEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visualEdit.Name = "visualEdit";
            this.visualEdit.TabIndex = 0;
            this.visualEdit.Visible = false;
            // 
            // frameList
            // 
            this.frameList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameList.Name = "frameList";
            this.frameList.TabIndex = 1;
            this.frameList.Visible = false;
            // 
            // cableList
            // 
            this.cableList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cableList.Name = "cableList";
            this.cableList.TabIndex = 2;
            this.cableList.Visible = false;
            // 
            // statusBar
            // 
            this.statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(784, 23);
            this.statusBar.TabIndex = 3;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "VelroRa";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.splitRight.Panel1.ResumeLayout(false);
            this.splitRight.Panel2.ResumeLayout(false);
            this.splitRight.ResumeLayout(false);
            this.pnlActivity.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
