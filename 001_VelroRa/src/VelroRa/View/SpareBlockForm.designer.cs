using Telerik.WinControls.UI;
using VelroRa.UI.Controls;
namespace VelroRa.View
{
    partial class SpareBlockForm : BaseView
	{
		public System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.RadioButton optUBlock;
		public System.Windows.Forms.RadioButton optSpareBlock;
		public System.Windows.Forms.GroupBox fraType;
		public System.Windows.Forms.Button cmdCancel;
		public System.Windows.Forms.Button cmdOK;
		public ExtendedNumberTextBox txtNumberOfBlocks;
		public System.Windows.Forms.RadioButton optModuleSize120X10;
		public System.Windows.Forms.RadioButton optModuleSize120X5;
		public System.Windows.Forms.RadioButton optModuleSize5;
		public System.Windows.Forms.RadioButton optModuleSize10;
		public System.Windows.Forms.RadioButton optModuleSize15;
		public System.Windows.Forms.RadioButton optModuleSize20;
		public System.Windows.Forms.RadioButton optModuleSize30;
		public System.Windows.Forms.RadioButton optModuleSize40;
		public System.Windows.Forms.RadioButton optModuleSize60;
		public System.Windows.Forms.GroupBox fraModuleSize;
		public System.Windows.Forms.RadioButton optModuleSizeU120;
		public System.Windows.Forms.RadioButton optModuleSizeU90;
		public System.Windows.Forms.RadioButton optModuleSizeU60;
		public System.Windows.Forms.RadioButton optModuleSizeU40;
		public System.Windows.Forms.RadioButton optModuleSizeU30;
		public System.Windows.Forms.GroupBox fraUBlock;
		public System.Windows.Forms.Label lblNumberOfBlocks;
        public System.Windows.Forms.RadioButton optModuleSize90x30;
        private System.ComponentModel.IContainer components;
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.fraType = new System.Windows.Forms.GroupBox();
            this.optUBlock = new System.Windows.Forms.RadioButton();
            this.optSpareBlock = new System.Windows.Forms.RadioButton();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.txtNumberOfBlocks = new VelroRa.UI.Controls.ExtendedNumberTextBox();
            this.fraModuleSize = new System.Windows.Forms.GroupBox();
            this.optModuleSize90x30 = new System.Windows.Forms.RadioButton();
            this.optModuleSize120X10 = new System.Windows.Forms.RadioButton();
            this.optModuleSize120X5 = new System.Windows.Forms.RadioButton();
            this.optModuleSize5 = new System.Windows.Forms.RadioButton();
            this.optModuleSize10 = new System.Windows.Forms.RadioButton();
            this.optModuleSize15 = new System.Windows.Forms.RadioButton();
            this.optModuleSize20 = new System.Windows.Forms.RadioButton();
            this.optModuleSize30 = new System.Windows.Forms.RadioButton();
            this.optModuleSize40 = new System.Windows.Forms.RadioButton();
            this.optModuleSize60 = new System.Windows.Forms.RadioButton();
            this.fraUBlock = new System.Windows.Forms.GroupBox();
            this.optModuleSizeU120 = new System.Windows.Forms.RadioButton();
            this.optModuleSizeU90 = new System.Windows.Forms.RadioButton();
            this.optModuleSizeU60 = new System.Windows.Forms.RadioButton();
            this.optModuleSizeU40 = new System.Windows.Forms.RadioButton();
            this.optModuleSizeU30 = new System.Windows.Forms.RadioButton();
            this.lblNumberOfBlocks = new System.Windows.Forms.Label();
            this.fraType.SuspendLayout();
            this.fraModuleSize.SuspendLayout();
            this.fraUBlock.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraType
            // 
            this.fraType.BackColor = System.Drawing.SystemColors.Control;
            this.fraType.Controls.Add(this.optUBlock);
            this.fraType.Controls.Add(this.optSpareBlock);
            this.fraType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraType.Location = new System.Drawing.Point(8, 80);
            this.fraType.Name = "fraType";
            this.fraType.Padding = new System.Windows.Forms.Padding(0);
            this.fraType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraType.Size = new System.Drawing.Size(145, 77);
            this.fraType.TabIndex = 15;
            this.fraType.TabStop = false;
            this.fraType.Text = "Type";
            // 
            // optUBlock
            // 
            this.optUBlock.BackColor = System.Drawing.SystemColors.Control;
            this.optUBlock.Cursor = System.Windows.Forms.Cursors.Default;
            this.optUBlock.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optUBlock.Location = new System.Drawing.Point(16, 47);
            this.optUBlock.Name = "optUBlock";
            this.optUBlock.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optUBlock.Size = new System.Drawing.Size(113, 17);
            this.optUBlock.TabIndex = 2;
            this.optUBlock.TabStop = true;
            this.optUBlock.Text = "U-Block";
            this.optUBlock.UseVisualStyleBackColor = false;
            this.optUBlock.CheckedChanged += new System.EventHandler(this.Type_Changed);
            // 
            // optSpareBlock
            // 
            this.optSpareBlock.BackColor = System.Drawing.SystemColors.Control;
            this.optSpareBlock.Checked = true;
            this.optSpareBlock.Cursor = System.Windows.Forms.Cursors.Default;
            this.optSpareBlock.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optSpareBlock.Location = new System.Drawing.Point(16, 24);
            this.optSpareBlock.Name = "optSpareBlock";
            this.optSpareBlock.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optSpareBlock.Size = new System.Drawing.Size(121, 17);
            this.optSpareBlock.TabIndex = 1;
            this.optSpareBlock.TabStop = true;
            this.optSpareBlock.Text = "Spare Block (solid)";
            this.optSpareBlock.UseVisualStyleBackColor = false;
            this.optSpareBlock.CheckedChanged += new System.EventHandler(this.Type_Changed);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Location = new System.Drawing.Point(224, 192);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(89, 25);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(128, 192);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(89, 25);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // txtNumberOfBlocks
            // 
            this.txtNumberOfBlocks.AcceptsReturn = true;
            this.txtNumberOfBlocks.BackColor = System.Drawing.SystemColors.Control;
            this.txtNumberOfBlocks.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNumberOfBlocks.Enabled = false;
            this.txtNumberOfBlocks.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txtNumberOfBlocks.Location = new System.Drawing.Point(120, 16);
            this.txtNumberOfBlocks.MaxLength = 2;
            this.txtNumberOfBlocks.Name = "txtNumberOfBlocks";
            this.txtNumberOfBlocks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNumberOfBlocks.Size = new System.Drawing.Size(33, 20);
            this.txtNumberOfBlocks.TabIndex = 0;
            this.txtNumberOfBlocks.Text = "1";
            // 
            // fraModuleSize
            // 
            this.fraModuleSize.BackColor = System.Drawing.SystemColors.Control;
            this.fraModuleSize.Controls.Add(this.optModuleSize90x30);
            this.fraModuleSize.Controls.Add(this.optModuleSize120X10);
            this.fraModuleSize.Controls.Add(this.optModuleSize120X5);
            this.fraModuleSize.Controls.Add(this.optModuleSize5);
            this.fraModuleSize.Controls.Add(this.optModuleSize10);
            this.fraModuleSize.Controls.Add(this.optModuleSize15);
            this.fraModuleSize.Controls.Add(this.optModuleSize20);
            this.fraModuleSize.Controls.Add(this.optModuleSize30);
            this.fraModuleSize.Controls.Add(this.optModuleSize40);
            this.fraModuleSize.Controls.Add(this.optModuleSize60);
            this.fraModuleSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraModuleSize.Location = new System.Drawing.Point(160, 8);
            this.fraModuleSize.Name = "fraModuleSize";
            this.fraModuleSize.Padding = new System.Windows.Forms.Padding(0);
            this.fraModuleSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraModuleSize.Size = new System.Drawing.Size(153, 177);
            this.fraModuleSize.TabIndex = 6;
            this.fraModuleSize.TabStop = false;
            this.fraModuleSize.Text = "Module Size";
            // 
            // optModuleSize90x30
            // 
            this.optModuleSize90x30.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSize90x30.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSize90x30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSize90x30.Location = new System.Drawing.Point(64, 47);
            this.optModuleSize90x30.Name = "optModuleSize90x30";
            this.optModuleSize90x30.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSize90x30.Size = new System.Drawing.Size(73, 17);
            this.optModuleSize90x30.TabIndex = 20;
            this.optModuleSize90x30.TabStop = true;
            this.optModuleSize90x30.Text = "90 x 30";
            this.optModuleSize90x30.UseVisualStyleBackColor = false;
            // 
            // optModuleSize120X10
            // 
            this.optModuleSize120X10.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSize120X10.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSize120X10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSize120X10.Location = new System.Drawing.Point(64, 95);
            this.optModuleSize120X10.Name = "optModuleSize120X10";
            this.optModuleSize120X10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSize120X10.Size = new System.Drawing.Size(73, 17);
            this.optModuleSize120X10.TabIndex = 19;
            this.optModuleSize120X10.TabStop = true;
            this.optModuleSize120X10.Text = "12 X 10/0";
            this.optModuleSize120X10.UseVisualStyleBackColor = false;
            // 
            // optModuleSize120X5
            // 
            this.optModuleSize120X5.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSize120X5.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSize120X5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSize120X5.Location = new System.Drawing.Point(64, 71);
            this.optModuleSize120X5.Name = "optModuleSize120X5";
            this.optModuleSize120X5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSize120X5.Size = new System.Drawing.Size(81, 17);
            this.optModuleSize120X5.TabIndex = 18;
            this.optModuleSize120X5.TabStop = true;
            this.optModuleSize120X5.Text = "24 X 5/0";
            this.optModuleSize120X5.UseVisualStyleBackColor = false;
            // 
            // optModuleSize5
            // 
            this.optModuleSize5.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSize5.Checked = true;
            this.optModuleSize5.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSize5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSize5.Location = new System.Drawing.Point(16, 24);
            this.optModuleSize5.Name = "optModuleSize5";
            this.optModuleSize5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSize5.Size = new System.Drawing.Size(33, 17);
            this.optModuleSize5.TabIndex = 17;
            this.optModuleSize5.TabStop = true;
            this.optModuleSize5.Text = "5";
            this.optModuleSize5.UseVisualStyleBackColor = false;
            // 
            // optModuleSize10
            // 
            this.optModuleSize10.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSize10.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSize10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSize10.Location = new System.Drawing.Point(16, 48);
            this.optModuleSize10.Name = "optModuleSize10";
            this.optModuleSize10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSize10.Size = new System.Drawing.Size(42, 17);
            this.optModuleSize10.TabIndex = 16;
            this.optModuleSize10.TabStop = true;
            this.optModuleSize10.Text = "10";
            this.optModuleSize10.UseVisualStyleBackColor = false;
            // 
            // optModuleSize15
            // 
            this.optModuleSize15.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSize15.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSize15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSize15.Location = new System.Drawing.Point(16, 72);
            this.optModuleSize15.Name = "optModuleSize15";
            this.optModuleSize15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSize15.Size = new System.Drawing.Size(42, 17);
            this.optModuleSize15.TabIndex = 13;
            this.optModuleSize15.TabStop = true;
            this.optModuleSize15.Text = "15";
            this.optModuleSize15.UseVisualStyleBackColor = false;
            // 
            // optModuleSize20
            // 
            this.optModuleSize20.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSize20.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSize20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSize20.Location = new System.Drawing.Point(16, 96);
            this.optModuleSize20.Name = "optModuleSize20";
            this.optModuleSize20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSize20.Size = new System.Drawing.Size(42, 17);
            this.optModuleSize20.TabIndex = 12;
            this.optModuleSize20.TabStop = true;
            this.optModuleSize20.Text = "20";
            this.optModuleSize20.UseVisualStyleBackColor = false;
            // 
            // optModuleSize30
            // 
            this.optModuleSize30.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSize30.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSize30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSize30.Location = new System.Drawing.Point(16, 120);
            this.optModuleSize30.Name = "optModuleSize30";
            this.optModuleSize30.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSize30.Size = new System.Drawing.Size(42, 17);
            this.optModuleSize30.TabIndex = 11;
            this.optModuleSize30.TabStop = true;
            this.optModuleSize30.Text = "30";
            this.optModuleSize30.UseVisualStyleBackColor = false;
            // 
            // optModuleSize40
            // 
            this.optModuleSize40.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSize40.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSize40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSize40.Location = new System.Drawing.Point(16, 144);
            this.optModuleSize40.Name = "optModuleSize40";
            this.optModuleSize40.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSize40.Size = new System.Drawing.Size(42, 17);
            this.optModuleSize40.TabIndex = 10;
            this.optModuleSize40.TabStop = true;
            this.optModuleSize40.Text = "40";
            this.optModuleSize40.UseVisualStyleBackColor = false;
            // 
            // optModuleSize60
            // 
            this.optModuleSize60.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSize60.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSize60.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSize60.Location = new System.Drawing.Point(64, 24);
            this.optModuleSize60.Name = "optModuleSize60";
            this.optModuleSize60.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSize60.Size = new System.Drawing.Size(57, 17);
            this.optModuleSize60.TabIndex = 9;
            this.optModuleSize60.TabStop = true;
            this.optModuleSize60.Text = "60";
            this.optModuleSize60.UseVisualStyleBackColor = false;
            // 
            // fraUBlock
            // 
            this.fraUBlock.BackColor = System.Drawing.SystemColors.Control;
            this.fraUBlock.Controls.Add(this.optModuleSizeU120);
            this.fraUBlock.Controls.Add(this.optModuleSizeU90);
            this.fraUBlock.Controls.Add(this.optModuleSizeU60);
            this.fraUBlock.Controls.Add(this.optModuleSizeU40);
            this.fraUBlock.Controls.Add(this.optModuleSizeU30);
            this.fraUBlock.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraUBlock.Location = new System.Drawing.Point(160, 8);
            this.fraUBlock.Name = "fraUBlock";
            this.fraUBlock.Padding = new System.Windows.Forms.Padding(0);
            this.fraUBlock.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraUBlock.Size = new System.Drawing.Size(153, 177);
            this.fraUBlock.TabIndex = 30;
            this.fraUBlock.TabStop = false;
            this.fraUBlock.Text = "Module Size";
            // 
            // optModuleSizeU120
            // 
            this.optModuleSizeU120.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSizeU120.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSizeU120.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSizeU120.Location = new System.Drawing.Point(80, 48);
            this.optModuleSizeU120.Name = "optModuleSizeU120";
            this.optModuleSizeU120.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSizeU120.Size = new System.Drawing.Size(57, 17);
            this.optModuleSizeU120.TabIndex = 34;
            this.optModuleSizeU120.TabStop = true;
            this.optModuleSizeU120.Text = "120";
            this.optModuleSizeU120.UseVisualStyleBackColor = false;
            // 
            // optModuleSizeU90
            // 
            this.optModuleSizeU90.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSizeU90.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSizeU90.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSizeU90.Location = new System.Drawing.Point(80, 24);
            this.optModuleSizeU90.Name = "optModuleSizeU90";
            this.optModuleSizeU90.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSizeU90.Size = new System.Drawing.Size(41, 17);
            this.optModuleSizeU90.TabIndex = 33;
            this.optModuleSizeU90.TabStop = true;
            this.optModuleSizeU90.Text = "90";
            this.optModuleSizeU90.UseVisualStyleBackColor = false;
            // 
            // optModuleSizeU60
            // 
            this.optModuleSizeU60.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSizeU60.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSizeU60.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSizeU60.Location = new System.Drawing.Point(8, 72);
            this.optModuleSizeU60.Name = "optModuleSizeU60";
            this.optModuleSizeU60.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSizeU60.Size = new System.Drawing.Size(41, 17);
            this.optModuleSizeU60.TabIndex = 32;
            this.optModuleSizeU60.TabStop = true;
            this.optModuleSizeU60.Text = "60";
            this.optModuleSizeU60.UseVisualStyleBackColor = false;
            // 
            // optModuleSizeU40
            // 
            this.optModuleSizeU40.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSizeU40.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSizeU40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSizeU40.Location = new System.Drawing.Point(8, 48);
            this.optModuleSizeU40.Name = "optModuleSizeU40";
            this.optModuleSizeU40.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSizeU40.Size = new System.Drawing.Size(41, 17);
            this.optModuleSizeU40.TabIndex = 31;
            this.optModuleSizeU40.TabStop = true;
            this.optModuleSizeU40.Text = "40";
            this.optModuleSizeU40.UseVisualStyleBackColor = false;
            // 
            // optModuleSizeU30
            // 
            this.optModuleSizeU30.BackColor = System.Drawing.SystemColors.Control;
            this.optModuleSizeU30.Checked = true;
            this.optModuleSizeU30.Cursor = System.Windows.Forms.Cursors.Default;
            this.optModuleSizeU30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optModuleSizeU30.Location = new System.Drawing.Point(8, 24);
            this.optModuleSizeU30.Name = "optModuleSizeU30";
            this.optModuleSizeU30.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optModuleSizeU30.Size = new System.Drawing.Size(41, 17);
            this.optModuleSizeU30.TabIndex = 3;
            this.optModuleSizeU30.TabStop = true;
            this.optModuleSizeU30.Text = "30";
            this.optModuleSizeU30.UseVisualStyleBackColor = false;
            // 
            // lblNumberOfBlocks
            // 
            this.lblNumberOfBlocks.BackColor = System.Drawing.SystemColors.Control;
            this.lblNumberOfBlocks.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumberOfBlocks.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNumberOfBlocks.Location = new System.Drawing.Point(24, 16);
            this.lblNumberOfBlocks.Name = "lblNumberOfBlocks";
            this.lblNumberOfBlocks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNumberOfBlocks.Size = new System.Drawing.Size(89, 17);
            this.lblNumberOfBlocks.TabIndex = 14;
            this.lblNumberOfBlocks.Text = "Number of Blocks:";
            // 
            // SpareBlockForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(318, 226);
            this.Controls.Add(this.fraModuleSize);
            this.Controls.Add(this.fraType);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtNumberOfBlocks);
            this.Controls.Add(this.lblNumberOfBlocks);
            this.Controls.Add(this.fraUBlock);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(3, 22);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpareBlockForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Spare Block";
            this.Load += new System.EventHandler(this.SpareBlock_Load);
            this.fraType.ResumeLayout(false);
            this.fraModuleSize.ResumeLayout(false);
            this.fraUBlock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(Disposing);
        }
    }
}
