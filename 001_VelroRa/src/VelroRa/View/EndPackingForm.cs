using System;
using VelroRa.Core.Presenter;
using VelroRa.Core.View;

namespace VelroRa.View
{
    public partial class EndPackingForm : BaseView, IEndPackingView
    {
        public IMainPresenter MainPresenter { get; set; }

        public EndPackingForm()
        {
            InitializeComponent();
        }

        public void ShowView()
        {
            numNumberOfEndPackings.Value = 1;
            ActiveControl = numNumberOfEndPackings;
            ShowDialog();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Close();
            MainPresenter.InsertEndPackings((int)numNumberOfEndPackings.Value);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
