namespace VelroRa.View.UserControls
{
    partial class ActivityList
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lstActivities = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 18);
            this.lblTitle.Text = "Frames to recalculate";
            // 
            // lstActivities
            // 
            this.lstActivities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstActivities.IntegralHeight = false;
            this.lstActivities.Name = "lstActivities";
            this.lstActivities.TabIndex = 0;
            this.lstActivities.DoubleClick += new System.EventHandler(this.lstActivities_DoubleClick);
            // 
            // ActivityList
            // 
            this.Controls.Add(this.lstActivities);
            this.Controls.Add(this.lblTitle);
            this.Name = "ActivityList";
            this.Size = new System.Drawing.Size(200, 120);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ListBox lstActivities;
    }
}
