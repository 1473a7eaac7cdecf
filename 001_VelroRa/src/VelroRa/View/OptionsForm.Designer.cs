namespace VelroRa.View
{
	partial class OptionsForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.Frame1 = new System.Windows.Forms.GroupBox();
			this.chkOrderingFactor = new System.Windows.Forms.CheckBox();
			this.fraSizePref = new System.Windows.Forms.GroupBox();
			this.optLarge = new System.Windows.Forms.RadioButton();
			this.optSmall = new System.Windows.Forms.RadioButton();
			this.Frame3 = new System.Windows.Forms.GroupBox();
			this.txtCableTypeListFile = new System.Windows.Forms.TextBox();
			this.cmdCableTypeListPathDlg = new System.Windows.Forms.Button();
			this.Frame2 = new System.Windows.Forms.GroupBox();
			this.cmdWorkDirDlg = new System.Windows.Forms.Button();
			this.txtWorkDir = new System.Windows.Forms.TextBox();
			this.fraRejectedSizes = new System.Windows.Forms.GroupBox();
			this.chkSize90X30 = new System.Windows.Forms.CheckBox();
			this.chkSize60 = new System.Windows.Forms.CheckBox();
			this.chkSize40 = new System.Windows.Forms.CheckBox();
			this.chkSize30 = new System.Windows.Forms.CheckBox();
			this.chkSize20 = new System.Windows.Forms.CheckBox();
			this.chkSize15 = new System.Windows.Forms.CheckBox();
			this.chkSize10 = new System.Windows.Forms.CheckBox();
			this.chkSize5 = new System.Windows.Forms.CheckBox();
			this.lblNote = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.EnableSecondPassCalculation = new System.Windows.Forms.CheckBox();
			this.AllowCableSize_20_15_And_20_16 = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.DefaultModuleTypeCombo = new VelroRa.UI.ComboBoxCustom();
			this.moduleTypeComboItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.Frame1.SuspendLayout();
			this.fraSizePref.SuspendLayout();
			this.Frame3.SuspendLayout();
			this.Frame2.SuspendLayout();
			this.fraRejectedSizes.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.moduleTypeComboItemBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOK.Location = new System.Drawing.Point(99, 561);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(89, 25);
			this.cmdOK.TabIndex = 25;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdCancel.Location = new System.Drawing.Point(194, 561);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(89, 25);
			this.cmdCancel.TabIndex = 24;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = false;
			// 
			// Frame1
			// 
			this.Frame1.BackColor = System.Drawing.SystemColors.Control;
			this.Frame1.Controls.Add(this.chkOrderingFactor);
			this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame1.Location = new System.Drawing.Point(12, 280);
			this.Frame1.Name = "Frame1";
			this.Frame1.Padding = new System.Windows.Forms.Padding(0);
			this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame1.Size = new System.Drawing.Size(273, 41);
			this.Frame1.TabIndex = 27;
			this.Frame1.TabStop = false;
			this.Frame1.Text = "Print setting";
			// 
			// chkOrderingFactor
			// 
			this.chkOrderingFactor.BackColor = System.Drawing.SystemColors.Control;
			this.chkOrderingFactor.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkOrderingFactor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkOrderingFactor.Location = new System.Drawing.Point(8, 16);
			this.chkOrderingFactor.Name = "chkOrderingFactor";
			this.chkOrderingFactor.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkOrderingFactor.Size = new System.Drawing.Size(209, 17);
			this.chkOrderingFactor.TabIndex = 17;
			this.chkOrderingFactor.Text = "Show cableblocks as pairs";
			this.chkOrderingFactor.UseVisualStyleBackColor = false;
			// 
			// fraSizePref
			// 
			this.fraSizePref.BackColor = System.Drawing.SystemColors.Control;
			this.fraSizePref.Controls.Add(this.optLarge);
			this.fraSizePref.Controls.Add(this.optSmall);
			this.fraSizePref.ForeColor = System.Drawing.SystemColors.ControlText;
			this.fraSizePref.Location = new System.Drawing.Point(164, 12);
			this.fraSizePref.Name = "fraSizePref";
			this.fraSizePref.Padding = new System.Windows.Forms.Padding(0);
			this.fraSizePref.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fraSizePref.Size = new System.Drawing.Size(121, 81);
			this.fraSizePref.TabIndex = 23;
			this.fraSizePref.TabStop = false;
			this.fraSizePref.Text = "Block Size Pref's";
			// 
			// optLarge
			// 
			this.optLarge.BackColor = System.Drawing.SystemColors.Control;
			this.optLarge.Checked = true;
			this.optLarge.Cursor = System.Windows.Forms.Cursors.Default;
			this.optLarge.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optLarge.Location = new System.Drawing.Point(16, 48);
			this.optLarge.Name = "optLarge";
			this.optLarge.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optLarge.Size = new System.Drawing.Size(65, 17);
			this.optLarge.TabIndex = 3;
			this.optLarge.TabStop = true;
			this.optLarge.Text = "Large";
			this.optLarge.UseVisualStyleBackColor = false;
			// 
			// optSmall
			// 
			this.optSmall.BackColor = System.Drawing.SystemColors.Control;
			this.optSmall.Cursor = System.Windows.Forms.Cursors.Default;
			this.optSmall.ForeColor = System.Drawing.SystemColors.ControlText;
			this.optSmall.Location = new System.Drawing.Point(16, 24);
			this.optSmall.Name = "optSmall";
			this.optSmall.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optSmall.Size = new System.Drawing.Size(73, 17);
			this.optSmall.TabIndex = 2;
			this.optSmall.TabStop = true;
			this.optSmall.Text = "Small";
			this.optSmall.UseVisualStyleBackColor = false;
			// 
			// Frame3
			// 
			this.Frame3.BackColor = System.Drawing.SystemColors.Control;
			this.Frame3.Controls.Add(this.txtCableTypeListFile);
			this.Frame3.Controls.Add(this.cmdCableTypeListPathDlg);
			this.Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame3.Location = new System.Drawing.Point(13, 474);
			this.Frame3.Name = "Frame3";
			this.Frame3.Padding = new System.Windows.Forms.Padding(0);
			this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame3.Size = new System.Drawing.Size(273, 41);
			this.Frame3.TabIndex = 29;
			this.Frame3.TabStop = false;
			this.Frame3.Text = "Cable Type List File";
			// 
			// txtCableTypeListFile
			// 
			this.txtCableTypeListFile.AcceptsReturn = true;
			this.txtCableTypeListFile.BackColor = System.Drawing.SystemColors.Window;
			this.txtCableTypeListFile.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCableTypeListFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCableTypeListFile.Location = new System.Drawing.Point(8, 16);
			this.txtCableTypeListFile.MaxLength = 0;
			this.txtCableTypeListFile.Name = "txtCableTypeListFile";
			this.txtCableTypeListFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCableTypeListFile.Size = new System.Drawing.Size(226, 20);
			this.txtCableTypeListFile.TabIndex = 23;
			this.txtCableTypeListFile.Enter += new System.EventHandler(this.TextBox_Enter);
			// 
			// cmdCableTypeListPathDlg
			// 
			this.cmdCableTypeListPathDlg.BackColor = System.Drawing.SystemColors.Control;
			this.cmdCableTypeListPathDlg.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCableTypeListPathDlg.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdCableTypeListPathDlg.Location = new System.Drawing.Point(240, 16);
			this.cmdCableTypeListPathDlg.Name = "cmdCableTypeListPathDlg";
			this.cmdCableTypeListPathDlg.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCableTypeListPathDlg.Size = new System.Drawing.Size(25, 20);
			this.cmdCableTypeListPathDlg.TabIndex = 22;
			this.cmdCableTypeListPathDlg.Text = "...";
			this.cmdCableTypeListPathDlg.UseVisualStyleBackColor = false;
			this.cmdCableTypeListPathDlg.Click += new System.EventHandler(this.cmdCableTypeListPathDlg_Click);
			// 
			// Frame2
			// 
			this.Frame2.BackColor = System.Drawing.SystemColors.Control;
			this.Frame2.Controls.Add(this.cmdWorkDirDlg);
			this.Frame2.Controls.Add(this.txtWorkDir);
			this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame2.Location = new System.Drawing.Point(13, 427);
			this.Frame2.Name = "Frame2";
			this.Frame2.Padding = new System.Windows.Forms.Padding(0);
			this.Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame2.Size = new System.Drawing.Size(273, 41);
			this.Frame2.TabIndex = 28;
			this.Frame2.TabStop = false;
			this.Frame2.Text = "Work directory";
			// 
			// cmdWorkDirDlg
			// 
			this.cmdWorkDirDlg.BackColor = System.Drawing.SystemColors.Control;
			this.cmdWorkDirDlg.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdWorkDirDlg.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdWorkDirDlg.Location = new System.Drawing.Point(240, 16);
			this.cmdWorkDirDlg.Name = "cmdWorkDirDlg";
			this.cmdWorkDirDlg.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdWorkDirDlg.Size = new System.Drawing.Size(25, 22);
			this.cmdWorkDirDlg.TabIndex = 20;
			this.cmdWorkDirDlg.Text = "...";
			this.cmdWorkDirDlg.UseVisualStyleBackColor = false;
			this.cmdWorkDirDlg.Click += new System.EventHandler(this.cmdWorkDirDlg_Click);
			// 
			// txtWorkDir
			// 
			this.txtWorkDir.AcceptsReturn = true;
			this.txtWorkDir.BackColor = System.Drawing.SystemColors.Window;
			this.txtWorkDir.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtWorkDir.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtWorkDir.Location = new System.Drawing.Point(8, 16);
			this.txtWorkDir.MaxLength = 0;
			this.txtWorkDir.Name = "txtWorkDir";
			this.txtWorkDir.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtWorkDir.Size = new System.Drawing.Size(226, 20);
			this.txtWorkDir.TabIndex = 19;
			this.txtWorkDir.Enter += new System.EventHandler(this.TextBox_Enter);
			// 
			// fraRejectedSizes
			// 
			this.fraRejectedSizes.BackColor = System.Drawing.SystemColors.Control;
			this.fraRejectedSizes.Controls.Add(this.chkSize90X30);
			this.fraRejectedSizes.Controls.Add(this.chkSize60);
			this.fraRejectedSizes.Controls.Add(this.chkSize40);
			this.fraRejectedSizes.Controls.Add(this.chkSize30);
			this.fraRejectedSizes.Controls.Add(this.chkSize20);
			this.fraRejectedSizes.Controls.Add(this.chkSize15);
			this.fraRejectedSizes.Controls.Add(this.chkSize10);
			this.fraRejectedSizes.Controls.Add(this.chkSize5);
			this.fraRejectedSizes.ForeColor = System.Drawing.SystemColors.ControlText;
			this.fraRejectedSizes.Location = new System.Drawing.Point(12, 12);
			this.fraRejectedSizes.Name = "fraRejectedSizes";
			this.fraRejectedSizes.Padding = new System.Windows.Forms.Padding(0);
			this.fraRejectedSizes.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fraRejectedSizes.Size = new System.Drawing.Size(137, 153);
			this.fraRejectedSizes.TabIndex = 22;
			this.fraRejectedSizes.TabStop = false;
			this.fraRejectedSizes.Text = "Avoid Spareblock Sizes";
			// 
			// chkSize90X30
			// 
			this.chkSize90X30.BackColor = System.Drawing.SystemColors.Control;
			this.chkSize90X30.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSize90X30.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSize90X30.Location = new System.Drawing.Point(65, 72);
			this.chkSize90X30.Name = "chkSize90X30";
			this.chkSize90X30.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSize90X30.Size = new System.Drawing.Size(69, 17);
			this.chkSize90X30.TabIndex = 11;
			this.chkSize90X30.Text = "90X30/0";
			this.chkSize90X30.UseVisualStyleBackColor = false;
			// 
			// chkSize60
			// 
			this.chkSize60.BackColor = System.Drawing.SystemColors.Control;
			this.chkSize60.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSize60.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSize60.Location = new System.Drawing.Point(65, 48);
			this.chkSize60.Name = "chkSize60";
			this.chkSize60.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSize60.Size = new System.Drawing.Size(41, 17);
			this.chkSize60.TabIndex = 10;
			this.chkSize60.Text = "60";
			this.chkSize60.UseVisualStyleBackColor = false;
			// 
			// chkSize40
			// 
			this.chkSize40.BackColor = System.Drawing.SystemColors.Control;
			this.chkSize40.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSize40.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSize40.Location = new System.Drawing.Point(65, 24);
			this.chkSize40.Name = "chkSize40";
			this.chkSize40.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSize40.Size = new System.Drawing.Size(41, 17);
			this.chkSize40.TabIndex = 9;
			this.chkSize40.Text = "40";
			this.chkSize40.UseVisualStyleBackColor = false;
			// 
			// chkSize30
			// 
			this.chkSize30.BackColor = System.Drawing.SystemColors.Control;
			this.chkSize30.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSize30.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSize30.Location = new System.Drawing.Point(16, 120);
			this.chkSize30.Name = "chkSize30";
			this.chkSize30.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSize30.Size = new System.Drawing.Size(57, 17);
			this.chkSize30.TabIndex = 8;
			this.chkSize30.Text = "30";
			this.chkSize30.UseVisualStyleBackColor = false;
			// 
			// chkSize20
			// 
			this.chkSize20.BackColor = System.Drawing.SystemColors.Control;
			this.chkSize20.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSize20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSize20.Location = new System.Drawing.Point(16, 96);
			this.chkSize20.Name = "chkSize20";
			this.chkSize20.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSize20.Size = new System.Drawing.Size(65, 17);
			this.chkSize20.TabIndex = 7;
			this.chkSize20.Text = "20";
			this.chkSize20.UseVisualStyleBackColor = false;
			// 
			// chkSize15
			// 
			this.chkSize15.BackColor = System.Drawing.SystemColors.Control;
			this.chkSize15.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSize15.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSize15.Location = new System.Drawing.Point(16, 72);
			this.chkSize15.Name = "chkSize15";
			this.chkSize15.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSize15.Size = new System.Drawing.Size(57, 17);
			this.chkSize15.TabIndex = 6;
			this.chkSize15.Text = "15";
			this.chkSize15.UseVisualStyleBackColor = false;
			// 
			// chkSize10
			// 
			this.chkSize10.BackColor = System.Drawing.SystemColors.Control;
			this.chkSize10.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSize10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSize10.Location = new System.Drawing.Point(16, 48);
			this.chkSize10.Name = "chkSize10";
			this.chkSize10.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSize10.Size = new System.Drawing.Size(57, 17);
			this.chkSize10.TabIndex = 5;
			this.chkSize10.Text = "10";
			this.chkSize10.UseVisualStyleBackColor = false;
			// 
			// chkSize5
			// 
			this.chkSize5.BackColor = System.Drawing.SystemColors.Control;
			this.chkSize5.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSize5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSize5.Location = new System.Drawing.Point(16, 24);
			this.chkSize5.Name = "chkSize5";
			this.chkSize5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSize5.Size = new System.Drawing.Size(57, 17);
			this.chkSize5.TabIndex = 4;
			this.chkSize5.Text = "5";
			this.chkSize5.UseVisualStyleBackColor = false;
			// 
			// lblNote
			// 
			this.lblNote.BackColor = System.Drawing.SystemColors.Control;
			this.lblNote.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblNote.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblNote.Location = new System.Drawing.Point(164, 100);
			this.lblNote.Name = "lblNote";
			this.lblNote.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblNote.Size = new System.Drawing.Size(113, 65);
			this.lblNote.TabIndex = 26;
			this.lblNote.Text = "Note: Rejecting block sizes will seriously affect the chances of a successful calculation.";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox1.Controls.Add(this.EnableSecondPassCalculation);
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox1.Location = new System.Drawing.Point(13, 327);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
			this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.groupBox1.Size = new System.Drawing.Size(273, 41);
			this.groupBox1.TabIndex = 28;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Calculation";
			// 
			// EnableSecondPassCalculation
			// 
			this.EnableSecondPassCalculation.BackColor = System.Drawing.SystemColors.Control;
			this.EnableSecondPassCalculation.Cursor = System.Windows.Forms.Cursors.Default;
			this.EnableSecondPassCalculation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.EnableSecondPassCalculation.Location = new System.Drawing.Point(8, 16);
			this.EnableSecondPassCalculation.Name = "EnableSecondPassCalculation";
			this.EnableSecondPassCalculation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.EnableSecondPassCalculation.Size = new System.Drawing.Size(209, 17);
			this.EnableSecondPassCalculation.TabIndex = 17;
			this.EnableSecondPassCalculation.Text = "Enable second pass calculation";
			this.EnableSecondPassCalculation.UseVisualStyleBackColor = false;
			// 
			// AllowCableSize_20_15_And_20_16
			// 
			this.AllowCableSize_20_15_And_20_16.BackColor = System.Drawing.SystemColors.Control;
			this.AllowCableSize_20_15_And_20_16.Cursor = System.Windows.Forms.Cursors.Default;
			this.AllowCableSize_20_15_And_20_16.ForeColor = System.Drawing.SystemColors.ControlText;
			this.AllowCableSize_20_15_And_20_16.Location = new System.Drawing.Point(8, 16);
			this.AllowCableSize_20_15_And_20_16.Name = "AllowCableSize_20_15_And_20_16";
			this.AllowCableSize_20_15_And_20_16.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.AllowCableSize_20_15_And_20_16.Size = new System.Drawing.Size(209, 17);
			this.AllowCableSize_20_15_And_20_16.TabIndex = 17;
			this.AllowCableSize_20_15_And_20_16.Text = "Allow 20/15 and 20/16";
			this.AllowCableSize_20_15_And_20_16.UseVisualStyleBackColor = false;
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.AllowCableSize_20_15_And_20_16);
			this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox2.Location = new System.Drawing.Point(13, 171);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(0);
			this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.groupBox2.Size = new System.Drawing.Size(273, 105);
			this.groupBox2.TabIndex = 30;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Cableblock Sizes";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(256, 58);
			this.label1.TabIndex = 18;
			this.label1.Text = "These are intended for use together with frame type RGP (circular seal). There are no guarantee for pressure tightness with use of these blocks in transits containing stayplates!";
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox3.Controls.Add(this.DefaultModuleTypeCombo);
			this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox3.Location = new System.Drawing.Point(10, 374);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(0);
			this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.groupBox3.Size = new System.Drawing.Size(273, 47);
			this.groupBox3.TabIndex = 29;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Default Module Type";
			// 
			// DefaultModuleTypeCombo
			// 
			this.DefaultModuleTypeCombo.DisplayMember = "Block";
			this.DefaultModuleTypeCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.DefaultModuleTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DefaultModuleTypeCombo.FormattingEnabled = true;
			this.DefaultModuleTypeCombo.Location = new System.Drawing.Point(10, 16);
			this.DefaultModuleTypeCombo.Name = "DefaultModuleTypeCombo";
			this.DefaultModuleTypeCombo.Size = new System.Drawing.Size(225, 21);
			this.DefaultModuleTypeCombo.TabIndex = 22;
			this.DefaultModuleTypeCombo.ValueMember = "Block";
			// 
			// OptionsForm
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(298, 598);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.Frame1);
			this.Controls.Add(this.fraSizePref);
			this.Controls.Add(this.Frame3);
			this.Controls.Add(this.Frame2);
			this.Controls.Add(this.fraRejectedSizes);
			this.Controls.Add(this.lblNote);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Location = new System.Drawing.Point(302, 137);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.OptionsForm_Load);
			this.Frame1.ResumeLayout(false);
			this.fraSizePref.ResumeLayout(false);
			this.Frame3.ResumeLayout(false);
			this.Frame3.PerformLayout();
			this.Frame2.ResumeLayout(false);
			this.Frame2.PerformLayout();
			this.fraRejectedSizes.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.moduleTypeComboItemBindingSource)).EndInit();
			this.ResumeLayout(false);
		}

		public System.Windows.Forms.Button cmdOK;
		public System.Windows.Forms.Button cmdCancel;
		public System.Windows.Forms.CheckBox chkSize90X30;
		public System.Windows.Forms.CheckBox chkSize40;
		public System.Windows.Forms.GroupBox Frame1;
		public System.Windows.Forms.CheckBox chkOrderingFactor;
		public System.Windows.Forms.CheckBox chkSize60;
		public System.Windows.Forms.GroupBox fraSizePref;
		public System.Windows.Forms.RadioButton optLarge;
		public System.Windows.Forms.RadioButton optSmall;
		public System.Windows.Forms.CheckBox chkSize30;
		public System.Windows.Forms.CheckBox chkSize20;
		public System.Windows.Forms.GroupBox Frame3;
		public System.Windows.Forms.TextBox txtCableTypeListFile;
		public System.Windows.Forms.Button cmdCableTypeListPathDlg;
		public System.Windows.Forms.CheckBox chkSize15;
		public System.Windows.Forms.CheckBox chkSize10;
		public System.Windows.Forms.GroupBox Frame2;
		public System.Windows.Forms.Button cmdWorkDirDlg;
		public System.Windows.Forms.TextBox txtWorkDir;
		public System.Windows.Forms.CheckBox chkSize5;
		public System.Windows.Forms.GroupBox fraRejectedSizes;
		public System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		public System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.CheckBox EnableSecondPassCalculation;
		public System.Windows.Forms.CheckBox AllowCableSize_20_15_And_20_16;
		public System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.GroupBox groupBox3;
		private VelroRa.UI.ComboBoxCustom DefaultModuleTypeCombo;
		private System.Windows.Forms.BindingSource moduleTypeComboItemBindingSource;
	}
}
