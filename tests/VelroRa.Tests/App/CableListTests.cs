using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Impl;
using VelroRa.View;
using VelroRa.View.UserControls;
using Xunit;
using static VelroRa.Tests.Core.CoreTestHelper;

namespace VelroRa.Tests.App
{
    public class CableListTests
    {
        private class ApplicationContext : IApplicationContext
        {
            public bool IsCableListActive { get { return true; } }
            public Project CurrentProject { get; set; }
            public Frame CurrentActiveFrame { get { return null; } }
            public Window CurrentActiveWindow { get { return null; } }

            public void SetStatusMessage(string message)
            {
            }
        }

        [Fact]
        public void CableTypedIntoTheGridAndSavedIsInTheProjectWithItsModuleSize()
        {
            var services = NewServices();
            Context.CableService = services.CableService;
            Context.FrameService = services.FrameService;
            var project = OpenCopyOfExample(services);
            var cableList = new CableList { AppContext = new ApplicationContext { CurrentProject = project } };
            var presenter = new CableListPresenter(cableList, services.CableService, services.FrameService);
            cableList.Presenter = presenter;
            presenter.ShowCablesView(project, "");
            var grid = cableList.Controls.Find("radGridView1", true).OfType<RadGridView>().Single();

            var row = grid.Rows.AddNew();
            row.Cells["Cable Name"].Value = "K9";
            row.Cells["Diameter"].Value = "20";
            row.Cells["Module Size"].Value = CableListModuleSizeValue.AUTO;
            Assert.True(cableList.SaveCables());

            var cable = project.Cables.Single(c => c.Name == "K9");
            Assert.Equal(20m, cable.Diameter);
            Assert.Equal(CableModuleSize.Size30, cable.CableModuleType.ModuleSize);
        }
    }
}
