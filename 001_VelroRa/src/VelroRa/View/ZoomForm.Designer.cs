namespace VelroRa.View
{
    partial class ZoomForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._optZoom_6 = new System.Windows.Forms.RadioButton();
            this._optZoom_5 = new System.Windows.Forms.RadioButton();
            this.cmdCancel = new System.Windows.Forms.Button();
            this._optZoom_4 = new System.Windows.Forms.RadioButton();
            this._optZoom_3 = new System.Windows.Forms.RadioButton();
            this._optZoom_2 = new System.Windows.Forms.RadioButton();
            this.fraZoom = new System.Windows.Forms.GroupBox();
            this.percent = new System.Windows.Forms.NumericUpDown();
            this._optZoom_1 = new System.Windows.Forms.RadioButton();
            this._optZoom_0 = new System.Windows.Forms.RadioButton();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.fraZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.percent)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolTip1
            // 
            // 
            // _optZoom_6
            // 
            this._optZoom_6.BackColor = System.Drawing.SystemColors.Control;
            this._optZoom_6.Cursor = System.Windows.Forms.Cursors.Default;
            this._optZoom_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optZoom_6.Location = new System.Drawing.Point(8, 168);
            this._optZoom_6.Name = "_optZoom_6";
            this._optZoom_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optZoom_6.Size = new System.Drawing.Size(49, 17);
            this._optZoom_6.TabIndex = 11;
            this._optZoom_6.TabStop = true;
            this._optZoom_6.Text = "33%";
            this._optZoom_6.UseVisualStyleBackColor = false;
            this._optZoom_6.CheckedChanged += new System.EventHandler(this.Zoom_Changed);
            // 
            // _optZoom_5
            // 
            this._optZoom_5.BackColor = System.Drawing.SystemColors.Control;
            this._optZoom_5.Cursor = System.Windows.Forms.Cursors.Default;
            this._optZoom_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optZoom_5.Location = new System.Drawing.Point(8, 144);
            this._optZoom_5.Name = "_optZoom_5";
            this._optZoom_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optZoom_5.Size = new System.Drawing.Size(49, 17);
            this._optZoom_5.TabIndex = 10;
            this._optZoom_5.TabStop = true;
            this._optZoom_5.Text = "50%";
            this._optZoom_5.UseVisualStyleBackColor = false;
            this._optZoom_5.CheckedChanged += new System.EventHandler(this.Zoom_Changed);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Location = new System.Drawing.Point(164, 50);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(65, 25);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // _optZoom_4
            // 
            this._optZoom_4.BackColor = System.Drawing.SystemColors.Control;
            this._optZoom_4.Cursor = System.Windows.Forms.Cursors.Default;
            this._optZoom_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optZoom_4.Location = new System.Drawing.Point(8, 120);
            this._optZoom_4.Name = "_optZoom_4";
            this._optZoom_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optZoom_4.Size = new System.Drawing.Size(49, 17);
            this._optZoom_4.TabIndex = 9;
            this._optZoom_4.TabStop = true;
            this._optZoom_4.Text = "66%";
            this._optZoom_4.UseVisualStyleBackColor = false;
            this._optZoom_4.CheckedChanged += new System.EventHandler(this.Zoom_Changed);
            // 
            // _optZoom_3
            // 
            this._optZoom_3.BackColor = System.Drawing.SystemColors.Control;
            this._optZoom_3.Cursor = System.Windows.Forms.Cursors.Default;
            this._optZoom_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optZoom_3.Location = new System.Drawing.Point(8, 96);
            this._optZoom_3.Name = "_optZoom_3";
            this._optZoom_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optZoom_3.Size = new System.Drawing.Size(60, 17);
            this._optZoom_3.TabIndex = 8;
            this._optZoom_3.TabStop = true;
            this._optZoom_3.Text = "100%";
            this._optZoom_3.UseVisualStyleBackColor = false;
            this._optZoom_3.CheckedChanged += new System.EventHandler(this.Zoom_Changed);
            // 
            // _optZoom_2
            // 
            this._optZoom_2.BackColor = System.Drawing.SystemColors.Control;
            this._optZoom_2.Cursor = System.Windows.Forms.Cursors.Default;
            this._optZoom_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optZoom_2.Location = new System.Drawing.Point(8, 72);
            this._optZoom_2.Name = "_optZoom_2";
            this._optZoom_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optZoom_2.Size = new System.Drawing.Size(60, 17);
            this._optZoom_2.TabIndex = 7;
            this._optZoom_2.TabStop = true;
            this._optZoom_2.Text = "200%";
            this._optZoom_2.UseVisualStyleBackColor = false;
            this._optZoom_2.CheckedChanged += new System.EventHandler(this.Zoom_Changed);
            // 
            // fraZoom
            // 
            this.fraZoom.BackColor = System.Drawing.SystemColors.Control;
            this.fraZoom.Controls.Add(this.percent);
            this.fraZoom.Controls.Add(this._optZoom_6);
            this.fraZoom.Controls.Add(this._optZoom_5);
            this.fraZoom.Controls.Add(this._optZoom_4);
            this.fraZoom.Controls.Add(this._optZoom_3);
            this.fraZoom.Controls.Add(this._optZoom_2);
            this.fraZoom.Controls.Add(this._optZoom_1);
            this.fraZoom.Controls.Add(this._optZoom_0);
            this.fraZoom.Controls.Add(this.Label2);
            this.fraZoom.Controls.Add(this.Label1);
            this.fraZoom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraZoom.Location = new System.Drawing.Point(12, 12);
            this.fraZoom.Name = "fraZoom";
            this.fraZoom.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.fraZoom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraZoom.Size = new System.Drawing.Size(137, 193);
            this.fraZoom.TabIndex = 7;
            this.fraZoom.TabStop = false;
            this.fraZoom.Text = "Zoom to";
            // 
            // percent
            // 
            this.percent.Location = new System.Drawing.Point(67, 45);
            this.percent.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.percent.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.percent.Name = "percent";
            this.percent.Size = new System.Drawing.Size(45, 20);
            this.percent.TabIndex = 14;
            this.percent.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.percent.ValueChanged += new System.EventHandler(this.percent_ValueChanged);
            // 
            // _optZoom_1
            // 
            this._optZoom_1.BackColor = System.Drawing.SystemColors.Control;
            this._optZoom_1.Cursor = System.Windows.Forms.Cursors.Default;
            this._optZoom_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optZoom_1.Location = new System.Drawing.Point(8, 48);
            this._optZoom_1.Name = "_optZoom_1";
            this._optZoom_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optZoom_1.Size = new System.Drawing.Size(60, 17);
            this._optZoom_1.TabIndex = 6;
            this._optZoom_1.TabStop = true;
            this._optZoom_1.Text = "400%";
            this._optZoom_1.UseVisualStyleBackColor = false;
            this._optZoom_1.CheckedChanged += new System.EventHandler(this.Zoom_Changed);
            // 
            // _optZoom_0
            // 
            this._optZoom_0.BackColor = System.Drawing.SystemColors.Control;
            this._optZoom_0.Cursor = System.Windows.Forms.Cursors.Default;
            this._optZoom_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optZoom_0.Location = new System.Drawing.Point(8, 24);
            this._optZoom_0.Name = "_optZoom_0";
            this._optZoom_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optZoom_0.Size = new System.Drawing.Size(60, 17);
            this._optZoom_0.TabIndex = 5;
            this._optZoom_0.TabStop = true;
            this._optZoom_0.Text = "Fit";
            this._optZoom_0.UseVisualStyleBackColor = false;
            this._optZoom_0.CheckedChanged += new System.EventHandler(this.Zoom_Changed);
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(112, 50);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(23, 17);
            this.Label2.TabIndex = 13;
            this.Label2.Text = "%";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(64, 24);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(60, 17);
            this.Label1.TabIndex = 12;
            this.Label1.Text = "Percent:";
            // 
            // cmdOK
            // 
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(164, 18);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(65, 25);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ZoomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 225);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.fraZoom);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZoomForm";
            this.ShowIcon = false;
            this.Text = "ZoomForm";
            this.Load += new System.EventHandler(this.ZoomForm_Load);
            this.fraZoom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.percent)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ToolTip ToolTip1;
        public System.Windows.Forms.RadioButton _optZoom_6;
        public System.Windows.Forms.RadioButton _optZoom_5;
        public System.Windows.Forms.Button cmdCancel;
        public System.Windows.Forms.RadioButton _optZoom_4;
        public System.Windows.Forms.RadioButton _optZoom_3;
        public System.Windows.Forms.RadioButton _optZoom_2;
        public System.Windows.Forms.GroupBox fraZoom;
        public System.Windows.Forms.RadioButton _optZoom_1;
        public System.Windows.Forms.RadioButton _optZoom_0;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.NumericUpDown percent;
    }
}
