/*
 * A Windows Forms status strip with three labels: a free-text message, a frame or frame-count
 * label, and a cable-count label. SetStatusMessage writes only the message label.
 * UpdateFrameStatusInformation fills the other two from the given frame, or from the whole project
 * when no frame is given. InitializeComponent builds the strip; Dispose releases the designer
 * components.
 */
global using StatusBar = VelroRa.View.UserControls.StatusBar;

namespace VelroRa.View.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using VelroRa.Core.Domain;

    public class StatusBar : UserControlBase, IStatusBar
    {
        public StatusStrip staStatusBar;
        private ToolStripStatusLabel statusBarNoCables;
        private ToolStripStatusLabel statusBarFrameName;
        private ToolStripStatusLabel statusBarText;

        #region Design

        private IContainer components = null;

        public StatusBar()
        {
            this.InitializeComponent();
        }

        #endregion
        /// <summary>
        /// Sets status message.
        /// </summary>
        public void SetStatusMessage(string message)
        {
            this.statusBarText.Text = message;
        }

        /// <summary>
        /// Updates Frame Status information.
        /// </summary>
        /// <param name="frame">Frame</param>
        public void UpdateFrameStatusInformation(Project project, Frame frame, Window window)
        {
            string messageCables = "";
            string messageFrame = "";

                // A non-null frame takes priority, so the project argument is ignored whenever a
                // frame is passed.
                if (frame != null)
                {
                    messageFrame = frame.Name;
                    var frameDescription = frame.FrameDescription;

                    if (!string.IsNullOrEmpty(frameDescription))
                    {
                        // For example, name "F1" with description "Main" gives "F1 (Main)"; an
                        // empty or null description leaves just the name.
                        messageFrame += " (" + frameDescription + ")";
                    }

                    if (window != null)
                    {
                        // With a window, only the frame's cables whose Window equals it are
                        // counted.
                        messageCables = string.Format(
                            "No of cables: {0} in window: [{1}]", 
                            frame.Cables.Count(c => c.Window == window), 
                            window.Name);
                    }
                    else
                    {
                        messageCables = string.Format("No of cables: {0}", frame.Cables.Count);
                    }
                }
                else
                {
                    if (project != null)
                    {
                        // Adds project-level cables to every frame's cables: 3 project cables and
                        // frames holding 2 and 4 give 9.
                        messageCables = string.Format(
                            "No of cables: {0}",
                            project.Cables.Count() + project.Frames.Sum(f => f.Cables.Count()));
                        messageFrame = string.Format("No of frames: {0}", project.Frames.Count());
                    }
                    else
                    {
                        messageCables = string.Empty;
                        messageFrame = string.Empty;
                    }
                }

            // Both labels are always overwritten, so passing null project and frame clears them.
            this.statusBarFrameName.Text = messageFrame;
            this.statusBarNoCables.Text = messageCables;
        }

        #region IDispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.staStatusBar = new System.Windows.Forms.StatusStrip();
            this.statusBarText = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBarNoCables = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBarFrameName = new System.Windows.Forms.ToolStripStatusLabel();
            this.staStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // staStatusBar
            // 
            this.staStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarText,
            this.statusBarFrameName,
            this.statusBarNoCables});
            this.staStatusBar.Location = new System.Drawing.Point(0, 1);
            this.staStatusBar.Name = "staStatusBar";
            this.staStatusBar.Size = new System.Drawing.Size(643, 22);
            this.staStatusBar.TabIndex = 2;
            // 
            // statusBarText
            // 
            this.statusBarText.Name = "statusBarText";
            this.statusBarText.Size = new System.Drawing.Size(597, 17);
            this.statusBarText.Spring = true;
            this.statusBarText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusBarNoCables
            // 
            this.statusBarNoCables.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.statusBarNoCables.Name = "statusBarNoCables";
            this.statusBarNoCables.Size = new System.Drawing.Size(0, 17);
            // 
            // statusBarFrameName
            // 
            this.statusBarFrameName.Name = "statusBarFrameName";
            this.statusBarFrameName.Size = new System.Drawing.Size(0, 17);
            // 
            // StatusBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.staStatusBar);
            this.Name = "StatusBar";
            this.Size = new System.Drawing.Size(643, 23);
            this.staStatusBar.ResumeLayout(false);
            this.staStatusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
