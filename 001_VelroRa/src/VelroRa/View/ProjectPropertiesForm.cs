using System;
using System.Windows.Forms;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.View;

namespace VelroRa.View
{
    public partial class ProjectPropertiesForm : Form, IProjectPropertiesView
    {
        public IProjectPropertiesPresenter Presenter { get; set; }

        public ProjectPropertiesForm()
        {
            InitializeComponent();
        }

        public void ShowView(ProjectPropertiesDto projectPropertiesDto)
        {
            txtProjectName.Text = projectPropertiesDto.ProjectName ?? "";
            txtCreatedBy.Text = projectPropertiesDto.CreatedBy ?? "";
            txtClient.Text = projectPropertiesDto.Client ?? "";
            ShowDialog();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            var dto = new ProjectPropertiesDto
            {
                ProjectName = txtProjectName.Text.Trim(),
                CreatedBy = txtCreatedBy.Text.Trim(),
                Client = txtClient.Text.Trim()
            };
            Close();
            Presenter.Save(dto);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
