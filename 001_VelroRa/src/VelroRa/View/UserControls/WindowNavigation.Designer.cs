namespace VelroRa.View.UserControls
{
    partial class WindowNavigation
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mdrNav = new BTIS.MetaDraw.MetaDraw();
            ((System.ComponentModel.ISupportInitialize)(this.mdrNav)).BeginInit();
            this.SuspendLayout();
            // 
            // mdrNav
            // 
            this.mdrNav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdrNav.Location = new System.Drawing.Point(0, 0);
            this.mdrNav.Name = "mdrNav";
            this.mdrNav.PictureType = BTIS.MetaDraw.PictureType.Whole;
            this.mdrNav.Size = new System.Drawing.Size(496, 385);
            this.mdrNav.TabIndex = 18;
            this.mdrNav.TextVAlign = BTIS.MetaDraw.TextVAlign.Bottom;
            this.mdrNav.WarningForUnsupportedOperatingSystem = false;
            this.mdrNav.DoubleClick += new System.EventHandler(this.mdrNav_DblClick);
            this.mdrNav.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mdrNav_MouseUpEvent);
            // 
            // WindowNavigation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mdrNav);
            this.Name = "WindowNavigation";
            this.Size = new System.Drawing.Size(496, 385);
            ((System.ComponentModel.ISupportInitialize)(this.mdrNav)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BTIS.MetaDraw.MetaDraw mdrNav;
    }
}
