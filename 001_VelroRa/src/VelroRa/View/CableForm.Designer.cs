using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using VelroRa.UI.Controls;

namespace VelroRa.View
{
	partial class CableForm
	{
		public ToolTip ToolTip1;
		public ComboBox cboUserType;
		public ExtendedNumberTextBox txtNumberOfCables;
		public RadioButton optModuleSizeAuto;
		public RadioButton optModuleSize120;
		public RadioButton optModuleSize90;
		public RadioButton optModuleSize60;
		public RadioButton optModuleSize40;
		public RadioButton optModuleSize30;
		public RadioButton optModuleSize20;
		public RadioButton optModuleSize15;
		public GroupBox fraModuleSize;
		public ExtendedTextBox txtName;
		public Button cmdOK;
		public ComboBox cboType;
		public ExtendedDecimalTextBox txtDiameter;
		public Label lblType;
		public Label lblDiameter;
		public GroupBox fraCableSize;
		public Button cmdCancel;
		public Label lblNumberOfCables;
		public Label lblCableType;
		public Label lblName;
		private System.ComponentModel.IContainer components;

		[DebuggerNonUserCode]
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

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new ToolTip(this.components);
			this.cboUserType = new ComboBox();
			this.txtNumberOfCables = new ExtendedNumberTextBox();
			this.fraModuleSize = new GroupBox();
			this.optModuleSizeAuto = new RadioButton();
			this.optModuleSize120 = new RadioButton();
			this.optModuleSize90 = new RadioButton();
			this.optModuleSize60 = new RadioButton();
			this.optModuleSize40 = new RadioButton();
			this.optModuleSize30 = new RadioButton();
			this.optModuleSize20 = new RadioButton();
			this.optModuleSize15 = new RadioButton();
			this.txtName = new ExtendedTextBox();
			this.cmdOK = new Button();
			this.fraCableSize = new GroupBox();
			this.cboType = new ComboBox();
			this.txtDiameter = new ExtendedDecimalTextBox();
			this.lblType = new Label();
			this.lblDiameter = new Label();
			this.cmdCancel = new Button();
			this.lblNumberOfCables = new Label();
			this.lblCableType = new Label();
			this.lblName = new Label();
			this.fraModuleSize.SuspendLayout();
			this.fraCableSize.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboUserType
			// 
			this.cboUserType.BackColor = SystemColors.Window;
			this.cboUserType.Cursor = Cursors.Default;
			this.cboUserType.ForeColor = SystemColors.WindowText;
			this.cboUserType.Location = new Point(80, 56);
			this.cboUserType.Name = "cboUserType";
			this.cboUserType.RightToLeft = RightToLeft.No;
			this.cboUserType.Size = new Size(337, 21);
			this.cboUserType.TabIndex = 21;
			this.cboUserType.SelectedIndexChanged += new System.EventHandler(this.cboCableType_SelectedIndexChanged);
			// 
			// txtNumberOfCables
			// 
			this.txtNumberOfCables.AcceptsReturn = true;
			this.txtNumberOfCables.BackColor = SystemColors.Window;
			this.txtNumberOfCables.Cursor = Cursors.IBeam;
			this.txtNumberOfCables.Enabled = false;
			this.txtNumberOfCables.ForeColor = SystemColors.WindowText;
			this.txtNumberOfCables.Location = new Point(80, 32);
			this.txtNumberOfCables.MaxLength = 3;
			this.txtNumberOfCables.Name = "txtNumberOfCables";
			this.txtNumberOfCables.RightToLeft = RightToLeft.No;
			this.txtNumberOfCables.Size = new Size(33, 20);
			this.txtNumberOfCables.TabIndex = 1;
			// 
			// fraModuleSize
			// 
			this.fraModuleSize.BackColor = SystemColors.Control;
			this.fraModuleSize.Controls.Add(this.optModuleSizeAuto);
			this.fraModuleSize.Controls.Add(this.optModuleSize120);
			this.fraModuleSize.Controls.Add(this.optModuleSize90);
			this.fraModuleSize.Controls.Add(this.optModuleSize60);
			this.fraModuleSize.Controls.Add(this.optModuleSize40);
			this.fraModuleSize.Controls.Add(this.optModuleSize30);
			this.fraModuleSize.Controls.Add(this.optModuleSize20);
			this.fraModuleSize.Controls.Add(this.optModuleSize15);
			this.fraModuleSize.ForeColor = SystemColors.ControlText;
			this.fraModuleSize.Location = new Point(184, 96);
			this.fraModuleSize.Name = "fraModuleSize";
			this.fraModuleSize.Padding = new Padding(0);
			this.fraModuleSize.RightToLeft = RightToLeft.No;
			this.fraModuleSize.Size = new Size(233, 81);
			this.fraModuleSize.TabIndex = 14;
			this.fraModuleSize.TabStop = false;
			this.fraModuleSize.Text = "Module Size";
			// 
			// optModuleSizeAuto
			// 
			this.optModuleSizeAuto.BackColor = SystemColors.Control;
			this.optModuleSizeAuto.Cursor = Cursors.Default;
			this.optModuleSizeAuto.ForeColor = SystemColors.ControlText;
			this.optModuleSizeAuto.Location = new Point(16, 24);
			this.optModuleSizeAuto.Name = "optModuleSizeAuto";
			this.optModuleSizeAuto.RightToLeft = RightToLeft.No;
			this.optModuleSizeAuto.Size = new Size(49, 17);
			this.optModuleSizeAuto.TabIndex = 4;
			this.optModuleSizeAuto.TabStop = true;
			this.optModuleSizeAuto.Text = "Auto";
			this.optModuleSizeAuto.UseVisualStyleBackColor = false;
			// 
			// optModuleSize120
			// 
			this.optModuleSize120.BackColor = SystemColors.Control;
			this.optModuleSize120.Cursor = Cursors.Default;
			this.optModuleSize120.ForeColor = SystemColors.ControlText;
			this.optModuleSize120.Location = new Point(176, 48);
			this.optModuleSize120.Name = "optModuleSize120";
			this.optModuleSize120.RightToLeft = RightToLeft.No;
			this.optModuleSize120.Size = new Size(54, 17);
			this.optModuleSize120.TabIndex = 11;
			this.optModuleSize120.TabStop = true;
			this.optModuleSize120.Text = "120";
			this.optModuleSize120.UseVisualStyleBackColor = false;
			// 
			// optModuleSize90
			// 
			this.optModuleSize90.BackColor = SystemColors.Control;
			this.optModuleSize90.Cursor = Cursors.Default;
			this.optModuleSize90.ForeColor = SystemColors.ControlText;
			this.optModuleSize90.Location = new Point(176, 24);
			this.optModuleSize90.Name = "optModuleSize90";
			this.optModuleSize90.RightToLeft = RightToLeft.No;
			this.optModuleSize90.Size = new Size(41, 17);
			this.optModuleSize90.TabIndex = 10;
			this.optModuleSize90.TabStop = true;
			this.optModuleSize90.Text = "90";
			this.optModuleSize90.UseVisualStyleBackColor = false;
			// 
			// optModuleSize60
			// 
			this.optModuleSize60.BackColor = SystemColors.Control;
			this.optModuleSize60.Cursor = Cursors.Default;
			this.optModuleSize60.ForeColor = SystemColors.ControlText;
			this.optModuleSize60.Location = new Point(128, 48);
			this.optModuleSize60.Name = "optModuleSize60";
			this.optModuleSize60.RightToLeft = RightToLeft.No;
			this.optModuleSize60.Size = new Size(42, 17);
			this.optModuleSize60.TabIndex = 9;
			this.optModuleSize60.TabStop = true;
			this.optModuleSize60.Text = "60";
			this.optModuleSize60.UseVisualStyleBackColor = false;
			// 
			// optModuleSize40
			// 
			this.optModuleSize40.BackColor = SystemColors.Control;
			this.optModuleSize40.Cursor = Cursors.Default;
			this.optModuleSize40.ForeColor = SystemColors.ControlText;
			this.optModuleSize40.Location = new Point(128, 24);
			this.optModuleSize40.Name = "optModuleSize40";
			this.optModuleSize40.RightToLeft = RightToLeft.No;
			this.optModuleSize40.Size = new Size(42, 17);
			this.optModuleSize40.TabIndex = 8;
			this.optModuleSize40.TabStop = true;
			this.optModuleSize40.Text = "40";
			this.optModuleSize40.UseVisualStyleBackColor = false;
			// 
			// optModuleSize30
			// 
			this.optModuleSize30.BackColor = SystemColors.Control;
			this.optModuleSize30.Cursor = Cursors.Default;
			this.optModuleSize30.ForeColor = SystemColors.ControlText;
			this.optModuleSize30.Location = new Point(72, 48);
			this.optModuleSize30.Name = "optModuleSize30";
			this.optModuleSize30.RightToLeft = RightToLeft.No;
			this.optModuleSize30.Size = new Size(50, 17);
			this.optModuleSize30.TabIndex = 7;
			this.optModuleSize30.TabStop = true;
			this.optModuleSize30.Text = "30";
			this.optModuleSize30.UseVisualStyleBackColor = false;
			// 
			// optModuleSize20
			// 
			this.optModuleSize20.BackColor = SystemColors.Control;
			this.optModuleSize20.Cursor = Cursors.Default;
			this.optModuleSize20.ForeColor = SystemColors.ControlText;
			this.optModuleSize20.Location = new Point(72, 24);
			this.optModuleSize20.Name = "optModuleSize20";
			this.optModuleSize20.RightToLeft = RightToLeft.No;
			this.optModuleSize20.Size = new Size(50, 17);
			this.optModuleSize20.TabIndex = 6;
			this.optModuleSize20.TabStop = true;
			this.optModuleSize20.Text = "20";
			this.optModuleSize20.UseVisualStyleBackColor = false;
			// 
			// optModuleSize15
			// 
			this.optModuleSize15.BackColor = SystemColors.Control;
			this.optModuleSize15.Cursor = Cursors.Default;
			this.optModuleSize15.ForeColor = SystemColors.ControlText;
			this.optModuleSize15.Location = new Point(16, 48);
			this.optModuleSize15.Name = "optModuleSize15";
			this.optModuleSize15.RightToLeft = RightToLeft.No;
			this.optModuleSize15.Size = new Size(49, 17);
			this.optModuleSize15.TabIndex = 5;
			this.optModuleSize15.TabStop = true;
			this.optModuleSize15.Text = "15";
			this.optModuleSize15.UseVisualStyleBackColor = false;
			// 
			// txtName
			// 
			this.txtName.AcceptsReturn = true;
			this.txtName.BackColor = SystemColors.Window;
			this.txtName.Cursor = Cursors.IBeam;
			this.txtName.ForeColor = SystemColors.WindowText;
			this.txtName.Location = new Point(80, 8);
			this.txtName.MaxLength = 30;
			this.txtName.Name = "txtName";
			this.txtName.RightToLeft = RightToLeft.No;
			this.txtName.Size = new Size(337, 20);
			this.txtName.TabIndex = 0;
			this.txtName.Text = "New Cable";
			// 
			// cmdOK
			// 
			this.cmdOK.BackColor = SystemColors.Control;
			this.cmdOK.Cursor = Cursors.Default;
			this.cmdOK.ForeColor = SystemColors.ControlText;
			this.cmdOK.Location = new Point(232, 192);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = RightToLeft.No;
			this.cmdOK.Size = new Size(89, 25);
			this.cmdOK.TabIndex = 12;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// fraCableSize
			// 
			this.fraCableSize.BackColor = SystemColors.Control;
			this.fraCableSize.Controls.Add(this.cboType);
			this.fraCableSize.Controls.Add(this.txtDiameter);
			this.fraCableSize.Controls.Add(this.lblType);
			this.fraCableSize.Controls.Add(this.lblDiameter);
			this.fraCableSize.ForeColor = SystemColors.ControlText;
			this.fraCableSize.Location = new Point(8, 96);
			this.fraCableSize.Name = "fraCableSize";
			this.fraCableSize.Padding = new Padding(0);
			this.fraCableSize.RightToLeft = RightToLeft.No;
			this.fraCableSize.Size = new Size(169, 81);
			this.fraCableSize.TabIndex = 15;
			this.fraCableSize.TabStop = false;
			this.fraCableSize.Text = "Cable Size && Type";
			// 
			// cboType
			// 
			this.cboType.BackColor = SystemColors.Window;
			this.cboType.Cursor = Cursors.Default;
			this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboType.ForeColor = SystemColors.WindowText;
			this.cboType.Location = new Point(54, 48);
			this.cboType.Name = "cboType";
			this.cboType.RightToLeft = RightToLeft.No;
			this.cboType.Size = new Size(99, 21);
			this.cboType.TabIndex = 3;
			this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
			// 
			// txtDiameter
			// 
			this.txtDiameter.AcceptsReturn = true;
			this.txtDiameter.BackColor = SystemColors.Window;
			this.txtDiameter.Cursor = Cursors.IBeam;
			this.txtDiameter.ForeColor = SystemColors.WindowText;
			this.txtDiameter.Location = new Point(54, 24);
			this.txtDiameter.MaxLength = 5;
			this.txtDiameter.Name = "txtDiameter";
			this.txtDiameter.RightToLeft = RightToLeft.No;
			this.txtDiameter.Size = new Size(99, 20);
			this.txtDiameter.TabIndex = 2;
			this.txtDiameter.TextAlign = HorizontalAlignment.Right;
			this.txtDiameter.TextChanged += new System.EventHandler(this.txtDiameter_TextChanged);
			// 
			// lblType
			// 
			this.lblType.BackColor = SystemColors.Control;
			this.lblType.Cursor = Cursors.Default;
			this.lblType.ForeColor = SystemColors.ControlText;
			this.lblType.Location = new Point(22, 48);
			this.lblType.Name = "lblType";
			this.lblType.RightToLeft = RightToLeft.No;
			this.lblType.Size = new Size(33, 17);
			this.lblType.TabIndex = 20;
			this.lblType.Text = "Type";
			this.lblType.TextAlign = ContentAlignment.TopRight;
			// 
			// lblDiameter
			// 
			this.lblDiameter.BackColor = SystemColors.Control;
			this.lblDiameter.Cursor = Cursors.Default;
			this.lblDiameter.ForeColor = SystemColors.ControlText;
			this.lblDiameter.Location = new Point(6, 24);
			this.lblDiameter.Name = "lblDiameter";
			this.lblDiameter.RightToLeft = RightToLeft.No;
			this.lblDiameter.Size = new Size(49, 17);
			this.lblDiameter.TabIndex = 16;
			this.lblDiameter.Text = "Diameter";
			this.lblDiameter.TextAlign = ContentAlignment.TopRight;
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = SystemColors.Control;
			this.cmdCancel.Cursor = Cursors.Default;
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.ForeColor = SystemColors.ControlText;
			this.cmdCancel.Location = new Point(328, 192);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = RightToLeft.No;
			this.cmdCancel.Size = new Size(89, 25);
			this.cmdCancel.TabIndex = 13;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// lblNumberOfCables
			// 
			this.lblNumberOfCables.BackColor = SystemColors.Control;
			this.lblNumberOfCables.Cursor = Cursors.Default;
			this.lblNumberOfCables.ForeColor = SystemColors.ControlText;
			this.lblNumberOfCables.Location = new Point(8, 32);
			this.lblNumberOfCables.Name = "lblNumberOfCables";
			this.lblNumberOfCables.RightToLeft = RightToLeft.No;
			this.lblNumberOfCables.Size = new Size(78, 17);
			this.lblNumberOfCables.TabIndex = 19;
			this.lblNumberOfCables.Text = "No. of Cables";
			// 
			// lblCableType
			// 
			this.lblCableType.BackColor = SystemColors.Control;
			this.lblCableType.Cursor = Cursors.Default;
			this.lblCableType.ForeColor = SystemColors.ControlText;
			this.lblCableType.Location = new Point(8, 56);
			this.lblCableType.Name = "lblCableType";
			this.lblCableType.RightToLeft = RightToLeft.No;
			this.lblCableType.Size = new Size(65, 17);
			this.lblCableType.TabIndex = 18;
			this.lblCableType.Text = "Cable Type";
			this.lblCableType.TextAlign = ContentAlignment.TopRight;
			// 
			// lblName
			// 
			this.lblName.BackColor = SystemColors.Control;
			this.lblName.Cursor = Cursors.Default;
			this.lblName.ForeColor = SystemColors.ControlText;
			this.lblName.Location = new Point(11, 8);
			this.lblName.Name = "lblName";
			this.lblName.RightToLeft = RightToLeft.No;
			this.lblName.Size = new Size(62, 17);
			this.lblName.TabIndex = 17;
			this.lblName.Text = "Name";
			this.lblName.TextAlign = ContentAlignment.TopRight;
			// 
			// CableForm
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(428, 227);
			this.Controls.Add(this.cboUserType);
			this.Controls.Add(this.txtNumberOfCables);
			this.Controls.Add(this.fraModuleSize);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.fraCableSize);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.lblNumberOfCables);
			this.Controls.Add(this.lblCableType);
			this.Controls.Add(this.lblName);
			this.Cursor = Cursors.Default;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Location = new Point(8, 31);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CableForm";
			this.RightToLeft = RightToLeft.No;
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Cable";
			this.FormClosed += new FormClosedEventHandler(this.frmCable_FormClosed);
			this.Load += new System.EventHandler(this.frmCable_Load);
			this.fraModuleSize.ResumeLayout(false);
			this.fraCableSize.ResumeLayout(false);
			this.fraCableSize.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
