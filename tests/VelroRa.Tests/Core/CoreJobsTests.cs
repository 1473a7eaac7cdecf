using System.IO;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Presenter.Impl;
using VelroRa.Core.Service;
using VelroRa.Core.Service.Report;
using VelroRa.Core.Service.Report.Strategy;
using Xunit;
using static VelroRa.Tests.Core.CoreTestHelper;

namespace VelroRa.Tests.Core
{
    public class CoreJobsTests
    {
        [Fact]
        public void NewProjectIsEmptyAndTakesTheCableTypeListFromTheSettings()
        {
            var services = NewServices();
            services.ConfigurationService.SaveUserSetting(UserSetting.CableTypeListFile, "/data/cables.csv");

            var project = services.ProjectService.CreateNewProject();

            Assert.Equal("Untitled.mct", project.Name);
            Assert.Empty(project.Frames);
            Assert.Equal("/data/cables.csv", project.CableTypeListPath);
        }

        [Fact]
        public void OpeningTheExampleGivesItsFrameWithUnplacedCables()
        {
            var project = OpenCopyOfExample(NewServices());

            Assert.Equal("Demo", project.ProjectName);
            var frame = Assert.Single(project.Frames);
            Assert.Equal("Frame 1", frame.Name);
            Assert.Equal(FrameDataType.RGS, frame.FrameSpecification.FrameDataType);
            Assert.Equal(1, frame.NumberOfWindows);
            Assert.Equal("RGS 4 galvanized 1x1", frame.FrameDescription);
            Assert.Equal(5, frame.Cables.Count);
            Assert.All(frame.Cables, c => Assert.True(c.UnPlaced && c.Frame == frame));
        }

        [Fact]
        public void CalculatingPlacesTheCablesAndFillsTheRestOfTheFrameAndOfAWindow()
        {
            var services = NewServices();
            var frame = OpenCopyOfExample(services).Frames[0];

            Assert.Equal(CalculateResultCode.Success, services.FrameCalculationService.CalculateFrame(frame, false).ResultCode);
            Assert.All(frame.Cables, c => Assert.False(c.UnPlaced));
            Assert.NotEmpty(frame.SpareBlocks);
            AssertWindowFilled(services, frame.Windows[0, 0]);

            Assert.Equal(CalculateResultCode.Success, services.FrameCalculationService.CalculateWindow(frame.Windows[0, 0], true).ResultCode);
            Assert.All(frame.Cables, c => Assert.False(c.UnPlaced));
            AssertWindowFilled(services, frame.Windows[0, 0]);
        }

        [Fact]
        public void FillEmptySpaceKeepsTheCablesAndFillsTheWindow()
        {
            var services = NewServices();
            var frame = OpenCopyOfExample(services).Frames[0];
            services.FrameCalculationService.CalculateFrame(frame, false);
            var positions = frame.Cables.Select(c => c.X + "," + c.Y).ToList();
            frame.SpareBlocks.Clear();
            frame.EndPackings.Clear();

            Assert.Equal(CalculateResultCode.Success, services.FrameCalculationService.FillEmptySpace(frame.Windows[0, 0]).ResultCode);

            Assert.Equal(positions, frame.Cables.Select(c => c.X + "," + c.Y));
            AssertWindowFilled(services, frame.Windows[0, 0]);
        }

        [Fact]
        public void UndoingACalculationRestoresTheFrameSnapshot()
        {
            var services = NewServices();
            var frame = OpenCopyOfExample(services).Frames[0];
            var snapshot = services.XmlService.GetXmlForFrame(frame);
            services.FrameCalculationService.CalculateFrame(frame, false);

            var restored = services.XmlService.RestoreFrameFromXml(snapshot);

            Assert.Equal("Frame 1", restored.Name);
            Assert.Equal(5, restored.Cables.Count);
            Assert.All(restored.Cables, c => Assert.True(c.UnPlaced && c.Frame == restored));
            Assert.Empty(restored.SpareBlocks);
            Assert.Empty(restored.EndPackings);
        }

        [Fact]
        public void SavingAndReopeningKeepsFramesCablesAndPositions()
        {
            var services = NewServices();
            var project = OpenCopyOfExample(services);
            var frame = project.Frames[0];
            services.FrameCalculationService.CalculateFrame(frame, false);

            services.ProjectService.SaveProject(project);
            var reopened = services.ProjectService.LoadProject(project.File).LoadedProject.Frames.Single();

            Assert.Contains("artno=\"VR-", File.ReadAllText(project.File));
            Assert.Equal(frame.Name, reopened.Name);
            Assert.Equal(Describe(frame), Describe(reopened));
            Assert.Equal(frame.SpareBlocks.Count, reopened.SpareBlocks.Count);
            Assert.Single(reopened.EndPackings);
            AssertWindowFilled(services, reopened.Windows[0, 0]);
        }

        private static string[] Describe(Frame frame)
        {
            return frame.Cables.Select(c => c.Name + " " + c.CableModuleType.Key + " " + c.X + "," + c.Y + " " + c.Window.Name).ToArray();
        }

        [Fact]
        public void ImportingAProjectRenamesClashingFrames()
        {
            var services = NewServices();
            var main = OpenCopyOfExample(services);

            var result = services.ProjectService.MergeProjects(main, OpenCopyOfExample(services));

            Assert.Equal(new[] { "Frame 1", "Frame 1 - Renamed" }, main.Frames.Select(f => f.Name));
            Assert.Equal("Frame 1 - Renamed", Assert.Single(result.Renamedframes).UpdatedName);
            Assert.All(main.Frames, f => Assert.Same(main, f.Project));
        }

        [Fact]
        public void CablePresenterCreatesAndEditsCables()
        {
            var services = NewServices();
            var frame = OpenCopyOfExample(services).Frames[0];
            var view = new FakeView();
            var presenter = new CablePresenter(view, services.CableService);

            var created = AddCables(services, frame, 25m, 3);
            Assert.Equal(3, created.Select(c => c.X + "," + c.Y).Distinct().Count());
            Assert.All(created, c => Assert.Equal("40/24", c.CableModuleType.Key));

            Cable edited = null;
            presenter.CableEdited += c => edited = (Cable)c;
            presenter.ShowEditCableView(created[0], null);
            view.CableOptions.Name = "Edited";
            view.CableOptions.Diameter = 10m;
            view.CableOptions.CableModuleSize = CableModuleSize.Auto;
            Assert.True(presenter.ValidateCableItem(view.CableOptions));
            presenter.SaveCableItem(view.CableOptions);

            Assert.Same(created[0], edited);
            Assert.Equal("Edited", edited.Name);
            Assert.Equal("20/10", edited.CableModuleType.Key);
            Assert.Equal(8, frame.Cables.Count);
        }

        [Fact]
        public void SavingTheCableListCreatesTheFramesItNames()
        {
            var services = NewServices();
            var project = OpenCopyOfExample(services);
            var view = new FakeView();
            var presenter = new CableListPresenter(view, services.CableService, services.FrameService);
            Frame createdFrame = null;
            presenter.FrameCreated += f => createdFrame = (Frame)f;
            presenter.ShowCablesView(project, null);
            var items = view.Cables.ToList();
            items.Add(new CableListItem { CableName = "New", Diameter = "20", ModuleType = CableType.Regular, ModuleSize = CableListModuleSizeValue.AUTO, FrameName = "Frame 2" });
            items[0].FrameName = "Frame 2";
            items[0].FrameReference = null;

            presenter.SaveChanges(items);

            Assert.Equal(new[] { "Frame 1", "Frame 2" }, project.Frames.Select(f => f.Name));
            Assert.Same(project.Frames[1], createdFrame);
            Assert.Equal(new[] { "K1", "New" }, createdFrame.Cables.Select(c => c.Name).OrderBy(n => n));
            Assert.All(createdFrame.Cables, c => Assert.Same(createdFrame, c.Frame));
            Assert.Equal(4, project.Frames[0].Cables.Count);
        }

        [Fact]
        public void SavingACableListWithAnInvalidRowChangesNothing()
        {
            var services = NewServices();
            var project = OpenCopyOfExample(services);
            var view = new FakeView();
            var presenter = new CableListPresenter(view, services.CableService, services.FrameService);
            presenter.ShowCablesView(project, null);
            var items = view.Cables.ToList();
            items[0].CableName = "Renamed";
            items.Add(new CableListItem { CableName = "", Diameter = "20", ModuleType = CableType.Regular, ModuleSize = CableListModuleSizeValue.AUTO });

            Assert.Throws<System.Exception>(() => presenter.SaveChanges(items));

            Assert.NotEqual("Renamed", items[0].CableReference.Name);
        }

        [Fact]
        public void InsertedUBlockIsPlacedByTheCalculation()
        {
            var services = NewServices();
            var frame = OpenCopyOfExample(services).Frames[0];
            var presenter = new SpareBlockPresenter(new FakeView(), services.SpareBlockService, new PresenterContext());
            presenter.SpareBlockCreated += () => services.FrameService.AddSpareBlock(frame, presenter.CurrentSpareBlock);
            presenter.ShowInsertSpareBlock();
            var options = new SpareBlockOptions { NumberOfBlocks = 1, SelectedSpareBlock = services.SpareBlockService.GetTypeByKey("30U") };
            Assert.True(presenter.ValidateSpareBlock(options));
            presenter.SaveSpareBlock(options);

            var uBlock = Assert.Single(frame.SpareBlocks);
            Assert.Same(frame, uBlock.Frame);
            Assert.Equal(CalculateResultCode.Success, services.FrameCalculationService.CalculateFrame(frame, false).ResultCode);
            Assert.Contains(uBlock, frame.SpareBlocks);
            Assert.NotNull(uBlock.Window);
            AssertWindowFilled(services, frame.Windows[0, 0]);
        }

        [Fact]
        public void ReportDataForTheProjectComesFromTheCatalogue()
        {
            var services = NewServices();
            var project = OpenCopyOfExample(services);
            services.FrameCalculationService.CalculateFrame(project.Frames[0], false);
            var strategy = ReportStrategyFactory.GetReportStrategy(project);

            var order = services.ReportService.GetOrderReportData(ReportRangeType.CurrentProject, strategy);
            var overview = services.ReportService.GetOverviewReportData(ReportRangeType.CurrentProject, strategy);
            var packing = services.ReportService.GetPackingInstructionReportData(ReportRangeType.CurrentProject, strategy);

            Assert.All(order.Material, m => Assert.StartsWith("VR-", m.ReportArticleNo));
            Assert.Contains(order.Material, m => m.ReportDescription == "RGS 4 galvanized 1x1" && m.ReportPieces == 1);
            Assert.Contains(order.Material, m => m.ReportDescription == "Insert block 15" && m.ReportPieces == 4);
            Assert.Contains(order.Material, m => m.ReportDescription == "Stay plate, galvanized" && m.ReportPieces == 2);
            Assert.EndsWith(" Kg", order.TotalWeight);
            Assert.Equal("3.2.726", order.ProgramVersion);
            Assert.Equal(order.TotalWeight, Assert.Single(overview.Frames).FrameWeight);
            var window = Assert.Single(packing.Windows);
            Assert.Equal("RGS 4 galvanized 1x1", window.ReportFrameTypeName);
            Assert.Equal(2, window.StayPlatePositions.Count);
            Assert.Equal(new[] { "K1", "K2", "K3", "K4", "K5" }, window.Instructions.Where(i => i.Block != "").Select(i => i.Description).OrderBy(n => n));
        }
    }
}
