using System;
using System.Drawing;
using VelroRa.Core.Presenter;
using VelroRa.Core.View;

namespace VelroRa.View
{
    public partial class SplashForm : BaseView, ISplashView
    {
        public ISplashPresenter Presenter { get; set; }

        public SplashForm()
        {
            InitializeComponent();
        }

        public void ShowView(string version, string updateMessage, bool updateAvailable, bool updateError)
        {
            lblVersion.Text = "Version " + version;
            lblUpdateMessage.Text = updateMessage;
            lblUpdateMessage.ForeColor = updateError ? Color.DarkRed : SystemColors.ControlText;
            cmdUpdate.Visible = updateAvailable;
            cmdUpdate.Enabled = true;
            prgDownload.Visible = false;
            prgDownload.Value = 0;
            ShowDialog();
        }

        public void UpdateDownloadInfo(int progressProcent)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int>(UpdateDownloadInfo), progressProcent);
                return;
            }

            prgDownload.Value = Math.Max(0, Math.Min(100, progressProcent));
            lblUpdateMessage.Text = "Downloading the new version... " + prgDownload.Value + " %";
            prgDownload.Refresh();
            lblUpdateMessage.Refresh();
        }

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            cmdUpdate.Enabled = false;
            prgDownload.Visible = true;
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            Presenter.StartUpdate();
            Cursor = System.Windows.Forms.Cursors.Default;
            if (prgDownload.Value >= 100)
            {
                lblUpdateMessage.Text = "The new version was downloaded.";
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
