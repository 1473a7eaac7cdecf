using System;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Presenter.Impl;
using VelroRa.Core.Service;
using Xunit;
using static VelroRa.Tests.Core.CoreTestHelper;

namespace VelroRa.Tests.Core
{
    public class FrameRulesTests
    {
        [Fact]
        public void AutoWindowCountsGrowUntilAllCablesFit()
        {
            var services = NewServices();
            var frame = CreateFrame(services, FrameDataType.RGS, 160, 0, 1);
            Assert.True(frame.AutoMode);
            Assert.Equal(0, frame.NumberOfWindows);
            AddCables(services, frame, 50m, 12);

            Assert.Equal(CalculateResultCode.Success, services.FrameCalculationService.CalculateFrame(frame, false).ResultCode);

            Assert.False(frame.AutoMode);
            Assert.Equal(3, frame.WindowCountX);
            Assert.Equal(1, frame.WindowCountY);
            Assert.All(frame.Cables, c => Assert.False(c.UnPlaced));
            Assert.All(frame.AllWindows, w => AssertWindowFilled(services, w));
            Assert.Equal("RGS 4 galvanized 3x1", frame.FrameDescription);
        }

        [Fact]
        public void WindowCountsThatCannotGrowLeaveTheCablesThatDoNotFitOnTheDesktop()
        {
            var services = NewServices();
            var frame = CreateFrame(services, FrameDataType.RGS, 160, 1, 1);
            AddCables(services, frame, 50m, 6);

            var result = services.FrameCalculationService.CalculateFrame(frame, false);

            Assert.Equal(CalculateResultCode.FailedAllCablesDidntFit, result.ResultCode);
            Assert.Equal(4, frame.Cables.Count(c => !c.UnPlaced));
            Assert.Equal(1, frame.NumberOfWindows);

            var auto = CreateFrame(services, FrameDataType.RGS, 160, 0, 1);
            AddCables(services, auto, 50m, 130);
            result = services.FrameCalculationService.CalculateFrame(auto, false);
            Assert.Equal(CalculateResultCode.FailedAllCablesDidntFit, result.ResultCode);
            Assert.NotEqual(0, result.UnPositionedCables);
            Assert.Equal(result.UnPositionedCables, auto.Cables.Count(c => c.UnPlaced && c.X >= 1850));
        }

        [Fact]
        public void CableListModuleSizesAreAutoOrTheChosenSize()
        {
            var services = NewServices();
            var project = services.ProjectService.CreateNewProject();
            var presenter = new CableListPresenter(new FakeView(), services.CableService, services.FrameService);
            presenter.ShowCablesView(project, null);

            presenter.SaveChanges(new[]
            {
                new CableListItem { CableName = "A", Diameter = "9,5", ModuleType = CableType.Regular, ModuleSize = CableListModuleSizeValue.AUTO },
                new CableListItem { CableName = "B", Diameter = "30", ModuleType = CableType.Regular, ModuleSize = CableListModuleSizeValue.A_60 },
                new CableListItem { CableName = "C", Diameter = "101.5", ModuleType = CableType.Regular, ModuleSize = CableListModuleSizeValue.AUTO },
                new CableListItem { CableName = "D", Diameter = "30", ModuleType = CableType.AddBlockPlugged, ModuleSize = CableListModuleSizeValue.AUTO }
            });

            Assert.Equal(new[] { "15/9", "60/30", "120/100", "40/29-33" }, project.Cables.Select(c => c.CableModuleType.Key));
            Assert.All(project.Cables, c => Assert.Null(c.Frame));
        }

        [Fact]
        public void InvalidCablesAndFramesAreRejected()
        {
            var services = NewServices();
            var view = new FakeView();
            var presenter = new CablePresenter(view, services.CableService);
            Func<string, decimal, CableType, int, bool> valid = (name, diameter, type, count) =>
                presenter.ValidateCableItem(new CableOptionsDto { Name = name, Diameter = diameter, CableType = type, NumberOfCables = count });

            Assert.True(valid("K", 101.5m, CableType.Regular, 1));
            Assert.False(valid("", 10m, CableType.Regular, 1));
            Assert.False(valid("K", 3m, CableType.Regular, 1));
            Assert.False(valid("K", 102m, CableType.Regular, 1));
            Assert.False(valid("K", 70m, CableType.AddBlock, 1));
            Assert.False(valid("K", 50m, CableType.AddBlockPlugged, 1));
            Assert.False(valid("K", 10m, CableType.Regular, 0));
            Assert.Equal(6, view.Errors.Count);

            var listPresenter = new CableListPresenter(view, services.CableService, services.FrameService);
            listPresenter.ShowCablesView(services.ProjectService.CreateNewProject(), null);
            Assert.Throws<Exception>(() => listPresenter.SaveChanges(new[] { new CableListItem { CableName = "", Diameter = "10", ModuleSize = CableListModuleSizeValue.AUTO } }));

            Func<Action<FrameOptionsDto>, bool> frameValid = change =>
            {
                var options = services.FrameService.GetDefaultFrameOptions();
                change(options);
                return !services.FrameService.ValidateFrame(options).HasErrors;
            };
            Assert.True(frameValid(o => { }));
            Assert.False(frameValid(o => o.FrameName = ""));
            Assert.False(frameValid(o => o.WindowSize = 150));
            Assert.False(frameValid(o => o.WindowCountY = 7));
            Assert.False(frameValid(o => { o.FrameType = FrameDataType.RGSO; o.WindowCountY = 3; }));
            Assert.False(frameValid(o => { o.FrameType = FrameDataType.RGP; o.WindowSize = 160; }));
            Assert.False(frameValid(o => { o.FrameType = FrameDataType.RGSC; o.WindowSize = 100; o.FrameCornerRadius = 40; }));
            Assert.False(frameValid(o => { o.FrameType = FrameDataType.RGSC; o.FrameCornerRadius = 40; o.EndPacking = EndPackingType.STG_1; }));
        }

        [Fact]
        public void RoundFrameHoldsItsModulesWithoutEndPackingOrStayPlates()
        {
            var services = NewServices();
            var frame = CreateFrame(services, FrameDataType.RGP, 60, 1, 1);
            AddCables(services, frame, 20m, 4);

            Assert.Equal(CalculateResultCode.Success, services.FrameCalculationService.CalculateFrame(frame, false).ResultCode);

            var window = frame.Windows[0, 0];
            Assert.Equal(60, frame.FrameType.WindowWidth);
            Assert.Equal(20, frame.FrameType.RoundFrameOffset);
            Assert.Equal("100", frame.FrameType.FrameSize);
            Assert.Equal("RGP 100/60 galvanized 1x1", frame.FrameDescription);
            Assert.All(frame.Cables, c => Assert.Same(window, c.Window));
            Assert.Empty(frame.SpareBlocks);
            Assert.Empty(frame.EndPackings);
            Assert.Equal(0, services.FrameService.GetStayPlateCountForWindow(window));
            Assert.Empty(services.FrameCalculationService.GetOverlappingModulesForWindow(window));
        }

        [Fact]
        public void RgscFramesKeepRoundCornerBlocksInTheOuterCorners()
        {
            var services = NewServices();
            var frame = CreateFrame(services, FrameDataType.RGSC, 160, 2, 2, 40, EndPackingType.PTG_120);
            Assert.Equal(4, frame.SpareBlocks.Count(s => s.HasRoundCorner() && s.SpareBlockType.Key == "C40/20X20"));
            Assert.All(frame.SpareBlocks, s => Assert.NotEqual(CornerType.NONE, s.GetRoundedCorners()));
            AddCables(services, frame, 30m, 6);
            AddCables(services, frame, 12m, 10);

            Assert.Equal(CalculateResultCode.Success, services.FrameCalculationService.CalculateFrame(frame, false).ResultCode);

            Assert.Equal(4, frame.SpareBlocks.Count(s => s.HasRoundCorner()));
            Assert.All(frame.Cables, c => Assert.False(c.UnPlaced));
            Assert.All(frame.AllWindows, w => Assert.Empty(services.FrameCalculationService.GetOverlappingModulesForWindow(w)));
            var restored = services.XmlService.RestoreFrameFromXml(services.XmlService.GetXmlForFrame(frame));
            Assert.Equal(4, restored.SpareBlocks.Count(s => s.HasRoundCorner()));
            Assert.Equal(frame.SpareBlocks.Count, restored.SpareBlocks.Count);

            var stgFrame = CreateFrame(services, FrameDataType.RGSC, 160, 1, 1, 20);
            Assert.Equal("BOTTOM_LEFT_CORNER BOTTOM_RIGHT_CORNER", string.Join(" ", stgFrame.SpareBlocks.Select(s => s.GetRoundedCorners())));
        }

        [Fact]
        public void APlainSpareBlockInARoundCornerKeepsItsTypeWhenRestored()
        {
            var services = NewServices();
            var frame = CreateFrame(services, FrameDataType.RGSC, 160, 1, 1, 20);
            var window = frame.Windows[0, 0];
            services.FrameService.CreateAndInsertSpareBlock(frame, window, (window.Left + 50) / 10, (window.Top + 50) / 10, services.SpareBlockService.GetTypeByKey("30/0"));

            var restored = services.XmlService.RestoreFrameFromXml(services.XmlService.GetXmlForFrame(frame));

            Assert.Equal(new[] { "30/0", "C20/0", "C20/0" }, restored.SpareBlocks.Select(s => s.SpareBlockType.Key).OrderBy(k => k));
        }

        [Fact]
        public void SettingsAndFrameDefaultsPersistAcrossSessions()
        {
            var settingsFile = TempFile(".xml");
            var services = NewServices(settingsFile);
            services.ConfigurationService.SaveUserSetting(UserSetting.WorkDirectory, "/work/projects");
            services.ConfigurationService.SaveUserSetting(UserSetting.SpareBlockPreferLargeSize, true);
            CreateFrame(services, FrameDataType.RGSK, 220, 2, 1);

            var next = NewServices(settingsFile);

            Assert.Equal("/work/projects", next.ConfigurationService.GetStringUserSetting(UserSetting.WorkDirectory));
            Assert.True(next.ConfigurationService.GetBoolUserSetting(UserSetting.SpareBlockPreferLargeSize));
            var defaults = next.FrameService.GetDefaultFrameOptions();
            Assert.Equal(FrameDataType.RGSK, defaults.FrameType);
            Assert.Equal(220, defaults.WindowSize);
            Assert.Equal(726, next.ConfigurationService.GetCurrentBuildVersion());
        }
    }
}
