using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using UpdateServer;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Presenter.Impl;
using VelroRa.Core.Service;
using VelroRa.Core.Service.Impl;
using VelroRa.Core.Service.Impl.Configuration;
using VelroRa.Core.Service.Report;
using VelroRa.Core.View;
using Xunit;

namespace VelroRa.Tests.App
{
    public class DialogTests
    {
        private static readonly string ExampleFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Example.mct");

        private readonly DialogViews views = new DialogViews();
        private readonly CoreServices services;
        private readonly MainPresenter main;
        private readonly SpareBlockPresenter spareBlockPresenter;
        private readonly ZoomPresenter zoomPresenter;
        private readonly OptionsPresenter optionsPresenter;
        private readonly ProjectPropertiesPresenter projectPropertiesPresenter;
        private readonly ExportDxfPresenter exportDxfPresenter;
        private readonly SplashPresenter splashPresenter;
        private readonly PrintPresenter printPresenter;

        public DialogTests()
        {
            services = new CoreServices(new PersistentSettingStorage(TempFile(".xml")), new ConfigValueHandler());
            var context = new PresenterContext();
            main = new MainPresenter(views, services, context);
            main.SpareBlockPresenter = spareBlockPresenter = new SpareBlockPresenter(views, services.SpareBlockService, context);
            main.ZoomPresenter = zoomPresenter = new ZoomPresenter(views);
            main.OptionsPresenter = optionsPresenter = new OptionsPresenter(views, services.ConfigurationService);
            main.ProjectPropertiesPresenter = projectPropertiesPresenter = new ProjectPropertiesPresenter(views);
            main.ExportDxfPresenter = exportDxfPresenter = new ExportDxfPresenter(views, services.CadService, services.ReportService);
            main.SplashPresenter = splashPresenter = new SplashPresenter(views, services.UpdateService);
            main.PrintPresenter = printPresenter = new PrintPresenter(views, services.ReportService, services.ConfigurationService);
            main.EndPackingView = views;
            views.EndPackingChosen = () => main.InsertEndPackings(3);
        }

        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "velrora-dialog-" + Guid.NewGuid().ToString("N") + extension);
        }

        private Frame OpenExample()
        {
            var file = TempFile(".mct");
            File.Copy(ExampleFile, file);
            main.OpenProject(file);
            main.ActiveFrame = main.CurrentProject.Frames[0];
            return main.ActiveFrame;
        }

        [Fact]
        public void SavedOptionsChangeTheCalculationSettings()
        {
            var updated = 0;
            optionsPresenter.OptionsUpdated += () => updated++;
            Assert.Equal(CableModuleSize.Size20, services.CableService.GetCableModuleType(12m, CableType.Regular).ModuleSize);

            main.ShowOptions();
            Assert.False(views.Options.PreferLargeSize);
            views.Options.PreferLargeSize = true;
            views.Options.RejectSize60 = true;
            optionsPresenter.Save(views.Options);

            Assert.Equal(1, updated);
            Assert.Equal(CableModuleSize.Size30, services.CableService.GetCableModuleType(12m, CableType.Regular).ModuleSize);
            Assert.False(services.SpareBlockService.GetSpareBlocksToFillWith().First(s => s.Key == "60/0").CanBeUsedForEntireRow);
            main.ShowOptions();
            Assert.True(views.Options.PreferLargeSize);
        }

        [Fact]
        public void ZoomValueIsSetThroughTheZoomDialog()
        {
            var changed = 0;
            main.ZoomChanged += () => changed++;

            main.ShowZoom(80, 100);
            Assert.Equal(new[] { 80, 100 }, views.Zoom);
            zoomPresenter.SetZoom(66);

            Assert.Equal(1, changed);
            Assert.Equal(66, main.CurrentZoomFactor);
        }

        [Fact]
        public void ZoomDialogFitsAZoomAboveItsMaximumAtTheMaximum()
        {
            var form = new VelroRa.View.ZoomForm { Presenter = zoomPresenter };
            Exception error = null;
            form.Shown += (s, e) =>
            {
                try
                {
                    form._optZoom_0.Checked = true;
                    form.cmdOK.PerformClick();
                }
                catch (Exception ex)
                {
                    error = ex;
                    form.Close();
                }
            };

            form.ShowView(500, 450);

            Assert.Null(error);
            Assert.Equal(400, main.CurrentZoomFactor);
        }

        [Fact]
        public void SpareBlocksAreInsertedOnTheDesktopAndEdited()
        {
            var frame = OpenExample();

            main.InsertNewSpareBlock();
            Assert.True(views.SpareBlockNumberEnabled);
            Assert.Equal(15, views.SpareBlockTypes.Count);
            var options = new SpareBlockOptions { NumberOfBlocks = 2, SelectedSpareBlock = views.SpareBlockTypes.Single(t => t.Key == "40/0") };
            Assert.False(spareBlockPresenter.ValidateSpareBlock(new SpareBlockOptions { NumberOfBlocks = 0, SelectedSpareBlock = options.SelectedSpareBlock }));
            Assert.True(spareBlockPresenter.ValidateSpareBlock(options));
            spareBlockPresenter.SaveSpareBlock(options);

            Assert.Equal(2, frame.SpareBlocks.Count);
            Assert.All(frame.SpareBlocks, s => Assert.True(s.UnPlaced && s.Frame == frame && s.X >= VelroRa.Core.Configuration.NEW_OBJECT_LEFT));
            Assert.NotEqual(frame.SpareBlocks[0].X, frame.SpareBlocks[1].X);
            Assert.True(main.IsProjectDirty);

            var block = frame.SpareBlocks[0];
            main.EditSpareBlock(block);
            Assert.False(views.SpareBlockNumberEnabled);
            Assert.Equal("40/0", views.SpareBlockOptions.SelectedSpareBlock.Key);
            spareBlockPresenter.SaveSpareBlock(new SpareBlockOptions { NumberOfBlocks = 1, SelectedSpareBlock = views.SpareBlockTypes.Single(t => t.Key == "60U") });

            Assert.Equal("60U", block.SpareBlockType.Key);
            Assert.Equal(2, frame.SpareBlocks.Count);
            Assert.Equal("60U", services.SpareBlockService.GetDefaultSpareBlockType().Key);
        }

        [Fact]
        public void SpareBlockFormShowsTheGivenNumberOfBlocksEachTime()
        {
            var types = services.SpareBlockService.GetValidSpareBlockTypesForInsertion();
            var options = new SpareBlockOptions { NumberOfBlocks = 1, SelectedSpareBlock = types.Single(t => t.Key == "40/0") };
            var shown = new List<string>();
            using (var form = new VelroRa.View.SpareBlockForm())
            {
                form.VisibleChanged += (s, e) =>
                {
                    if (form.Visible)
                    {
                        shown.Add(form.txtNumberOfBlocks.Text);
                        form.txtNumberOfBlocks.Text = "5";
                        form.BeginInvoke((Action)form.Close);
                    }
                };
                form.ShowView(options, types, true);
                form.ShowView(options, types, false);
            }

            Assert.Equal(new[] { "1", "1" }, shown);
        }

        [Fact]
        public void AnEditedSpareBlockIsRedrawnWithoutItsOldLabel()
        {
            var block = services.SpareBlockService.CreateSpareBlockFromType(services.SpareBlockService.GetTypeByKey("40/0"));
            var metaDraw = new BTIS.MetaDraw.MetaDraw();
            VelroRa.UI.MetaDraw.SpareBlockDrawer.DrawSpareBlock(metaDraw, block, VelroRa.UI.ColorScheme.ColorSchemeFactory.GetDefaultColorScheme(),
                0, 0, true, VelroRa.UI.MetaDraw.DrawMode.WindowEdit);
            Assert.True(metaDraw.get_ObjCount(BTIS.MetaDraw.ObjHandle.mdClientObjects) > 1);

            VelroRa.UI.MetaDraw.MetaDrawUtil.RemoveMetaDrawObject(metaDraw, block);

            Assert.Equal(0, metaDraw.get_ObjCount(BTIS.MetaDraw.ObjHandle.mdClientObjects));
        }

        [Fact]
        public void EndPackingsAreInsertedWithTheChosenNumber()
        {
            var frame = OpenExample();
            var before = frame.EndPackings.Count;

            main.InsertNewEndPackings();

            Assert.Equal(before + 3, frame.EndPackings.Count);
            Assert.All(frame.EndPackings, e => Assert.Same(frame, e.Frame));
            Assert.Empty(views.Errors);
        }

        [Fact]
        public void ProjectPropertiesAreSaved()
        {
            OpenExample();

            main.ShowProjectProperties();
            Assert.Equal("Demo", views.ProjectProperties.ProjectName);
            Assert.Equal("ACME", views.ProjectProperties.Client);
            projectPropertiesPresenter.Save(new ProjectPropertiesDto { ProjectName = "Harbour", CreatedBy = "A. B.", Client = "Port Ltd" });

            Assert.Equal("Harbour", main.CurrentProject.ProjectName);
            Assert.Equal("A. B.", main.CurrentProject.CreatedBy);
            Assert.Equal("Port Ltd", main.CurrentProject.Client);
            Assert.True(main.IsProjectDirty);
        }

        [Fact]
        public void DxfExportOfTheFrameWritesTheFile()
        {
            OpenExample();
            main.CalculateFrame();

            main.ShowExportDxf();
            Assert.True(exportDxfPresenter.ExportFrame);
            Assert.Equal("Frame 1.dxf", views.DxfFilename);
            Assert.Equal("Demo", views.DxfOptions.ProjectName);
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + views.DxfFilename);
            exportDxfPresenter.Export(views.DxfOptions, file);

            var text = File.ReadAllText(file);
            Assert.Contains("SECTION", text);
            Assert.Contains("EOF", text);
            Assert.Contains("Demo", text);
        }

        [Fact]
        public void UpdateCheckFindsTheNewerVersionOnTheUpdateServer()
        {
            var folder = Path.Combine(Path.GetTempPath(), "velrora-update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var latest = "3.2." + (services.ConfigurationService.GetCurrentBuildVersion() + 1);
            File.WriteAllText(Path.Combine(folder, "latest.txt"), "version=" + latest + "\nlink=http://www.vendor.example/velrora/setup.msi\n");
            var server = new UpdateHttpServer(folder, 0);
            server.Start();
            try
            {
                CheckForUpdatesThroughProxy(server.Port);
            }
            finally
            {
                server.Stop();
            }

            Assert.Equal(services.ConfigurationService.GetCurrentVersion(), views.SplashVersion);
            Assert.True(views.UpdateAvailable);
            Assert.False(views.UpdateError);
            Assert.Contains(latest, views.SplashMessage);
        }

        [Fact]
        public void UpdateCheckReportsANetworkErrorWhenNothingListens()
        {
            var server = new UpdateHttpServer(Path.GetTempPath(), 0);
            server.Start();
            server.Stop();

            CheckForUpdatesThroughProxy(server.Port);

            Assert.False(views.UpdateAvailable);
            Assert.True(views.UpdateError);
            Assert.Contains("could not be reached", views.SplashMessage);
        }

        private void CheckForUpdatesThroughProxy(int port)
        {
            var proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            try
            {
                main.ShowSplash();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }

        [Fact]
        public void PrintValidationRejectsARangeWithoutItsFrameOrWindow()
        {
            OpenExample();
            main.ActiveFrame = null;

            main.ShowPrint();
            Assert.Equal(new[] { false, false }, views.PrintRanges);
            Assert.False(printPresenter.Validate(ReportRangeType.CurrentFrame));
            Assert.False(printPresenter.Validate(ReportRangeType.CurrentWindow));
            Assert.Equal(2, views.Errors.Count);
            Assert.True(printPresenter.Validate(ReportRangeType.CurrentProject));
            Assert.Equal(3, printPresenter.BuildReports(true, true, true, ReportRangeType.CurrentProject).Count);

            printPresenter.Close(true);
            main.ShowPrint();
            Assert.True(views.PrintBlackAndWhite);
        }

        [Fact]
        public void OpeningAnExportedFileWithoutASystemOpenerDoesNotThrow()
        {
            printPresenter.OpenFile(TempFile(".pdf"));
        }

        private class DialogViews : IMainView, IOptionsView, IZoomView, ISpareBlockView, IEndPackingView, IProjectPropertiesView, IExportDxfView, ISplashView, IPrintView
        {
            public readonly List<string> Errors = new List<string>();
            public Action EndPackingChosen;
            public OptionsDto Options;
            public int[] Zoom;
            public SpareBlockOptions SpareBlockOptions;
            public IList<SpareBlockTypeDto> SpareBlockTypes;
            public bool SpareBlockNumberEnabled;
            public ProjectPropertiesDto ProjectProperties;
            public ExportDxfOptionsDto DxfOptions;
            public string DxfFilename;
            public string SplashVersion;
            public string SplashMessage;
            public bool UpdateAvailable;
            public bool UpdateError;
            public bool[] PrintRanges;
            public bool PrintBlackAndWhite;

            public MainSizeOptionsDto SizeOptions { get; set; }

            public MainSettingsDto Settings { set { } }

            public void ShowErrorMessageToUser(string message) { Errors.Add(message); }

            public void ShowMessageToUser(string message) { Errors.Add(message); }

            public void ShowStatusMessage(string message) { }

            public bool ShowQuestionToUser(string message) { return true; }

            public bool AskUserOkCancelQuestion(string p) { return true; }

            public void ShowView(OptionsDto dto) { Options = dto; }

            public void ShowView(int currentZoomFitValue, int currentZoomValue) { Zoom = new[] { currentZoomFitValue, currentZoomValue }; }

            public void ShowView(SpareBlockOptions value, IList<SpareBlockTypeDto> spareBlocks, bool isNumberOfEnabled)
            {
                SpareBlockOptions = value;
                SpareBlockTypes = spareBlocks;
                SpareBlockNumberEnabled = isNumberOfEnabled;
            }

            public void ShowView() { EndPackingChosen(); }

            public void ShowView(ProjectPropertiesDto projectPropertiesDto) { ProjectProperties = projectPropertiesDto; }

            public void ShowViewExportFrame(ExportDxfOptionsDto options, string defaultDirectory, string defaultFilename)
            {
                DxfOptions = options;
                DxfFilename = defaultFilename;
            }

            public void ShowViewExportProject(ExportDxfOptionsDto options, string defaultDirectory) { DxfOptions = options; }

            public void ShowView(string version, string updateMessage, bool updateAvailable, bool updateError)
            {
                SplashVersion = version;
                SplashMessage = updateMessage;
                UpdateAvailable = updateAvailable;
                UpdateError = updateError;
            }

            public void UpdateDownloadInfo(int progressProcent) { }

            public void ShowView(bool isCurrentWindowEnabled, bool isCurrentFrameEnabled, bool useBlackAndWhite)
            {
                PrintRanges = new[] { isCurrentWindowEnabled, isCurrentFrameEnabled };
                PrintBlackAndWhite = useBlackAndWhite;
            }

            public void ShowPreview(IList<IReportData> reports) { }
        }
    }
}
