using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Presenter.Impl;
using VelroRa.Core.Service;
using VelroRa.Core.Service.Impl;
using VelroRa.Core.Service.Impl.Configuration;
using VelroRa.Core.View;
using Xunit;

namespace VelroRa.Tests.Core
{
    internal static class CoreTestHelper
    {
        public static readonly string ExampleFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Example.mct");

        public static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "velrora-" + Guid.NewGuid().ToString("N") + extension);
        }

        public static CoreServices NewServices(string settingsFile = null)
        {
            return new CoreServices(new PersistentSettingStorage(settingsFile ?? TempFile(".xml")), new ConfigValueHandler());
        }

        public static Project OpenCopyOfExample(CoreServices services)
        {
            var file = TempFile(".mct");
            File.Copy(ExampleFile, file);
            var info = services.ProjectService.LoadProject(file);
            Assert.False(info.HasErrors);
            return info.LoadedProject;
        }

        public static Frame CreateFrame(CoreServices services, FrameDataType type, int windowSize, int countX, int countY, int radius = 0, EndPackingType endPacking = EndPackingType.STG_1)
        {
            var options = services.FrameService.GetDefaultFrameOptions();
            options.FrameType = type;
            options.WindowSize = windowSize;
            options.WindowCountX = countX;
            options.WindowCountY = countY;
            options.FrameCornerRadius = radius;
            options.EndPacking = endPacking;
            Assert.False(services.FrameService.ValidateFrame(options).HasErrors);
            return services.FrameService.CreateFrame(options);
        }

        public static List<Cable> AddCables(CoreServices services, Frame frame, decimal diameter, int count, CableType type = CableType.Regular)
        {
            var created = new List<Cable>();
            var presenter = new CablePresenter(new FakeView(), services.CableService);
            presenter.CableCreated += c => created.Add((Cable)c);
            presenter.ShowAddCableView(null);
            presenter.SaveCableItem(new CableOptionsDto { Name = "C", Diameter = diameter, CableType = type, CableModuleSize = CableModuleSize.Auto, NumberOfCables = count });
            created.ForEach(c => services.FrameService.AddCable(frame, c));
            return created;
        }

        public static List<ICableModule> ModulesIn(Window window)
        {
            var frame = window.Frame;
            return frame.Cables.Cast<ICableModule>().Concat(frame.SpareBlocks).Concat(frame.EndPackings).Where(m => m.Window == window).ToList();
        }

        public static void AssertWindowFilled(CoreServices services, Window window)
        {
            Assert.Empty(services.FrameCalculationService.GetOverlappingModulesForWindow(window));
            Assert.Equal(window.Frame.FrameType.WindowWidth * window.Frame.FrameType.WindowSize, ModulesIn(window).Sum(m => m.Width * m.Height));
            Assert.Single(window.Frame.EndPackings, e => e.Window == window);
        }
    }

    internal class FakeView : ICableView, ICablesView, ISpareBlockView
    {
        public List<string> Errors = new List<string>();
        public CableOptionsDto CableOptions;
        public List<CableListItem> Cables;

        public void ShowErrorMessageToUser(string message)
        {
            Errors.Add(message);
        }

        public void ShowView(CableOptionsDto cableDto, IList<CableUserType> cableUserTypes, CableModuleTypeRestrictionDto[] cableModuleSizeRestrictions)
        {
            CableOptions = cableDto;
        }

        public void ShowView(CableModuleTypeRestrictionDto[] cableModuleSizeRestrictions, IList<CableUserType> userTypes, List<CableListItem> cables)
        {
            Cables = cables;
        }

        public void ShowView(SpareBlockOptions value, IList<SpareBlockTypeDto> spareBlocks, bool isNumberOfEnabled)
        {
        }
    }
}
