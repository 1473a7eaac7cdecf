namespace VelroRa.View.UserControls.Cables
{
    partial class EditCablesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblCableType = new System.Windows.Forms.Label();
            this.cboCableType = new System.Windows.Forms.ComboBox();
            this.lblDiameter = new System.Windows.Forms.Label();
            this.txtDiameter = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblModuleSize = new System.Windows.Forms.Label();
            this.cboModuleSize = new System.Windows.Forms.ComboBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Cable name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(115, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 21);
            this.txtName.TabIndex = 0;
            // 
            // lblCableType
            // 
            this.lblCableType.AutoSize = true;
            this.lblCableType.Location = new System.Drawing.Point(12, 42);
            this.lblCableType.Name = "lblCableType";
            this.lblCableType.Text = "Cable type:";
            // 
            // cboCableType
            // 
            this.cboCableType.Location = new System.Drawing.Point(115, 39);
            this.cboCableType.Name = "cboCableType";
            this.cboCableType.Size = new System.Drawing.Size(200, 21);
            this.cboCableType.TabIndex = 1;
            this.cboCableType.SelectedIndexChanged += new System.EventHandler(this.cboCableType_SelectedIndexChanged);
            // 
            // lblDiameter
            // 
            this.lblDiameter.AutoSize = true;
            this.lblDiameter.Location = new System.Drawing.Point(12, 69);
            this.lblDiameter.Name = "lblDiameter";
            this.lblDiameter.Text = "Diameter:";
            // 
            // txtDiameter
            // 
            this.txtDiameter.Location = new System.Drawing.Point(115, 66);
            this.txtDiameter.Name = "txtDiameter";
            this.txtDiameter.Size = new System.Drawing.Size(200, 21);
            this.txtDiameter.TabIndex = 2;
            this.txtDiameter.TextChanged += new System.EventHandler(this.txtDiameter_TextChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 96);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Type:";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Location = new System.Drawing.Point(115, 93);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(200, 21);
            this.cboType.TabIndex = 3;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // lblModuleSize
            // 
            this.lblModuleSize.AutoSize = true;
            this.lblModuleSize.Location = new System.Drawing.Point(12, 123);
            this.lblModuleSize.Name = "lblModuleSize";
            this.lblModuleSize.Text = "Module size:";
            // 
            // cboModuleSize
            // 
            this.cboModuleSize.DisplayMember = "DisplayName";
            this.cboModuleSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModuleSize.Location = new System.Drawing.Point(115, 120);
            this.cboModuleSize.Name = "cboModuleSize";
            this.cboModuleSize.Size = new System.Drawing.Size(200, 21);
            this.cboModuleSize.TabIndex = 4;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(12, 150);
            this.lblCount.Name = "lblCount";
            this.lblCount.Text = "Number of cables:";
            // 
            // numCount
            // 
            this.numCount.Location = new System.Drawing.Point(115, 147);
            this.numCount.Name = "numCount";
            this.numCount.Size = new System.Drawing.Size(200, 21);
            this.numCount.TabIndex = 5;
            this.numCount.Maximum = new decimal(new int[] {999, 0, 0, 0});
            this.numCount.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numCount.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 174);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(303, 18);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(159, 198);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(240, 198);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // EditCablesForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(327, 233);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblCableType);
            this.Controls.Add(this.cboCableType);
            this.Controls.Add(this.lblDiameter);
            this.Controls.Add(this.txtDiameter);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblModuleSize);
            this.Controls.Add(this.cboModuleSize);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.numCount);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditCablesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblCableType;
        private System.Windows.Forms.ComboBox cboCableType;
        private System.Windows.Forms.Label lblDiameter;
        private System.Windows.Forms.TextBox txtDiameter;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblModuleSize;
        private System.Windows.Forms.ComboBox cboModuleSize;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.NumericUpDown numCount;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
