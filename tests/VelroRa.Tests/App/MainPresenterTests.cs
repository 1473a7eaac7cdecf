using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Presenter.Impl;
using VelroRa.Core.Service;
using VelroRa.Core.Service.Impl;
using VelroRa.Core.Service.Impl.Configuration;
using VelroRa.Core.View;
using VelroRa.View;
using VelroRa.View.UserControls;
using Xunit;

namespace VelroRa.Tests.App
{
    public class MainPresenterTests
    {
        private static readonly string ExampleFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Example.mct");

        private readonly MainViewFake view = new MainViewFake();
        private readonly DialogFake dialogs = new DialogFake();
        private readonly List<string> events = new List<string>();
        private readonly CoreServices services;
        private readonly MainPresenter presenter;

        public MainPresenterTests()
        {
            services = new CoreServices(new PersistentSettingStorage(TempFile(".xml")), new ConfigValueHandler());
            var context = new PresenterContext();
            presenter = new MainPresenter(view, services, context);
            var framePresenter = new FramePresenter(dialogs, services.FrameService, context);
            var cablePresenter = new CablePresenter(dialogs, services.CableService);
            dialogs.FramePresenter = framePresenter;
            dialogs.CablePresenter = cablePresenter;
            presenter.FramePresenter = framePresenter;
            presenter.CablePresenter = cablePresenter;
            presenter.CableListPresenter = new CableListPresenter(dialogs, services.CableService, services.FrameService);
            presenter.ModelCreated += () => events.Add("created " + presenter.CurrentModel.DomainType);
            presenter.ModelUpdated += () => events.Add("updated " + presenter.CurrentModel.DomainType);
            presenter.ModelDeleted += () => events.Add("deleted " + presenter.CurrentModel.DomainType);
            presenter.FrameCalculated += () => events.Add("frame calculated");
            presenter.SystemError += e => events.Add("error " + e.Message);
        }

        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "velrora-main-" + Guid.NewGuid().ToString("N") + extension);
        }

        private Frame OpenExample()
        {
            var file = TempFile(".mct");
            File.Copy(ExampleFile, file);
            presenter.OpenProject(file);
            presenter.ActiveFrame = presenter.CurrentProject.Frames[0];
            return presenter.ActiveFrame;
        }

        private Frame OpenAndCalculate()
        {
            var frame = OpenExample();
            presenter.CalculateFrame();
            return frame;
        }

        [Fact]
        public void NewProject()
        {
            presenter.CreateNewProject();

            Assert.True(presenter.HasProject);
            Assert.Equal("Untitled.mct", presenter.CurrentProject.Name);
            Assert.False(presenter.IsProjectDirty);
            Assert.Equal(new[] { "created Project" }, events);
            Assert.Equal(600, view.SizeOptions.WindowWidth);
        }

        [Fact]
        public void OpenTheExample()
        {
            var frame = OpenExample();

            Assert.Equal("Demo", presenter.CurrentProject.ProjectName);
            Assert.Equal("Frame 1", frame.Name);
            Assert.Equal(5, frame.Cables.Count);
            Assert.Empty(view.Errors);
            Assert.False(presenter.IsProjectDirty);
        }

        [Fact]
        public void InsertAFrame()
        {
            OpenExample();

            presenter.InsertNewFrame();

            Assert.Equal(2, presenter.CurrentProject.Frames.Count);
            var frame = presenter.CurrentProject.Frames[1];
            Assert.Same(frame, presenter.ActiveFrame);
            Assert.NotEqual("Frame 1", frame.Name);
            Assert.Same(presenter.CurrentProject, frame.Project);
            Assert.True(presenter.IsProjectDirty);
            Assert.Contains("created Frame", events);
        }

        [Fact]
        public void CalculatePlacesTheCables()
        {
            var frame = OpenAndCalculate();

            Assert.Contains("frame calculated", events);
            Assert.All(frame.Cables, c => Assert.False(c.UnPlaced));
            Assert.NotEmpty(frame.SpareBlocks);
            Assert.False(string.IsNullOrEmpty(frame.CalculateUndoXML));
            Assert.Empty(presenter.GetOverlappingModulesForCurrentWindow());
        }

        [Fact]
        public void UndoTheCalculation()
        {
            var frame = OpenAndCalculate();

            presenter.RestoreCurrentFrame();

            var restored = Assert.Single(presenter.CurrentProject.Frames);
            Assert.NotSame(frame, restored);
            Assert.Same(restored, presenter.ActiveFrame);
            Assert.Equal("Frame 1", restored.Name);
            Assert.Equal(5, restored.Cables.Count);
            Assert.All(restored.Cables, c => Assert.True(c.UnPlaced && c.Frame == restored));
            Assert.Empty(restored.SpareBlocks);
            Assert.Equal(new[] { "deleted Frame", "created Frame" }, events.Skip(events.Count - 2));
        }

        [Fact]
        public void SaveAndReopen()
        {
            OpenAndCalculate();
            var file = TempFile(".mct");

            presenter.SaveProject(file);

            Assert.False(presenter.IsProjectDirty);
            Assert.Equal(file, presenter.CurrentProject.File);
            presenter.OpenProject(file);
            var frame = Assert.Single(presenter.CurrentProject.Frames);
            Assert.All(frame.Cables, c => Assert.False(c.UnPlaced));
            Assert.NotEmpty(frame.SpareBlocks);
            Assert.Empty(view.Errors);
        }

        [Fact]
        public void ImportAProject()
        {
            OpenExample();

            presenter.ImportProject(ExampleFile);

            Assert.Equal(new[] { "Frame 1", "Frame 1 - Renamed" }, presenter.CurrentProject.Frames.Select(f => f.Name));
            Assert.Equal(10, presenter.CurrentProject.Frames.Sum(f => f.Cables.Count));
            Assert.Contains(view.Messages, m => m.Contains("Frame 1 - Renamed"));
            Assert.True(presenter.IsProjectDirty);
        }

        [Fact]
        public void RenameAndDeleteAFrame()
        {
            OpenExample();
            presenter.InsertNewFrame();
            var frame = presenter.ActiveFrame;

            Assert.False(presenter.ValidateRenameFrame(frame, "frame 1"));
            Assert.True(presenter.ValidateRenameFrame(frame, "Main transit"));
            presenter.RenameFrame(frame, "Main transit");
            Assert.Equal("Main transit", frame.Name);

            presenter.DeleteModel(frame);

            Assert.DoesNotContain(frame, presenter.CurrentProject.Frames);
            Assert.Null(presenter.ActiveFrame);
            Assert.Equal("deleted Frame", events.Last());
        }

        [Fact]
        public void CopyAndPasteAFrame()
        {
            var frame = OpenAndCalculate();

            presenter.PasteXml(presenter.GetCopyXmlForFrame(frame));

            Assert.Equal(2, presenter.CurrentProject.Frames.Count);
            var copy = presenter.CurrentProject.Frames[1];
            Assert.Equal("Frame 1 - Copy", copy.Name);
            Assert.Equal(5, copy.Cables.Count);
            Assert.All(copy.Cables, c => Assert.False(c.UnPlaced));
            Assert.Equal("created Frame", events.Last());
        }

        [Fact]
        public void AddACableThroughTheCableDialog()
        {
            var frame = OpenExample();
            dialogs.NewCable = new CableOptionsDto { Name = "K6", Diameter = 22, CableType = CableType.Regular, CableModuleSize = CableModuleSize.Auto, NumberOfCables = 2 };

            presenter.InsertCable();

            Assert.Equal(7, frame.Cables.Count);
            var cable = frame.Cables.Last();
            Assert.Equal("K6", cable.Name);
            Assert.Same(frame, cable.Frame);
            Assert.True(cable.UnPlaced);
            Assert.True(presenter.IsProjectDirty);
            Assert.Equal("created Cable", events.Last());
        }

        [Fact]
        public void MoveAModule()
        {
            var frame = OpenAndCalculate();
            var window = frame.Windows[0, 0];
            presenter.ActiveWindow = window;
            var cable = frame.Cables.First();

            presenter.MoveModel(cable, 2500, 300, 2700, 500);

            Assert.Null(cable.Window);
            Assert.Equal(2500, cable.X);
            Assert.Equal(300, cable.Y);

            presenter.MoveModel(cable, 400 + 100, 400 + 200, 700, 800);

            Assert.Same(window, cable.Window);
            Assert.Equal(window.Left + 100, cable.X);
            Assert.Equal(window.Top + 200, cable.Y);
            Assert.True(presenter.IsProjectDirty);
            Assert.Empty(view.Errors);
        }

        private MainForm ShowMainWindow()
        {
            Context.CableService = services.CableService;
            Context.FrameService = services.FrameService;
            var form = new MainForm { ConfigurationService = services.ConfigurationService };
            var mainPresenter = new MainPresenter(form, services, new PresenterContext());
            var cableListPresenter = new CableListPresenter(form.CableList, services.CableService, services.FrameService);
            form.CableList.Presenter = cableListPresenter;
            mainPresenter.CableListPresenter = cableListPresenter;
            form.Presenter = mainPresenter;
            var file = TempFile(".mct");
            File.Copy(ExampleFile, file);
            mainPresenter.OpenProject(file);
            return form;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        [Fact]
        public void MenuShortcutsAreDetachedOnlyWhileAFrameNameIsEdited()
        {
            var form = ShowMainWindow();
            var tree = Find<NavigationTree>(form, "navigationTree");
            var save = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .Single(i => Equals(i.Tag, Command.SaveProject));
            var projectNode = tree.trvTreeView.SelectedNode;

            projectNode.BeginEdit();
            Assert.Equal(Keys.Control | Keys.S, save.ShortcutKeys);

            tree.trvTreeView.SelectedNode = projectNode.Nodes[0];
            projectNode.Nodes[0].BeginEdit();
            Assert.Equal(Keys.None, save.ShortcutKeys);
            projectNode.Nodes[0].EndEdit(false);
            Assert.Equal(Keys.Control | Keys.S, save.ShortcutKeys);
        }

        [Fact]
        public void AnEmptyNavigationTreeHasAnEmptySelection()
        {
            Assert.Empty(new NavigationTree().CurrentSelectedList);
        }

        [Fact]
        public void ImportKeepsTheFramesToRecalculate()
        {
            var form = ShowMainWindow();
            var frame = form.Presenter.CurrentProject.Frames[0];
            form.Presenter.InsertCables();
            var grid = Find<RadGridView>(form.CableList, "radGridView1");
            grid.Rows.Single(r => (string)r.Cells["Cable Name"].Value == "K1").Cells["Module Size"].Value = CableListModuleSizeValue.A_30;
            Assert.True(form.CableList.SaveCables());
            var other = TempFile(".mct");
            File.WriteAllText(other, File.ReadAllText(ExampleFile).Replace("Frame 1", "Frame 2"));

            form.Presenter.ImportProject(other);

            Assert.Equal(2, form.Presenter.CurrentProject.Frames.Count);
            Assert.Equal(1, Find<ActivityList>(form, "activityList").Count);
            var tree = Find<NavigationTree>(form, "navigationTree");
            Assert.Equal("FrameAttension", tree.trvTreeView.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Tag == frame).ImageKey);
        }

        private class MainViewFake : IMainView
        {
            public List<string> Errors = new List<string>();
            public List<string> Messages = new List<string>();

            public MainSizeOptionsDto SizeOptions { get; set; }
            public MainSettingsDto Settings { get; set; }

            public void ShowErrorMessageToUser(string message)
            {
                Errors.Add(message);
            }

            public void ShowMessageToUser(string message)
            {
                Messages.Add(message);
            }

            public void ShowStatusMessage(string message)
            {
            }

            public bool ShowQuestionToUser(string message)
            {
                return false;
            }

            public bool AskUserOkCancelQuestion(string p)
            {
                return true;
            }
        }

        private class DialogFake : IFrameView, ICableView, ICablesView
        {
            public IFramePresenter FramePresenter;
            public ICablePresenter CablePresenter;
            public CableOptionsDto NewCable;

            public void ShowErrorMessageToUser(string message)
            {
                throw new InvalidOperationException(message);
            }

            public void ShowView(FrameOptionsDto dto, string title, IList<IFrameSpecification> frameTypes)
            {
                Assert.True(FramePresenter.ValidateFrame(dto));
                FramePresenter.SaveFrame(dto);
            }

            public void ShowView(CableOptionsDto cableDto, IList<CableUserType> cableUserTypes, CableModuleTypeRestrictionDto[] cableModuleSizeRestrictions)
            {
                Assert.True(CablePresenter.ValidateCableItem(NewCable));
                CablePresenter.SaveCableItem(NewCable);
            }

            public void ShowView(CableModuleTypeRestrictionDto[] cableModuleSizeRestrictions, IList<CableUserType> userTypes, List<CableListItem> cables)
            {
            }
        }
    }
}
