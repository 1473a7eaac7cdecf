using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Service;
using VelroRa.Core.View;
using VelroRa.UI;
using VelroRa.UI.MetaDraw;
using VelroRa.View.UserControls;

namespace VelroRa.View
{
    public partial class MainForm : Form, IMainView, IApplicationContext, IMenu
    {
        private const string FileFilter = "VelroRa projects (*.mct)|*.mct|All files (*.*)|*.*";
        private const int MaxRecentFiles = 8;

        public event UserControls.CommandAction CommandIssued;
        public event OpenProjectAction OpenProject;
        public event VisualPartAction VisualPartChanged;

        private IMainPresenter presenter;
        private IConfigurationService configurationService;
        private readonly Dictionary<Command, List<ToolStripItem>> commandItems = new Dictionary<Command, List<ToolStripItem>>();
        private readonly Dictionary<ToolStripMenuItem, Keys> shortcuts = new Dictionary<ToolStripMenuItem, Keys>();
        private readonly HashSet<Frame> attentionFrames = new HashSet<Frame>();
        private List<string> recentFiles = new List<string>();
        private ToolStripMenuItem mnuRecent;
        private string workingDirectory;
        private bool shortcutsAttached = true;
        private bool cableListChanged;
        private int treeWidth = Core.Configuration.DefaultMainWindowVerticalSplitterLeftPosition;
        private int navigationHeight = Core.Configuration.MainWindowHorizontalSplitterTopPosition;
        private IDomainObject selectedModel;

        public MainForm()
        {
            InitializeComponent();
            BuildMenuAndToolbar();

            navigationTree.AppContext = this;
            cableTree.AppContext = this;
            cableTree.EventSource = Source.CableTree;
            visualEdit.AppContext = this;
            windowNavigation.AppContext = this;
            statusBar.AppContext = this;
            cableList.AppContext = this;

            navigationTree.FrameRenamed += OnFrameRenamed;
            navigationTree.CommandIssued += OnCommandWithModel;
            navigationTree.ModelSelected += OnModelSelected;
            navigationTree.StartTextEdit += DetachShortCutCommands;
            navigationTree.EndTextEdit += AttachShortCutCommands;
            cableTree.ModelSelected += m => cableList.SelectModel(m);
            frameList.FrameRenamed += OnFrameRenamed;
            frameList.FrameSelected += f => SelectAndShow(f);
            frameList.CommandIssued += OnCommandWithModel;
            frameList.lvwFrames.BeforeLabelEdit += (s, e) => DetachShortCutCommands();
            frameList.lvwFrames.AfterLabelEdit += (s, e) => AttachShortCutCommands();
            frameList.lvwFrames.SelectedIndexChanged += (s, e) => OnFrameListSelectionChanged();
            visualEdit.WindowSelected += OnWindowSelected;
            visualEdit.CommandIssued += OnCommandWithModel;
            visualEdit.ModelSelected += OnVisualModelSelected;
            visualEdit.MoveModel += OnMoveModel;
            windowNavigation.WindowSelected += OnWindowSelected;
            cableList.Cancel += OnCableListCancel;
            cableList.CableCreated += m => cableListChanged = true;
            cableList.CableUpdated += m => cableListChanged = true;
            cableList.CableDeleted += m => cableListChanged = true;
            cableList.FrameCreated += OnCableListFrameCreated;
            cableList.ActivityCreated += OnActivityCreated;
            activityList.FrameSelected += OnActivityFrameSelected;
            MetaDrawHandler.NewDrawingCreated += () => visualEdit.ClearPastedObjects();

            CommandIssued += OnCommand;
            OpenProject += (item, source, filename) => Presenter.OpenProject(filename);
            VisualPartChanged += OnVisualPartChanged;
            SetState(ApplicationState.Empty);
        }

        public CableList CableList
        {
            get { return cableList; }
        }

        public IMainPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                navigationTree.Presenter = value as INavigationTreePresenter;
                cableTree.Presenter = value as INavigationTreePresenter;
                frameList.Presenter = value as IFrameListPresenter;
                visualEdit.Presenter = value as IVisualEditPresenter;
                presenter.ModelCreated += OnPresenterModelCreated;
                presenter.ModelUpdated += OnPresenterModelUpdated;
                presenter.ModelDeleted += OnPresenterModelDeleted;
                presenter.FrameCalculated += OnFrameCalculated;
                presenter.FrameCalculatedFailed += OnFrameCalculated;
                presenter.WindowCalculated += OnWindowCalculated;
                presenter.WindowCalculatedFailed += OnWindowCalculated;
                presenter.ZoomChanged += () => visualEdit.ZoomToFactor(presenter.CurrentZoomFactor);
                presenter.SystemError += OnSystemError;
            }
        }

        public IConfigurationService ConfigurationService
        {
            get { return configurationService; }
            set
            {
                configurationService = value;
                recentFiles = (value.GetStringArrayUserSetting(UserSetting.MostRecentOpenedFiles) ?? new string[0]).ToList();
                BuildRecentMenu();
            }
        }

        private ApplicationState State { get; set; }

        #region IMainView

        public void ShowErrorMessageToUser(string message)
        {
            MessageBoxHelper.ShowErrorMessageBox(message);
        }

        public void ShowMessageToUser(string message)
        {
            MessageBoxHelper.ShowInformationMessageBox(message);
        }

        public void ShowStatusMessage(string message)
        {
            statusBar.SetStatusMessage(message);
        }

        public bool ShowQuestionToUser(string message)
        {
            return MessageBox.Show(this, message, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public bool AskUserOkCancelQuestion(string p)
        {
            return MessageBox.Show(this, p, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        public MainSizeOptionsDto SizeOptions
        {
            get
            {
                var bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
                return new MainSizeOptionsDto
                {
                    WindowLeftPosition = bounds.Left,
                    WindowTopPosition = bounds.Top,
                    WindowWidth = bounds.Width,
                    WindowHeight = bounds.Height,
                    VerticalSplitterLeftPosition = treeWidth,
                    HorizontalSplitterTopPosition = navigationHeight,
                    WindowState = WindowState == FormWindowState.Minimized ? 0 : (int)WindowState
                };
            }
            set
            {
                var bounds = new Rectangle(value.WindowLeftPosition, value.WindowTopPosition, value.WindowWidth, value.WindowHeight);
                if (!Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
                {
                    bounds.Location = new Point(50, 50);
                }
                Bounds = bounds;
                WindowState = (FormWindowState)value.WindowState;
                treeWidth = value.VerticalSplitterLeftPosition;
                navigationHeight = value.HorizontalSplitterTopPosition;
                SetSplitterDistance(splitMain, treeWidth);
                SetSplitterDistance(splitRight, navigationHeight);
            }
        }

        private static void SetSplitterDistance(SplitContainer split, int distance)
        {
            var size = split.Orientation == Orientation.Vertical ? split.Width : split.Height;
            var max = size - split.Panel2MinSize - split.SplitterWidth;
            if (!split.Panel1Collapsed && max > split.Panel1MinSize)
            {
                split.SplitterDistance = Math.Max(split.Panel1MinSize, Math.Min(distance, max));
            }
        }

        private void Splitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (sender == splitMain && !splitMain.Panel1Collapsed)
            {
                treeWidth = splitMain.SplitterDistance;
            }
            else if (sender == splitRight && !splitRight.Panel1Collapsed)
            {
                navigationHeight = splitRight.SplitterDistance;
            }
        }

        public MainSettingsDto Settings
        {
            set { workingDirectory = value.CurrentUserWorkingDirectory; }
        }

        #endregion

        #region IApplicationContext

        public bool IsCableListActive
        {
            get { return State == ApplicationState.CableList; }
        }

        public Project CurrentProject
        {
            get { return Presenter.CurrentProject; }
        }

        public Frame CurrentActiveFrame
        {
            get { return Presenter.ActiveFrame; }
        }

        public Window CurrentActiveWindow
        {
            get { return Presenter.ActiveWindow; }
        }

        public void SetStatusMessage(string message)
        {
            statusBar.SetStatusMessage(message);
        }

        #endregion

        #region IMenu

        private void BuildMenuAndToolbar()
        {
            var file = AddMenu("&File");
            AddCommand(file, "&New", Command.NewProject, Keys.Control | Keys.N);
            AddCommand(file, "&Open...", Command.OpenProject, Keys.Control | Keys.O);
            AddCommand(file, "&Import...", Command.ImportProject);
            AddCommand(file, "&Save", Command.SaveProject, Keys.Control | Keys.S);
            AddCommand(file, "Save &As...", Command.SaveProjectAs);
            AddCommand(file, "&Close", Command.CloseProject);
            file.DropDownItems.Add(new ToolStripSeparator());
            AddCommand(file, "&Print...", Command.ShowPrint, Keys.Control | Keys.P);
            AddCommand(file, "Print Pre&view...", Command.ShowPreview);
            AddCommand(file, "Export &DXF...", Command.ShowExportDxf);
            file.DropDownItems.Add(new ToolStripSeparator());
            mnuRecent = new ToolStripMenuItem("&Recent Projects");
            file.DropDownItems.Add(mnuRecent);
            file.DropDownItems.Add(new ToolStripSeparator());
            AddCommand(file, "E&xit", Command.Exit);

            var edit = AddMenu("&Edit");
            AddCommand(edit, "&Undo Calculation", Command.UndoCalculate, Keys.Control | Keys.Z);
            edit.DropDownItems.Add(new ToolStripSeparator());
            AddCommand(edit, "Cu&t", Command.Cut, Keys.Control | Keys.X);
            AddCommand(edit, "&Copy", Command.Copy, Keys.Control | Keys.C);
            AddCommand(edit, "&Paste", Command.Paste, Keys.Control | Keys.V);
            AddCommand(edit, "&Delete", Command.Delete);
            edit.DropDownItems.Add(new ToolStripSeparator());
            AddCommand(edit, "Copy &Image", Command.CopyImage);
            edit.DropDownItems.Add(new ToolStripSeparator());
            AddCommand(edit, "P&roperties...", Command.Properties);

            var view = AddMenu("&View");
            AddCommand(view, "Zoom &In", Command.ZoomIn, Keys.Control | Keys.Add);
            AddCommand(view, "Zoom &Out", Command.ZoomOut, Keys.Control | Keys.Subtract);
            AddCommand(view, "Zoom to &Fit", Command.ZoomToFit);
            AddCommand(view, "&Zoom...", Command.ShowZoom);
            view.DropDownItems.Add(new ToolStripSeparator());
            AddVisualPart(view, "&Toolbar", VisualPart.Toolbar);
            AddVisualPart(view, "&Navigation Tree", VisualPart.NavigationTree);
            AddVisualPart(view, "&Status Bar", VisualPart.StatusBar);

            var insert = AddMenu("&Insert");
            AddCommand(insert, "&Frame...", Command.InsertNewFrame);
            AddCommand(insert, "&Cable List", Command.InsertCables);
            var cable = new ToolStripMenuItem("C&able...");
            cable.Click += (s, e) => Presenter.InsertCable();
            insert.DropDownItems.Add(cable);
            commandItems[Command.InsertCables].Add(cable);
            AddCommand(insert, "&Spare Block...", Command.InsertNewSpareBlock);
            AddCommand(insert, "&End Packings...", Command.InsertNewEndPackings);

            var arrange = AddMenu("&Arrange");
            AddCommand(arrange, "Bring to &Front", Command.MoveFront);
            AddCommand(arrange, "Bring &Forward", Command.MoveOneUp);
            AddCommand(arrange, "Send &Backward", Command.SendOneDown);
            AddCommand(arrange, "Send to &Back", Command.SendBack);

            var tools = AddMenu("&Tools");
            AddCommand(tools, "&Calculate", Command.Calculate, Keys.F5);
            AddCommand(tools, "&Fill Empty Space", Command.FillEmptySpace);
            tools.DropDownItems.Add(new ToolStripSeparator());
            AddCommand(tools, "&Options...", Command.ShowOptions);

            var help = AddMenu("&Help");
            AddCommand(help, "&Help", Command.ShowHelp, Keys.F1);
            AddCommand(help, "&About...", Command.ShowSplash);

            AddButtons("New", Command.NewProject, "Open", Command.OpenProject, "Save", Command.SaveProject);
            AddButtons("Cut", Command.Cut, "Copy", Command.Copy, "Paste", Command.Paste, "Delete", Command.Delete);
            AddButtons("Frame", Command.InsertNewFrame, "Cables", Command.InsertCables, "Spare Block", Command.InsertNewSpareBlock, "End Packings", Command.InsertNewEndPackings);
            AddButtons("Calculate", Command.Calculate, "Fill", Command.FillEmptySpace, "Undo", Command.UndoCalculate);
            AddButtons("Zoom In", Command.ZoomIn, "Zoom Out", Command.ZoomOut, "Fit", Command.ZoomToFit, "Zoom", Command.ShowZoom, "Image", Command.CopyImage);
            AddButtons("Front", Command.MoveFront, "Forward", Command.MoveOneUp, "Backward", Command.SendOneDown, "Back", Command.SendBack);
            AddButtons("Print", Command.ShowPrint, "Preview", Command.ShowPreview, "DXF", Command.ShowExportDxf, "Options", Command.ShowOptions, "Help", Command.ShowHelp);
        }

        private ToolStripMenuItem AddMenu(string text)
        {
            var menu = new ToolStripMenuItem(text);
            menuStrip.Items.Add(menu);
            return menu;
        }

        private void AddCommand(ToolStripMenuItem menu, string text, Command command, Keys keys = Keys.None)
        {
            var item = new ToolStripMenuItem(text) { Tag = command, ShortcutKeys = keys };
            item.Click += (s, e) => RaiseCommand(command);
            menu.DropDownItems.Add(item);
            Register(command, item);
            if (keys != Keys.None)
            {
                shortcuts.Add(item, keys);
            }
        }

        private void AddButtons(params object[] textAndCommands)
        {
            if (toolStrip.Items.Count > 0)
            {
                toolStrip.Items.Add(new ToolStripSeparator());
            }

            for (var i = 0; i < textAndCommands.Length; i += 2)
            {
                var command = (Command)textAndCommands[i + 1];
                var button = new ToolStripButton((string)textAndCommands[i]) { Tag = command, DisplayStyle = ToolStripItemDisplayStyle.Text };
                button.Click += (s, e) => RaiseCommand(command);
                toolStrip.Items.Add(button);
                Register(command, button);
            }
        }

        private void Register(Command command, ToolStripItem item)
        {
            if (!commandItems.ContainsKey(command))
            {
                commandItems.Add(command, new List<ToolStripItem>());
            }

            commandItems[command].Add(item);
        }

        private void AddVisualPart(ToolStripMenuItem menu, string text, VisualPart part)
        {
            var item = new ToolStripMenuItem(text) { Checked = true, CheckOnClick = true };
            item.Click += (s, e) =>
            {
                if (VisualPartChanged != null) VisualPartChanged(part, item.Checked);
            };
            menu.DropDownItems.Add(item);
        }

        private void RaiseCommand(Command command)
        {
            if (CommandIssued != null) CommandIssued(command, Source.Menu);
        }

        private void BuildRecentMenu()
        {
            mnuRecent.DropDownItems.Clear();
            foreach (var filename in recentFiles)
            {
                var item = new ToolStripMenuItem(filename);
                var file = filename;
                item.Click += (s, e) =>
                {
                    if (OpenProject != null) OpenProject(Command.OpenProject, Source.Menu, file);
                };
                mnuRecent.DropDownItems.Add(item);
            }

            mnuRecent.Enabled = recentFiles.Count > 0 && State != ApplicationState.CableList;
        }

        private void EnableCommands(Func<Command, bool> isEnabled)
        {
            foreach (var pair in commandItems)
            {
                var enabled = pair.Key == Command.NewProject || pair.Key == Command.OpenProject || pair.Key == Command.ShowOptions ||
                              pair.Key == Command.ShowHelp || pair.Key == Command.ShowSplash || pair.Key == Command.Exit || isEnabled(pair.Key);
                pair.Value.ForEach(item => item.Enabled = enabled);
            }

            mnuRecent.Enabled = recentFiles.Count > 0 && State != ApplicationState.CableList;
        }

        public void SetMenuStateEmpty()
        {
            EnableCommands(c => false);
        }

        public void SetCableListMenuState()
        {
            EnableCommands(c => c == Command.SaveProject || c == Command.SaveProjectAs || c == Command.Copy ||
                                c == Command.Cut || c == Command.Paste || c == Command.Delete);
            foreach (var command in new[] { Command.NewProject, Command.OpenProject })
            {
                commandItems[command].ForEach(item => item.Enabled = false);
            }
        }

        public void SetMenuState(IDomainObject model)
        {
            var frame = Presenter.ActiveFrame;
            var visual = State == ApplicationState.VisualFrame || State == ApplicationState.VisualWindow;
            var selection = model is Frame || model is IModule;
            EnableCommands(c =>
            {
                switch (c)
                {
                    case Command.InsertNewSpareBlock:
                    case Command.InsertNewEndPackings:
                    case Command.Calculate:
                        return frame != null;
                    case Command.FillEmptySpace:
                        return Presenter.ActiveWindow != null;
                    case Command.UndoCalculate:
                        return frame != null && !string.IsNullOrEmpty(frame.CalculateUndoXML);
                    case Command.ZoomIn:
                    case Command.ZoomOut:
                    case Command.ZoomToFit:
                    case Command.ShowZoom:
                    case Command.CopyImage:
                        return visual;
                    case Command.SendBack:
                    case Command.SendOneDown:
                    case Command.MoveFront:
                    case Command.MoveOneUp:
                        return State == ApplicationState.VisualWindow;
                    case Command.Copy:
                    case Command.Cut:
                    case Command.Delete:
                        return selection || State == ApplicationState.VisualWindow;
                    case Command.Properties:
                        return model != null && !(model is EndPacking);
                    default:
                        return true;
                }
            });
        }

        public void ChangeUndeCalculateItem(bool p)
        {
            commandItems[Command.UndoCalculate].ForEach(item => item.Enabled = p);
        }

        public void SetMenusEnabled(bool p)
        {
            menuStrip.Enabled = p;
            toolStrip.Enabled = p;
        }

        public void UpdateMostRecentUsedProjectList(string filename)
        {
            recentFiles.RemoveAll(f => string.Equals(f, filename, StringComparison.OrdinalIgnoreCase));
            recentFiles.Insert(0, filename);
            if (recentFiles.Count > MaxRecentFiles)
            {
                recentFiles.RemoveRange(MaxRecentFiles, recentFiles.Count - MaxRecentFiles);
            }

            BuildRecentMenu();
        }

        public void SaveState()
        {
            if (ConfigurationService != null)
            {
                ConfigurationService.SaveUserSetting(UserSetting.MostRecentOpenedFiles, recentFiles.ToArray());
                ConfigurationService.PersistSettings();
            }
        }

        public void DetachShortCutCommands()
        {
            shortcutsAttached = false;
            foreach (var item in shortcuts.Keys)
            {
                item.ShortcutKeys = Keys.None;
            }
        }

        public void AttachShortCutCommands()
        {
            shortcutsAttached = true;
            foreach (var pair in shortcuts)
            {
                pair.Key.ShortcutKeys = pair.Value;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var grid = FocusedControl.Parent as Telerik.WinControls.UI.RadGridView;
            if (keyData == Keys.Delete && shortcutsAttached && (State == ApplicationState.CableList ? grid != null && !grid.IsInEditMode
                : !(FocusedControl is TextBoxBase) && commandItems[Command.Delete][0].Enabled))
            {
                RaiseCommand(Command.Delete);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private Control FocusedControl
        {
            get
            {
                Control control = this;
                while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                {
                    control = ((ContainerControl)control).ActiveControl;
                }

                return control;
            }
        }

        private void OnVisualPartChanged(VisualPart part, bool show)
        {
            switch (part)
            {
                case VisualPart.Toolbar:
                    toolStrip.Visible = show;
                    break;
                case VisualPart.NavigationTree:
                    splitMain.Panel1Collapsed = !show;
                    SetSplitterDistance(splitMain, treeWidth);
                    break;
                case VisualPart.StatusBar:
                    statusBar.Visible = show;
                    break;
            }
        }

        #endregion

        #region State

        private void SetState(ApplicationState state)
        {
            State = state;
            var visual = state == ApplicationState.VisualFrame || state == ApplicationState.VisualWindow;
            visualEdit.Visible = visual;
            frameList.Visible = state == ApplicationState.FrameList || state == ApplicationState.FrameAuto;
            cableList.Visible = state == ApplicationState.CableList;
            cableTree.Visible = state == ApplicationState.CableList;
            navigationTree.Visible = state != ApplicationState.CableList;
            if (splitRight.Panel1Collapsed == visual)
            {
                splitRight.Panel1Collapsed = !visual;
                SetSplitterDistance(splitRight, navigationHeight);
            }
            if (state == ApplicationState.Empty)
            {
                SetMenuStateEmpty();
            }
            else if (state == ApplicationState.CableList)
            {
                SetCableListMenuState();
            }
            else
            {
                SetMenuState(SelectedModel);
            }

            Text = Presenter != null && Presenter.HasProject ? Presenter.CurrentProject.Name + " - VelroRa" : "VelroRa";
            if (Presenter != null)
            {
                statusBar.UpdateFrameStatusInformation(Presenter.CurrentProject, Presenter.ActiveFrame, Presenter.ActiveWindow);
            }
        }

        private IDomainObject SelectedModel
        {
            get { return Presenter != null && Presenter.HasProject ? selectedModel : null; }
        }

        private IList<IDomainObject> CurrentSelection
        {
            get
            {
                IStateControl control = navigationTree;
                if (!navigationTree.ContainsFocus)
                {
                    if (State == ApplicationState.VisualWindow)
                    {
                        control = visualEdit;
                    }
                    else if (frameList.Visible && frameList.CurrentSelected != null)
                    {
                        control = frameList;
                    }
                }

                if (control == navigationTree)
                {
                    return SelectedModel != null ? new List<IDomainObject> { SelectedModel } : new List<IDomainObject>();
                }

                return control.CurrentSelectedList.Where(m => m != null).ToList();
            }
        }

        private void SelectAndShow(IDomainObject model)
        {
            navigationTree.SelectModel(model);
            ShowModel(model);
        }

        private void ShowModel(IDomainObject model)
        {
            selectedModel = model;
            if (model is Frame)
            {
                ShowFrame((Frame)model);
                return;
            }

            if (model is Window)
            {
                ShowWindow((Window)model);
                return;
            }

            var module = model as IModule;
            if (module == null || module.Frame == null)
            {
                Presenter.ActiveFrame = null;
                Presenter.ActiveWindow = null;
                SetState(ApplicationState.FrameList);
                return;
            }

            var window = module.Window;
            if (window == null)
            {
                var active = Presenter.ActiveWindow;
                window = active != null && active.Frame == module.Frame ? active : null;
                if (window == null && !module.Frame.AutoMode && module.Frame.NumberOfWindows > 0)
                {
                    window = module.Frame.Windows[0, 0];
                }
            }

            if (window == null)
            {
                ShowFrame(module.Frame);
                return;
            }

            ShowWindow(window);
            selectedModel = model;
            visualEdit.SelectModel(model);
            SetMenuState(model);
        }

        private void ShowFrame(Frame frame)
        {
            selectedModel = frame;
            Presenter.ActiveFrame = frame;
            Presenter.ActiveWindow = null;
            if (frame.AutoMode || frame.NumberOfWindows == 0)
            {
                SetState(ApplicationState.FrameAuto);
                ShowStatusMessage("The window count of " + frame.Name + " is automatic: calculate the frame to place the cables.");
                return;
            }

            SetState(ApplicationState.VisualFrame);
            visualEdit.SelectModel(frame);
            windowNavigation.DrawAndSelectWindow(frame, null);
        }

        private void ShowWindow(Window window)
        {
            selectedModel = window;
            Presenter.ActiveFrame = window.Frame;
            Presenter.ActiveWindow = window;
            SetState(ApplicationState.VisualWindow);
            if (visualEdit.CurrentVisualWindow != window)
            {
                visualEdit.SelectModel(window);
            }
            windowNavigation.DrawAndSelectWindow(window.Frame, window);
        }

        private void RebuildProjectViews()
        {
            var project = Presenter.CurrentProject;
            navigationTree.CreateModel(project);
            cableTree.CreateModel(project);
            frameList.CreateModel(project);
            foreach (var frame in attentionFrames.Where(f => project.Frames.Contains(f)))
            {
                navigationTree.SetFrameAttension(frame);
            }
        }

        #endregion

        #region Events of the controls

        private void OnModelSelected(IDomainObject model)
        {
            if (model is Frame)
            {
                attentionFrames.Remove((Frame)model);
            }
            ShowModel(model);
        }

        private void OnVisualModelSelected(IDomainObject model)
        {
            selectedModel = model;
            navigationTree.SelectModel(model);
            SetMenuState(model);
        }

        private void OnWindowSelected(Window window)
        {
            ShowWindow(window);
            navigationTree.SelectModel(window);
        }

        private void OnFrameListSelectionChanged()
        {
            if (State == ApplicationState.FrameList)
            {
                selectedModel = frameList.CurrentSelected ?? Presenter.CurrentProject;
                SetMenuState(selectedModel);
            }
        }

        private void OnFrameRenamed(Frame frame, string newName)
        {
            Presenter.RenameFrame(frame, newName);
            navigationTree.UpdateFrameName(frame);
            cableTree.UpdateFrameName(frame);
            frameList.UpdateFrameName(frame);
            statusBar.UpdateFrameStatusInformation(Presenter.CurrentProject, Presenter.ActiveFrame, Presenter.ActiveWindow);
        }

        private void OnMoveModel(IModule model, int left, int top, int right, int bottom)
        {
            var window = model.Window;
            Presenter.MoveModel(model, left, top, right, bottom);
            if (model.Window != window)
            {
                navigationTree.DeleteModel(model);
                navigationTree.CreateModel(model);
            }
            statusBar.UpdateFrameStatusInformation(Presenter.CurrentProject, Presenter.ActiveFrame, Presenter.ActiveWindow);
        }

        private void OnCableListFrameCreated(IDomainObject model)
        {
            cableListChanged = true;
            cableTree.CreateModel(model);
            cableTree.SelectNodeInTree((IDomainObject)cableList.CurrentFrame ?? Presenter.CurrentProject);
        }

        private void OnActivityCreated(Activity activity)
        {
            attentionFrames.Add(activity.Frame);
            activityList.AddActivity(activity);
        }

        private void OnActivityFrameSelected(Frame frame)
        {
            if (State != ApplicationState.CableList && Presenter.CurrentProject.Frames.Contains(frame))
            {
                OnModelSelected(frame);
                navigationTree.SelectModel(frame);
            }
        }

        private void OnCableListCancel()
        {
            if (cableList.IsChanged() && !AskUserOkCancelQuestion("The cable list has unsaved changes.\r\nDo you want to close it and discard them?"))
            {
                return;
            }

            LeaveCableList();
        }

        private void LeaveCableList()
        {
            if (cableListChanged)
            {
                cableListChanged = false;
                RebuildProjectViews();
            }

            SelectProject();
        }

        private void SelectProject()
        {
            selectedModel = Presenter.CurrentProject;
            Presenter.ActiveFrame = null;
            Presenter.ActiveWindow = null;
            navigationTree.SelectModel(Presenter.CurrentProject);
            SetState(ApplicationState.FrameList);
        }

        #endregion

        #region Events of the presenter

        private void OnPresenterModelCreated()
        {
            var model = Presenter.CurrentModel;
            switch (model.DomainType)
            {
                case DomainType.Project:
                    if (!Presenter.IsProjectDirty)
                    {
                        attentionFrames.Clear();
                        activityList.Clear();
                    }
                    RebuildProjectViews();
                    SelectProject();
                    if (Presenter.CurrentProject.HasFileName)
                    {
                        UpdateMostRecentUsedProjectList(Presenter.CurrentProject.File);
                    }
                    break;
                case DomainType.Frame:
                    navigationTree.CreateModel(model);
                    cableTree.CreateModel(model);
                    frameList.CreateModel(model);
                    if (State != ApplicationState.CableList)
                    {
                        SelectAndShow(model);
                    }
                    break;
                default:
                    navigationTree.CreateModel(model);
                    if (State == ApplicationState.VisualWindow && ((IModule)model).Frame == Presenter.ActiveFrame)
                    {
                        visualEdit.CreateModel(model);
                    }
                    selectedModel = model;
                    SetMenuState(SelectedModel);
                    statusBar.UpdateFrameStatusInformation(Presenter.CurrentProject, Presenter.ActiveFrame, Presenter.ActiveWindow);
                    break;
            }
        }

        private void OnPresenterModelUpdated()
        {
            var model = Presenter.CurrentModel;
            switch (model.DomainType)
            {
                case DomainType.Project:
                    navigationTree.UpdateModel(model);
                    cableTree.UpdateModel(model);
                    if (Presenter.CurrentProject.HasFileName)
                    {
                        UpdateMostRecentUsedProjectList(Presenter.CurrentProject.File);
                    }
                    Text = Presenter.CurrentProject.Name + " - VelroRa";
                    break;
                case DomainType.Frame:
                    navigationTree.UpdateModel(model);
                    cableTree.UpdateModel(model);
                    frameList.UpdateModel(model);
                    if (State != ApplicationState.CableList && model == Presenter.ActiveFrame)
                    {
                        ShowFrame((Frame)model);
                    }
                    break;
                default:
                    navigationTree.UpdateModel(model);
                    if (State == ApplicationState.VisualWindow && ((IModule)model).Frame == Presenter.ActiveFrame)
                    {
                        visualEdit.UpdateModel(model);
                    }
                    break;
            }
        }

        private void OnPresenterModelDeleted()
        {
            var model = Presenter.CurrentModel;
            switch (model.DomainType)
            {
                case DomainType.Project:
                    navigationTree.trvTreeView.Nodes.Clear();
                    cableTree.trvTreeView.Nodes.Clear();
                    frameList.lvwFrames.Items.Clear();
                    attentionFrames.Clear();
                    activityList.Clear();
                    SetState(ApplicationState.Empty);
                    break;
                case DomainType.Frame:
                    navigationTree.DeleteModel(model);
                    cableTree.DeleteModel(model);
                    frameList.DeleteModel(model);
                    activityList.RemoveFrame((Frame)model);
                    if (State != ApplicationState.CableList && (Presenter.ActiveFrame == null || Presenter.ActiveFrame == model))
                    {
                        SelectProject();
                    }
                    break;
                default:
                    if (selectedModel == model)
                    {
                        selectedModel = null;
                        SetMenuState(null);
                    }
                    navigationTree.DeleteModel(model);
                    visualEdit.DeleteModel(model);
                    statusBar.UpdateFrameStatusInformation(Presenter.CurrentProject, Presenter.ActiveFrame, Presenter.ActiveWindow);
                    break;
            }
        }

        private void OnFrameCalculated()
        {
            var frame = Presenter.ActiveFrame;
            activityList.RemoveFrame(frame);
            navigationTree.UpdateModel(frame);
            frameList.UpdateModel(frame);
            ShowFrame(frame);
            ChangeUndeCalculateItem(true);
        }

        private void OnWindowCalculated()
        {
            var window = Presenter.ActiveWindow;
            navigationTree.UpdateModel(window);
            visualEdit.UpdateModel(window);
            statusBar.UpdateFrameStatusInformation(Presenter.CurrentProject, window.Frame, window);
            ChangeUndeCalculateItem(true);
        }

        private void OnSystemError(Error error)
        {
            visualEdit.StopLoading();
            Cursor = Cursors.Default;
            ShowStatusMessage("Error: " + error.Message);
        }

        #endregion

        #region Command dispatch

        private void OnCommand(Command command, Source source)
        {
            ExecuteCommand(command, source, State == ApplicationState.CableList ? null : SelectedModel);
        }

        private void OnCommandWithModel(Command command, Source source, IDomainObject model)
        {
            ExecuteCommand(command, source, model);
        }

        private void ExecuteCommand(Command command, Source source, IDomainObject model)
        {
            switch (command)
            {
                case Command.Properties:
                    ShowProperties(model);
                    break;
                case Command.ShowOptions:
                    Presenter.ShowOptions();
                    break;
                case Command.Calculate:
                    Calculate();
                    break;
                case Command.UndoCalculate:
                    Presenter.RestoreCurrentFrame();
                    ChangeUndeCalculateItem(false);
                    break;
                case Command.FillEmptySpace:
                    Presenter.FillEmptySpace();
                    break;
                case Command.ShowHelp:
                    Presenter.ShowHelp();
                    break;
                case Command.ShowExportDxf:
                    Presenter.ShowExportDxf();
                    break;
                case Command.ShowSplash:
                    Presenter.ShowSplash();
                    break;
                case Command.ShowPrint:
                    Presenter.ShowPrint();
                    break;
                case Command.ShowPreview:
                    Presenter.ShowPreview();
                    break;
                case Command.NewProject:
                    Presenter.CreateNewProject();
                    break;
                case Command.OpenProject:
                    var fileToOpen = AskFileToOpen("Open project");
                    if (fileToOpen != null) Presenter.OpenProject(fileToOpen);
                    break;
                case Command.ImportProject:
                    var fileToImport = AskFileToOpen("Import project");
                    if (fileToImport != null) Presenter.ImportProject(fileToImport);
                    break;
                case Command.SaveProject:
                    if (SaveCableListIfChanged())
                    {
                        if (Presenter.CurrentProject.HasFileName) Presenter.SaveProject();
                        else SaveProjectAs();
                    }
                    break;
                case Command.SaveProjectAs:
                    if (SaveCableListIfChanged()) SaveProjectAs();
                    break;
                case Command.CloseProject:
                    Presenter.CloseProject();
                    break;
                case Command.InsertNewFrame:
                    Presenter.InsertNewFrame();
                    break;
                case Command.InsertNewSpareBlock:
                    Presenter.InsertNewSpareBlock();
                    break;
                case Command.InsertNewEndPackings:
                    Presenter.InsertNewEndPackings();
                    break;
                case Command.InsertCables:
                    if (State != ApplicationState.CableList)
                    {
                        Presenter.InsertCables();
                        cableListChanged = false;
                        SetState(ApplicationState.CableList);
                        cableTree.SelectNodeInTree(Presenter.CurrentProject);
                        cableList.SelectModel(Presenter.CurrentProject);
                    }
                    break;
                case Command.Copy:
                    Copy(source, model);
                    break;
                case Command.Cut:
                    if (State == ApplicationState.CableList)
                    {
                        cableList.CutSelectedRows();
                    }
                    else
                    {
                        Copy(source, model);
                        Delete(source, model);
                    }
                    break;
                case Command.Paste:
                    Paste();
                    break;
                case Command.Delete:
                    Delete(source, model);
                    break;
                case Command.CopyImage:
                    visualEdit.CopyImage();
                    break;
                case Command.SendBack:
                    visualEdit.SendBack();
                    break;
                case Command.SendOneDown:
                    visualEdit.SendOneDown();
                    break;
                case Command.MoveFront:
                    visualEdit.MoveFront();
                    break;
                case Command.MoveOneUp:
                    visualEdit.MoveOneUp();
                    break;
                case Command.ZoomIn:
                    visualEdit.ZoomIn();
                    break;
                case Command.ZoomOut:
                    visualEdit.ZoomOut();
                    break;
                case Command.ZoomToFit:
                    visualEdit.ZoomToFit();
                    break;
                case Command.ShowZoom:
                    Presenter.ShowZoom(visualEdit.GetZoomFitFactor(), visualEdit.GetZoomFactor());
                    break;
                case Command.Exit:
                    Close();
                    break;
            }
        }

        private void ShowProperties(IDomainObject model)
        {
            if (model is Project)
            {
                Presenter.ShowProjectProperties();
            }
            else if (model is Frame)
            {
                Presenter.EditFrame((Frame)model);
            }
            else if (model is Window)
            {
                Presenter.EditFrame(((Window)model).Frame);
            }
            else if (model is Cable)
            {
                Presenter.EditCable((Cable)model);
            }
            else if (model is SpareBlock && ((SpareBlock)model).IsEditable)
            {
                Presenter.EditSpareBlock((SpareBlock)model);
            }
        }

        private void Calculate()
        {
            visualEdit.StartLoading();
            Cursor = Cursors.WaitCursor;
            if (State == ApplicationState.VisualWindow)
            {
                Presenter.CalculateWindow();
            }
            else
            {
                Presenter.CalculateFrame();
            }
            Cursor = Cursors.Default;
            visualEdit.StopLoading();
        }

        private IList<IDomainObject> GetCommandSelection(Source source, IDomainObject model)
        {
            return source == Source.Menu || model == null ? CurrentSelection : new List<IDomainObject> { model };
        }

        private void Copy(Source source, IDomainObject model)
        {
            if (State == ApplicationState.CableList)
            {
                cableList.CopySelectedRows();
                return;
            }

            var selection = GetCommandSelection(source, model);
            var frame = selection.OfType<Frame>().FirstOrDefault();
            var modules = selection.OfType<IModule>().ToList();
            var xml = frame != null ? Presenter.GetCopyXmlForFrame(frame)
                      : modules.Count > 0 ? Presenter.GetCopyXmlForModules(modules) : null;
            if (!string.IsNullOrEmpty(xml))
            {
                Clipboard.SetText(xml);
            }
        }

        private void Paste()
        {
            if (State == ApplicationState.CableList)
            {
                cableList.PasteRows();
                return;
            }

            var xml = Clipboard.GetText();
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }

            visualEdit.ClearPastedObjects();
            Presenter.PasteXml(xml);
            visualEdit.SelectPastedObjects();
        }

        private void Delete(Source source, IDomainObject model)
        {
            if (State == ApplicationState.CableList)
            {
                cableList.DeleteSelectedRows();
                return;
            }

            foreach (var selected in GetCommandSelection(source, model).Where(m => m is Frame || m is IModule).ToList())
            {
                Presenter.DeleteModel(selected);
            }
        }

        private bool SaveCableListIfChanged()
        {
            return State != ApplicationState.CableList || !cableList.IsChanged() || cableList.SaveCables();
        }

        private string AskFileToOpen(string title)
        {
            using (var dialog = new OpenFileDialog { Title = title, Filter = FileFilter, InitialDirectory = workingDirectory })
            {
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void SaveProjectAs()
        {
            var project = Presenter.CurrentProject;
            using (var dialog = new SaveFileDialog { Title = "Save project as", Filter = FileFilter, DefaultExt = "mct", AddExtension = true })
            {
                dialog.FileName = project.Name;
                dialog.InitialDirectory = project.HasFileName ? Path.GetDirectoryName(project.File) : workingDirectory;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Presenter.SaveProject(dialog.FileName);
                }
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            toolStrip.PerformLayout();
            toolStrip.Invalidate();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (State == ApplicationState.CableList && cableList.IsChanged() &&
                !AskUserOkCancelQuestion("The cable list has unsaved changes.\r\nDo you want to exit and discard them?"))
            {
                e.Cancel = true;
                return;
            }

            if (Presenter.IsProjectDirty &&
                !AskUserOkCancelQuestion("The project " + Presenter.CurrentProject.Name + " has unsaved changes.\r\nDo you want to exit and discard them?"))
            {
                e.Cancel = true;
                return;
            }

            Presenter.Close();
            SaveState();
        }

        #endregion
    }
}
