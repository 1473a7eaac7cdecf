using System;
using System.Linq;
using System.Windows.Forms;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter.Dto;

namespace VelroRa.View.UserControls
{
    public partial class ActivityList : UserControl
    {
        public event FrameAction FrameSelected;

        public ActivityList()
        {
            InitializeComponent();
            lstActivities.DisplayMember = "Description";
        }

        public int Count
        {
            get { return lstActivities.Items.Count; }
        }

        public void AddActivity(Activity activity)
        {
            RemoveFrame(activity.Frame);
            lstActivities.Items.Insert(0, activity);
        }

        public void RemoveFrame(Frame frame)
        {
            foreach (var activity in lstActivities.Items.Cast<Activity>().Where(a => a.Frame == frame).ToList())
            {
                lstActivities.Items.Remove(activity);
            }
        }

        public void Clear()
        {
            lstActivities.Items.Clear();
        }

        private void lstActivities_DoubleClick(object sender, EventArgs e)
        {
            var activity = lstActivities.SelectedItem as Activity;
            if (activity != null && FrameSelected != null)
            {
                FrameSelected(activity.Frame);
            }
        }
    }
}
