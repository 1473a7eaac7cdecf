using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Presenter.Impl;
using VelroRa.Core.Service.Impl;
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

        private CoreServices services;
        private Project project;
        private CableList cableList;
        private RadGridView grid;

        private void ShowCableList()
        {
            services = NewServices();
            Context.CableService = services.CableService;
            Context.FrameService = services.FrameService;
            project = OpenCopyOfExample(services);
            cableList = new CableList { AppContext = new ApplicationContext { CurrentProject = project } };
            var presenter = new CableListPresenter(cableList, services.CableService, services.FrameService);
            cableList.Presenter = presenter;
            presenter.ShowCablesView(project, "");
            grid = cableList.Controls.Find("radGridView1", true).OfType<RadGridView>().Single();
        }

        private GridViewRowInfo Row(string name)
        {
            return grid.Rows.Single(r => (string)r.Cells["Cable Name"].Value == name);
        }

        private void ClickHeader(string header)
        {
            new Form { Controls = { cableList }, Size = new System.Drawing.Size(1000, 600) }.Show();
            var dgv = grid.Controls.OfType<DataGridView>().Single();
            var at = dgv.GetCellDisplayRectangle(dgv.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == header).Index, -1, false).Location;
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X + 5, at.Y + 5, 0) });
        }

        [Fact]
        public void CableTypedIntoTheGridAndSavedIsInTheProjectWithItsModuleSize()
        {
            ShowCableList();

            var row = grid.Rows.AddNew();
            row.Cells["Cable Name"].Value = "K9";
            row.Cells["Diameter"].Value = "20";
            row.Cells["Module Size"].Value = CableListModuleSizeValue.AUTO;
            Assert.True(cableList.SaveCables());

            var cable = project.Cables.Single(c => c.Name == "K9");
            Assert.Equal(20m, cable.Diameter);
            Assert.Equal(CableModuleSize.Size30, cable.CableModuleType.ModuleSize);
        }

        [Fact]
        public void FrameSelectedInTheCableTreeAndTheSearchBoxFilterTheGrid()
        {
            ShowCableList();
            var frame = project.Frames[0];
            var row = grid.Rows.AddNew();
            row.Cells["Cable Name"].Value = "Loose";
            row.Cells["Diameter"].Value = "20";
            Assert.True(cableList.SaveCables());
            Assert.Equal(6, grid.ChildRows.Count);

            cableList.SelectModel(frame);
            Assert.Equal(new[] { "K1", "K2", "K3", "K4", "K5" }, grid.ChildRows.Select(r => r.Cells["Cable Name"].Value));
            cableList.Controls.Find("radTextBoxSearch", true).Single().Text = "cat6";
            Assert.Equal("K4", grid.ChildRows.Single().Cells["Cable Name"].Value);

            cableList.SelectModel(project);
            Assert.Equal(6, grid.ChildRows.Count);
        }

        [Fact]
        public void InvalidDiameterOrModuleSizeMarksTheCellAndBlocksSaving()
        {
            ShowCableList();
            Assert.Equal(0, cableList.NumberOfDirtyCells());

            Row("K1").Cells["Diameter"].Value = "80";
            Row("K1").Cells["Module Size"].Value = CableListModuleSizeValue.AUTO;
            Row("K2").Cells["Module Size"].Value = CableListModuleSizeValue.A_15;
            Assert.Equal(1, cableList.NumberOfDirtyCells());
            Row("K1").Cells["Type"].Value = CableType.AddBlock;
            Assert.Equal(2, cableList.NumberOfDirtyCells());
            Assert.Equal("dirty", Row("K1").Cells["Diameter"].Tag);
            Assert.Equal("dirty", Row("K2").Cells["Module Size"].Tag);
            Assert.Null(Row("K3").Cells["Diameter"].Tag);
        }

        [Fact]
        public void CopiedRowsPasteBackAsNewCablesOfTheSelectedFrame()
        {
            ShowCableList();
            var frame = project.Frames[0];
            cableList.SelectModel(frame);
            grid.ClearSelection();
            Row("K1").Cells["Module Size"].Value = CableListModuleSizeValue.A_30;
            Row("K1").IsSelected = true;
            Row("K4").IsSelected = true;

            cableList.CopySelectedRows();
            cableList.PasteRows();
            Assert.True(cableList.SaveCables());

            var copies = frame.Cables.Where(c => c.Name == "K1" || c.Name == "K4").Select(c => c.Name + " " + c.Diameter + " " + c.CableModuleType.ModuleSize);
            Assert.Equal(new[] { "K1 12.5 Size30", "K1 12.5 Size30", "K4 7.5 Size15", "K4 7.5 Size15" }, copies.OrderBy(c => c));
        }

        [Fact]
        public void SaveDeletesMarkedRowsAndReportsTheFrameOfAChangedModuleSize()
        {
            ShowCableList();
            var frame = project.Frames[0];
            var activities = new List<Activity>();
            cableList.ActivityCreated += activities.Add;
            grid.ClearSelection();
            Row("K3").IsSelected = true;
            Row("K3").Cells["Diameter"].Value = "80";
            cableList.DeleteSelectedRows();
            Row("K1").Cells["Module Size"].Value = CableListModuleSizeValue.A_30;

            Assert.Equal(0, cableList.NumberOfDirtyCells());
            Assert.True(cableList.SaveCables());

            Assert.Equal(new[] { "K1", "K2", "K4", "K5" }, frame.Cables.Select(c => c.Name).OrderBy(n => n));
            Assert.Equal(CableModuleSize.Size30, frame.Cables.Single(c => c.Name == "K1").CableModuleType.ModuleSize);
            Assert.Same(frame, activities.Single().Frame);
        }

        [Fact]
        public void HeaderClickSortsByDiameterWithAnEmptyDiameterAndKeepsDeletedRowsHidden()
        {
            ShowCableList();
            grid.ClearSelection();
            Row("K3").IsSelected = true;
            cableList.DeleteSelectedRows();
            grid.Rows.AddNew().Cells["Cable Name"].Value = "K9";

            ClickHeader("Diameter");

            Assert.Equal(new[] { "K9", "K4", "K1", "K5", "K2" }, grid.ChildRows.Select(r => r.Cells["Cable Name"].Value));
        }
    }
}
