namespace VelroRa.View
{
    partial class EndPackingForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblNumberOfEndPackings = new System.Windows.Forms.Label();
            this.numNumberOfEndPackings = new System.Windows.Forms.NumericUpDown();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfEndPackings)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNumberOfEndPackings
            // 
            this.lblNumberOfEndPackings.Location = new System.Drawing.Point(12, 18);
            this.lblNumberOfEndPackings.Name = "lblNumberOfEndPackings";
            this.lblNumberOfEndPackings.Size = new System.Drawing.Size(140, 17);
            this.lblNumberOfEndPackings.Text = "Number of end packings:";
            // 
            // numNumberOfEndPackings
            // 
            this.numNumberOfEndPackings.Location = new System.Drawing.Point(155, 16);
            this.numNumberOfEndPackings.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numNumberOfEndPackings.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numNumberOfEndPackings.Name = "numNumberOfEndPackings";
            this.numNumberOfEndPackings.Size = new System.Drawing.Size(55, 20);
            this.numNumberOfEndPackings.TabIndex = 0;
            this.numNumberOfEndPackings.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(230, 12);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(65, 25);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "&OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(230, 44);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(65, 25);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // EndPackingForm
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(310, 82);
            this.Controls.Add(this.lblNumberOfEndPackings);
            this.Controls.Add(this.numNumberOfEndPackings);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EndPackingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert End Packings";
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfEndPackings)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblNumberOfEndPackings;
        private System.Windows.Forms.NumericUpDown numNumberOfEndPackings;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
