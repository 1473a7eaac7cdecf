using System.Windows.Forms;

namespace VelroRa.UI.Progress
{
    public partial class ProgressForm : Form, IProgressView
    {
        public ProgressForm()
        {
            InitializeComponent();
        }

        public void Show(int maxValue)
        {
            progressBar.Maximum = maxValue < 1 ? 1 : maxValue;
            progressBar.Value = 0;
            lblMessage.Text = "";
            Show();
            Refresh();
        }

        public void StepForward(string message)
        {
            if (progressBar.Value < progressBar.Maximum)
                progressBar.Value++;
            lblMessage.Text = message;
            Refresh();
        }
    }
}
