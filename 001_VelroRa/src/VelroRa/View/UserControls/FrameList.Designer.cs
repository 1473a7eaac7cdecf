namespace VelroRa.View.UserControls
{
    public partial class FrameList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.ListView lvwFrames;
        public System.Windows.Forms.ColumnHeader _lvwFrames_ColumnHeader_1;
        public System.Windows.Forms.ColumnHeader _lvwFrames_ColumnHeader_2;
        public System.Windows.Forms.ColumnHeader _lvwFrames_ColumnHeader_3;
        public System.Windows.Forms.ColumnHeader _lvwFrames_ColumnHeader_4;
        private System.Windows.Forms.ContextMenuStrip menuStrip;
        public System.Windows.Forms.ToolStripMenuItem mnuProjectContextRename;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem mnuProjectContextDelete;
        public System.Windows.Forms.ToolStripMenuItem mnuProjectContextInsertFrame;
        public System.Windows.Forms.ToolStripMenuItem mnuProjectContextProperties;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvwFrames = new System.Windows.Forms.ListView();
            this._lvwFrames_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
            this._lvwFrames_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
            this._lvwFrames_ColumnHeader_3 = new System.Windows.Forms.ColumnHeader();
            this._lvwFrames_ColumnHeader_4 = new System.Windows.Forms.ColumnHeader();
            this.menuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuProjectContextRename = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProjectContextDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProjectContextInsertFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProjectContextProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwFrames
            // 
            this.lvwFrames.BackColor = System.Drawing.SystemColors.Window;
            this.lvwFrames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._lvwFrames_ColumnHeader_1,
            this._lvwFrames_ColumnHeader_2,
            this._lvwFrames_ColumnHeader_3,
            this._lvwFrames_ColumnHeader_4});
            this.lvwFrames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwFrames.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwFrames.LabelEdit = true;
            this.lvwFrames.Location = new System.Drawing.Point(0, 0);
            this.lvwFrames.Name = "lvwFrames";
            this.lvwFrames.Size = new System.Drawing.Size(927, 292);
            this.lvwFrames.TabIndex = 17;
            this.lvwFrames.UseCompatibleStateImageBehavior = false;
            this.lvwFrames.View = System.Windows.Forms.View.Details;
            this.lvwFrames.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwFrames_AfterLabelEdit);
            this.lvwFrames.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwFrames_ColumnClick);
            this.lvwFrames.DoubleClick += new System.EventHandler(this.lvwFrames_DoubleClick);
            this.lvwFrames.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwFrames_KeyDown);
            this.lvwFrames.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvwFrames_MouseUp);
            // 
            // _lvwFrames_ColumnHeader_1
            // 
            this._lvwFrames_ColumnHeader_1.Text = "Name";
            this._lvwFrames_ColumnHeader_1.Width = 334;
            // 
            // _lvwFrames_ColumnHeader_2
            // 
            this._lvwFrames_ColumnHeader_2.Text = "Window Size";
            this._lvwFrames_ColumnHeader_2.Width = 167;
            // 
            // _lvwFrames_ColumnHeader_3
            // 
            this._lvwFrames_ColumnHeader_3.Text = "Type";
            this._lvwFrames_ColumnHeader_3.Width = 167;
            // 
            // _lvwFrames_ColumnHeader_4
            // 
            this._lvwFrames_ColumnHeader_4.Text = "Material";
            this._lvwFrames_ColumnHeader_4.Width = 167;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProjectContextRename,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.mnuProjectContextDelete,
            this.mnuProjectContextInsertFrame,
            this.mnuProjectContextProperties});
            this.menuStrip.Name = "treeViewMenuStrip";
            this.menuStrip.Size = new System.Drawing.Size(153, 158);
            // 
            // mnuProjectContextRename
            // 
            this.mnuProjectContextRename.Name = "mnuProjectContextRename";
            this.mnuProjectContextRename.Size = new System.Drawing.Size(152, 22);
            this.mnuProjectContextRename.Text = "&Rename";
            this.mnuProjectContextRename.Click += new System.EventHandler(this.mnuProjectContextRename_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // mnuProjectContextDelete
            // 
            this.mnuProjectContextDelete.Name = "mnuProjectContextDelete";
            this.mnuProjectContextDelete.Size = new System.Drawing.Size(152, 22);
            this.mnuProjectContextDelete.Text = "&Delete";
            this.mnuProjectContextDelete.Click += new System.EventHandler(this.mnuProjectContextDelete_Click);
            // 
            // mnuProjectContextInsertFrame
            // 
            this.mnuProjectContextInsertFrame.Name = "mnuProjectContextInsertFrame";
            this.mnuProjectContextInsertFrame.Size = new System.Drawing.Size(152, 22);
            this.mnuProjectContextInsertFrame.Text = "&Insert Frame";
            this.mnuProjectContextInsertFrame.Click += new System.EventHandler(this.mnuProjectContextInsertFrame_Click);
            // 
            // mnuProjectContextProperties
            // 
            this.mnuProjectContextProperties.Name = "mnuProjectContextProperties";
            this.mnuProjectContextProperties.Size = new System.Drawing.Size(152, 22);
            this.mnuProjectContextProperties.Text = "&Properties";
            this.mnuProjectContextProperties.Click += new System.EventHandler(this.mnuProjectContextProperties_Click);
            // 
            // FrameList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvwFrames);
            this.Name = "FrameList";
            this.Size = new System.Drawing.Size(927, 292);
            this.menuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
