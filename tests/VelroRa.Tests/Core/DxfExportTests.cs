using System.IO;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Presenter.Impl;
using VelroRa.Core.View;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using Xunit;
using static VelroRa.Tests.Core.CoreTestHelper;

namespace VelroRa.Tests.Core
{
    public class DxfExportTests
    {
        private class ExportView : IExportDxfView
        {
            public ExportDxfOptionsDto Options;
            public string FileName;

            public void ShowViewExportFrame(ExportDxfOptionsDto options, string defaultDirectory, string defaultFilename)
            {
                Options = options;
                FileName = defaultFilename;
            }

            public void ShowViewExportProject(ExportDxfOptionsDto options, string defaultDirectory)
            {
                Options = options;
            }
        }

        private static void AssertDrawingOf(string file, Frame frame, string projectName)
        {
            DxfModel model;
            using (var stream = File.OpenRead(file))
            {
                model = DxfReader.Read(stream);
            }
            var frameBlock = model.Blocks.Single(b => b.Name == "FRAMEBLOCK");
            Assert.Contains(frameBlock.Entities.OfType<DxfLwPolyline>(), p => p.Closed);
            var packing = model.Blocks.Single(b => b.Name == "PACKINGBLOCK").Entities;
            Assert.Equal(frame.Cables.Count, packing.OfType<DxfCircle>().Count());
            Assert.True(packing.OfType<DxfLwPolyline>().Count(p => p.Closed) >= frame.Cables.Count + frame.SpareBlocks.Count);
            var text = File.ReadAllText(file);
            Assert.Contains(frame.Name, text);
            Assert.Contains(projectName, text);
        }

        [Fact]
        public void ExportingTheCurrentFrameWritesItsDrawing()
        {
            var services = NewServices();
            var project = OpenCopyOfExample(services);
            var frame = project.Frames[0];
            services.FrameCalculationService.CalculateFrame(frame, false);
            var view = new ExportView();
            var presenter = new ExportDxfPresenter(view, services.CadService, services.ReportService);

            presenter.ShowView(project, frame);
            var file = Path.Combine(Path.GetTempPath(), view.FileName);
            presenter.Export(view.Options, file);

            AssertDrawingOf(file, frame, "Demo");
        }

        [Fact]
        public void ExportingTheProjectWritesOneDrawingPerCalculatedFrame()
        {
            var services = NewServices();
            var project = OpenCopyOfExample(services);
            var second = CreateFrame(services, FrameDataType.RGB, 100, 1, 1);
            project.AddFrame(second);
            AddCables(services, second, 20m, 3);
            foreach (var frame in project.Frames)
            {
                services.FrameCalculationService.CalculateFrame(frame, false);
            }
            var folder = TempFile("");
            Directory.CreateDirectory(folder);
            var view = new ExportView();
            var presenter = new ExportDxfPresenter(view, services.CadService, services.ReportService);

            presenter.ShowView(project, null);
            presenter.Export(view.Options, folder);

            Assert.Equal(2, Directory.GetFiles(folder, "*.dxf").Length);
            foreach (var frame in project.Frames)
            {
                AssertDrawingOf(Path.Combine(folder, frame.Name + ".dxf"), frame, "Demo");
            }
        }
    }
}
