namespace VelroRa.Core.Presenter.Impl
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using Domain;
    using Helper;
    using Presenter.Dto;
    using Service;
    using Service.Impl;
    using Service.Report.Strategy;
    using View;

    public class MainPresenter : IMainPresenter, INavigationTreePresenter, IFrameListPresenter, IVisualEditPresenter
    {
        public event Action FrameCalculated;
        public event Action WindowCalculated;
        public event Action FrameCalculatedFailed;
        public event Action WindowCalculatedFailed;
        public event Action ModelCreated;
        public event Action ModelUpdated;
        public event Action ModelDeleted;
        public event Action ZoomChanged;
        public event Action<Error> SystemError;

        private IFramePresenter framePresenter;
        private ICablePresenter cablePresenter;
        private ICableListPresenter cableListPresenter;
        private ISpareBlockPresenter spareBlockPresenter;
        private IZoomPresenter zoomPresenter;
        private IOptionsPresenter optionsPresenter;
        private IProjectPropertiesPresenter projectPropertiesPresenter;

        private IMainView View { get; set; }
        private CoreServices Services { get; set; }
        private IPresenterContext Context { get; set; }

        public MainPresenter(IMainView view, CoreServices services, IPresenterContext context)
        {
            View = view;
            Services = services;
            Context = context;
            Run(() =>
            {
                View.SizeOptions = LoadSizeOptions();
                View.Settings = LoadSettings();
            });
        }

        #region Presenters of the dialogs

        public IFramePresenter FramePresenter
        {
            get { return framePresenter; }
            set
            {
                framePresenter = value;
                framePresenter.FrameCreated += OnFrameCreated;
                framePresenter.FrameUpdated += OnFrameUpdated;
            }
        }

        public ICablePresenter CablePresenter
        {
            get { return cablePresenter; }
            set
            {
                cablePresenter = value;
                cablePresenter.CableCreated += OnCableCreated;
                cablePresenter.CableEdited += OnCableEdited;
            }
        }

        public ICableListPresenter CableListPresenter
        {
            get { return cableListPresenter; }
            set
            {
                cableListPresenter = value;
                cableListPresenter.CableCreated += m => IsProjectDirty = true;
                cableListPresenter.CableUpdated += m => IsProjectDirty = true;
                cableListPresenter.CableDeleted += m => IsProjectDirty = true;
                cableListPresenter.FrameCreated += m => IsProjectDirty = true;
            }
        }

        public ISpareBlockPresenter SpareBlockPresenter
        {
            get { return spareBlockPresenter; }
            set
            {
                spareBlockPresenter = value;
                spareBlockPresenter.SpareBlockCreated += OnSpareBlockCreated;
                spareBlockPresenter.SpareBlockUpdated += OnSpareBlockUpdated;
            }
        }

        public IZoomPresenter ZoomPresenter
        {
            get { return zoomPresenter; }
            set
            {
                zoomPresenter = value;
                zoomPresenter.ZoomChanged += () =>
                {
                    if (ZoomChanged != null) ZoomChanged();
                };
            }
        }

        public IOptionsPresenter OptionsPresenter
        {
            get { return optionsPresenter; }
            set
            {
                optionsPresenter = value;
                optionsPresenter.OptionsUpdated += () => Run(() => View.Settings = LoadSettings());
            }
        }

        public IProjectPropertiesPresenter ProjectPropertiesPresenter
        {
            get { return projectPropertiesPresenter; }
            set
            {
                projectPropertiesPresenter = value;
                projectPropertiesPresenter.OnProjectPropertiesUpdated += OnProjectPropertiesUpdated;
            }
        }

        public ISplashPresenter SplashPresenter { get; set; }
        public IPrintPresenter PrintPresenter { get; set; }
        public IExportDxfPresenter ExportDxfPresenter { get; set; }
        public IEndPackingView EndPackingView { get; set; }

        #endregion

        #region State

        public bool HasProject
        {
            get { return CurrentProject != null; }
        }

        public bool IsProjectDirty { get; private set; }

        public Project CurrentProject
        {
            get { return Context.CurrentProject; }
        }

        public Frame ActiveFrame { get; set; }

        public Window ActiveWindow { get; set; }

        public IDomainObject CurrentModel { get; private set; }

        public int CurrentZoomFactor
        {
            get { return ZoomPresenter != null ? ZoomPresenter.CurrentZoomValue : 100; }
        }

        private string CableTypeListFile
        {
            get
            {
                return HasProject && !string.IsNullOrEmpty(CurrentProject.CableTypeListPath)
                           ? CurrentProject.CableTypeListPath
                           : Services.ConfigurationService.GetStringUserSetting(UserSetting.CableTypeListFile, "");
            }
        }

        #endregion

        #region Projects

        public IList<ProjectWarning> GetProjectWarnings()
        {
            return HasProject ? Services.ProjectService.GetProjectWarnings(CurrentProject) : new List<ProjectWarning>();
        }

        public void CreateNewProject()
        {
            Run(() =>
            {
                if (ConfirmDiscardChanges())
                {
                    ChangeProject(Services.ProjectService.CreateNewProject());
                }
            });
        }

        public void OpenProject(string filename)
        {
            Run(() =>
            {
                if (!ConfirmDiscardChanges())
                {
                    return;
                }

                var info = Services.ProjectService.LoadProject(filename);
                if (info.HasErrors)
                {
                    View.ShowErrorMessageToUser(string.Join("\r\n", info.Errors));
                    return;
                }

                ChangeProject(info.LoadedProject);
                ShowLoadMessages(info);
                View.ShowStatusMessage("Opened " + filename);
            });
        }

        public void SaveProject()
        {
            Run(Save);
        }

        public void SaveProject(string filename)
        {
            Run(() =>
            {
                var oldFile = CurrentProject.File;
                CurrentProject.File = filename;
                try
                {
                    Save();
                }
                catch (Exception)
                {
                    CurrentProject.File = oldFile;
                    throw;
                }
            });
        }

        private void Save()
        {
            if (!CurrentProject.HasFileName)
            {
                View.ShowErrorMessageToUser("The project has no file name yet. Use Save As.");
                return;
            }

            foreach (var warning in GetProjectWarnings())
            {
                View.ShowMessageToUser(warning.Message);
            }

            Services.ProjectService.SaveProject(CurrentProject);
            IsProjectDirty = false;
            View.ShowStatusMessage("Saved " + CurrentProject.File);
            RaiseModelUpdated(CurrentProject);
        }

        public void CloseProject()
        {
            Run(() =>
            {
                if (!HasProject || !ConfirmDiscardChanges())
                {
                    return;
                }

                var project = CurrentProject;
                Context.ChangeProject(null);
                ActiveFrame = null;
                ActiveWindow = null;
                IsProjectDirty = false;
                RaiseModelDeleted(project);
            });
        }

        public void ImportProject(string filename)
        {
            Run(() =>
            {
                var info = Services.ProjectService.LoadProject(filename);
                if (info.HasErrors)
                {
                    View.ShowErrorMessageToUser(string.Join("\r\n", info.Errors));
                    return;
                }

                if (!HasProject)
                {
                    Context.ChangeProject(Services.ProjectService.CreateNewProject());
                }

                var result = Services.ProjectService.MergeProjects(CurrentProject, info.LoadedProject);
                ActiveFrame = null;
                ActiveWindow = null;
                IsProjectDirty = true;
                RaiseModelCreated(CurrentProject);
                ShowLoadMessages(info);
                if (result.Renamedframes.Count > 0)
                {
                    View.ShowMessageToUser("Frames renamed during import:\r\n" + string.Join("\r\n",
                        result.Renamedframes.Select(r => r.OriginalName + " -> " + r.UpdatedName)));
                }
            });
        }

        private void ChangeProject(Project project)
        {
            Context.ChangeProject(project);
            ActiveFrame = null;
            ActiveWindow = null;
            IsProjectDirty = false;
            RaiseModelCreated(project);
        }

        private void ShowLoadMessages(ProjectInfo info)
        {
            foreach (var warning in info.Warnings)
            {
                View.ShowMessageToUser(warning);
            }

            foreach (var question in info.Questions)
            {
                if (View.ShowQuestionToUser(question.Question))
                {
                    question.SuccessAction();
                    Services.ConfigurationService.PersistSettings();
                }
            }
        }

        private bool ConfirmDiscardChanges()
        {
            return !HasProject || !IsProjectDirty || View.AskUserOkCancelQuestion(
                "The project " + CurrentProject.Name + " has unsaved changes.\r\nDo you want to continue and discard them?");
        }

        public void ShowProjectProperties()
        {
            Run(() => ProjectPropertiesPresenter.ShowView(new ProjectPropertiesDto
            {
                ProjectName = CurrentProject.ProjectName,
                CreatedBy = CurrentProject.CreatedBy,
                Client = CurrentProject.Client
            }));
        }

        private void OnProjectPropertiesUpdated(ProjectPropertiesDto dto)
        {
            Run(() =>
            {
                CurrentProject.ProjectName = dto.ProjectName;
                CurrentProject.CreatedBy = dto.CreatedBy;
                CurrentProject.Client = dto.Client;
                IsProjectDirty = true;
                RaiseModelUpdated(CurrentProject);
            });
        }

        #endregion

        #region Frames

        public void InsertNewFrame()
        {
            Run(() => FramePresenter.ShowInsertFrame());
        }

        public void EditFrame(Frame frame)
        {
            Run(() => FramePresenter.ShowEditFrame(frame));
        }

        private void OnFrameCreated()
        {
            Run(() =>
            {
                var frame = FramePresenter.CurrentFrame;
                CurrentProject.AddFrame(frame);
                ActiveFrame = frame;
                ActiveWindow = null;
                IsProjectDirty = true;
                RaiseModelCreated(frame);
            });
        }

        private void OnFrameUpdated()
        {
            Run(() =>
            {
                var frame = FramePresenter.CurrentFrame;
                if (ActiveWindow != null && ActiveWindow.Frame == frame)
                {
                    ActiveWindow = null;
                }

                IsProjectDirty = true;
                RaiseModelUpdated(frame);
            });
        }

        public bool ValidateRenameFrame(Frame currentFrame, string newName)
        {
            if (CurrentProject.Frames.Any(f => f != currentFrame && f.Name.Equals(newName, StringComparison.OrdinalIgnoreCase)))
            {
                View.ShowErrorMessageToUser("Frame names are unique, there is already a frame with the name: " + newName);
                return false;
            }

            return true;
        }

        public void RenameFrame(Frame frame, string newName)
        {
            Run(() =>
            {
                frame.Name = newName;
                CurrentModel = frame;
                IsProjectDirty = true;
            });
        }

        public void CalculateFrame()
        {
            Run(() =>
            {
                var frame = ActiveFrame;
                if (frame == null)
                {
                    View.ShowMessageToUser("Select a frame to calculate.");
                    return;
                }

                frame.CalculateUndoXML = Services.XmlService.GetXmlForFrame(frame);
                var result = Services.FrameCalculationService.CalculateFrame(frame, UseOptimizedCalculation);
                ActiveWindow = null;
                CurrentModel = frame;
                IsProjectDirty = true;
                RaiseCalculated(result, FrameCalculated, FrameCalculatedFailed);
            });
        }

        public void CalculateWindow()
        {
            Run(() => CalculateActiveWindow(w => Services.FrameCalculationService.CalculateWindow(w, UseOptimizedCalculation)));
        }

        public void FillEmptySpace()
        {
            Run(() => CalculateActiveWindow(w => Services.FrameCalculationService.FillEmptySpace(w)));
        }

        private void CalculateActiveWindow(Func<Window, CalculateResult> calculate)
        {
            var window = ActiveWindow;
            if (window == null)
            {
                View.ShowMessageToUser("Select a window first.");
                return;
            }

            window.Frame.CalculateUndoXML = Services.XmlService.GetXmlForFrame(window.Frame);
            var result = calculate(window);
            CurrentModel = window;
            IsProjectDirty = true;
            RaiseCalculated(result, WindowCalculated, WindowCalculatedFailed);
        }

        private bool UseOptimizedCalculation
        {
            get { return Services.ConfigurationService.GetBoolUserSetting(UserSetting.EnableSecondPassCalculation, false); }
        }

        private void RaiseCalculated(CalculateResult result, Action succeeded, Action failed)
        {
            if (result.ResultCode == CalculateResultCode.Success)
            {
                View.ShowStatusMessage("Calculation done");
                if (succeeded != null) succeeded();
                return;
            }

            if (failed != null) failed();
            View.ShowMessageToUser(GetCalculateMessage(result));
        }

        private static string GetCalculateMessage(CalculateResult result)
        {
            switch (result.ResultCode)
            {
                case CalculateResultCode.FailedRejectedSpareBlockOptions:
                    return "The calculation failed: the space can't be filled with the allowed spare block sizes.\r\nCheck the spare block settings in Options.";
                case CalculateResultCode.FailedToInsertEndPacking:
                    return "The calculation failed: there is no room for the end packing.";
                case CalculateResultCode.FailedAllCablesDidntFit:
                    return "Not all cables fit: " + result.UnPositionedCables + " cable(s) are placed outside the frame.";
                default:
                    return "The calculation failed: there is not enough free space.";
            }
        }

        public void RestoreCurrentFrame()
        {
            Run(() =>
            {
                var frame = ActiveFrame;
                if (frame == null || string.IsNullOrEmpty(frame.CalculateUndoXML))
                {
                    return;
                }

                var restored = Services.XmlService.RestoreFrameFromXml(frame.CalculateUndoXML);
                var project = CurrentProject;
                RaiseModelDeleted(frame);
                project.Frames[project.Frames.IndexOf(frame)] = restored;
                restored.Project = project;
                ActiveFrame = restored;
                ActiveWindow = null;
                IsProjectDirty = true;
                RaiseModelCreated(restored);
            });
        }

        #endregion

        #region Modules

        public void InsertCables()
        {
            Run(() => CableListPresenter.ShowCablesView(CurrentProject, CableTypeListFile));
        }

        public void InsertCable()
        {
            Run(() => CablePresenter.ShowAddCableView(CableTypeListFile));
        }

        public void EditCable(Cable cable)
        {
            Run(() => CablePresenter.ShowEditCableView(cable, CableTypeListFile));
        }

        private void OnCableCreated(IDomainObject model)
        {
            Run(() =>
            {
                var cable = (Cable)model;
                if (ActiveFrame != null)
                {
                    Services.FrameService.AddCable(ActiveFrame, cable);
                }
                else
                {
                    CurrentProject.AddCable(cable);
                }

                IsProjectDirty = true;
                RaiseModelCreated(cable);
            });
        }

        private void OnCableEdited(IDomainObject model)
        {
            IsProjectDirty = true;
            Run(() => RaiseModelUpdated(model));
        }

        public void InsertNewSpareBlock()
        {
            Run(() =>
            {
                if (RequireActiveFrame())
                {
                    SpareBlockPresenter.ShowInsertSpareBlock();
                }
            });
        }

        public void EditSpareBlock(SpareBlock spareBlock)
        {
            Run(() =>
            {
                if (spareBlock.IsEditable)
                {
                    SpareBlockPresenter.ShowEditSpareBlock(spareBlock);
                }
            });
        }

        private void OnSpareBlockCreated()
        {
            Run(() =>
            {
                var spareBlock = SpareBlockPresenter.CurrentSpareBlock;
                Services.FrameService.AddSpareBlock(ActiveFrame, spareBlock);
                IsProjectDirty = true;
                RaiseModelCreated(spareBlock);
            });
        }

        private void OnSpareBlockUpdated()
        {
            IsProjectDirty = true;
            Run(() => RaiseModelUpdated(SpareBlockPresenter.CurrentSpareBlock));
        }

        public void InsertNewEndPackings()
        {
            Run(() =>
            {
                if (RequireActiveFrame())
                {
                    EndPackingView.ShowView();
                }
            });
        }

        public void InsertEndPackings(int numberOfEndPackings)
        {
            Run(() =>
            {
                if (!RequireActiveFrame())
                {
                    return;
                }

                for (var i = 0; i < numberOfEndPackings; i++)
                {
                    var endPacking = new EndPacking
                    {
                        X = Configuration.NEW_OBJECT_LEFT,
                        Y = Configuration.NEW_OBJECT_TOP + i * (Configuration.ENDPACKING_HEIGHT + Configuration.INNERWALL_SIZE)
                    };
                    Services.FrameService.AddEndpacking(ActiveFrame, endPacking);
                    IsProjectDirty = true;
                    RaiseModelCreated(endPacking);
                }
            });
        }

        private bool RequireActiveFrame()
        {
            if (ActiveFrame == null)
            {
                View.ShowMessageToUser("Select a frame first.");
            }

            return ActiveFrame != null;
        }

        public void DeleteModel(IDomainObject model)
        {
            Run(() =>
            {
                switch (model.DomainType)
                {
                    case DomainType.Frame:
                        var frame = (Frame)model;
                        if (!View.AskUserOkCancelQuestion("Delete the frame " + frame.Name + " and all its modules?"))
                        {
                            return;
                        }

                        CurrentProject.Frames.Remove(frame);
                        if (ActiveFrame == frame)
                        {
                            ActiveFrame = null;
                            ActiveWindow = null;
                        }
                        break;
                    case DomainType.Cable:
                        var cable = (Cable)model;
                        if (cable.Frame != null)
                        {
                            cable.Frame.Cables.Remove(cable);
                        }
                        else
                        {
                            CurrentProject.Cables.Remove(cable);
                        }
                        break;
                    case DomainType.SpareBlock:
                        ((SpareBlock)model).Frame.SpareBlocks.Remove((SpareBlock)model);
                        break;
                    case DomainType.EndPacking:
                        ((EndPacking)model).Frame.EndPackings.Remove((EndPacking)model);
                        break;
                    default:
                        View.ShowMessageToUser("Projects and windows can't be deleted.");
                        return;
                }

                IsProjectDirty = true;
                RaiseModelDeleted(model);
            });
        }

        public void MoveModel(IModule model, int left, int top, int right, int bottom)
        {
            Run(() =>
            {
                var module = (ModuleBase)model;
                var frame = module.Frame;
                var round = frame.FrameSpecification.IsRound ? RoundFrameHelper.GetWindowOffset(frame.FrameType) * 10 : 0;
                var offsetX = round;
                var offsetY = round;
                if (ActiveWindow != null)
                {
                    offsetX += Configuration.DESKTOP_LEFT - ActiveWindow.Left;
                    offsetY += Configuration.DESKTOP_TOP - ActiveWindow.Top;
                }

                var window = Services.FrameService.GetWindowForCoords(frame, left - offsetX, top - offsetY);
                if (window == null || (ActiveWindow != null && window != ActiveWindow))
                {
                    module.Window = null;
                    module.X = left;
                    module.Y = top;
                }
                else
                {
                    module.Window = window;
                    module.X = left - offsetX;
                    module.Y = top - offsetY;
                }

                CurrentModel = model;
                IsProjectDirty = true;
            });
        }

        public IList<Overlap> GetOverlappingModulesForCurrentWindow()
        {
            try
            {
                return ActiveWindow != null
                           ? Services.FrameCalculationService.GetOverlappingModulesForWindow(ActiveWindow)
                           : new List<Overlap>();
            }
            catch (Exception e)
            {
                ReportError(e);
                return new List<Overlap>();
            }
        }

        #endregion

        #region Clipboard

        public string GetCopyXmlForFrame(Frame frame)
        {
            string xml = null;
            Run(() => xml = Services.XmlService.GetCopyXmlForFrame(frame));
            return xml;
        }

        public string GetCopyXmlForModules(IList<IModule> modules)
        {
            string xml = null;
            Run(() => xml = Services.XmlService.GetCopyXmlForModules(modules));
            return xml;
        }

        public void PasteXml(string xml)
        {
            Run(() =>
            {
                var restored = Services.XmlService.RestoreModelsFromCopyXml(xml);
                foreach (var frame in restored.Frames)
                {
                    FrameHelper.EnsureUniqueFrameName(CurrentProject, frame, "Copy");
                    CurrentProject.AddFrame(frame);
                    IsProjectDirty = true;
                    RaiseModelCreated(frame);
                }

                if (restored.Modules.Count == 0 || !RequireActiveFrame())
                {
                    return;
                }

                foreach (var module in restored.Modules)
                {
                    if (module is Cable)
                    {
                        Services.FrameService.AddCable(ActiveFrame, (Cable)module);
                    }
                    else if (module is SpareBlock)
                    {
                        Services.FrameService.AddSpareBlock(ActiveFrame, (SpareBlock)module);
                    }
                    else
                    {
                        Services.FrameService.AddEndpacking(ActiveFrame, (EndPacking)module);
                    }

                    IsProjectDirty = true;
                    RaiseModelCreated(module);
                }
            });
        }

        #endregion

        #region Dialogs

        public void ShowSplash(bool onlyIfUpdateExits = false, UpdateInfo info = null)
        {
            Run(() => SplashPresenter.ShowView(onlyIfUpdateExits, info));
        }

        public void ShowZoom(int currentZoomFitValue, int currentZoomValue)
        {
            Run(() => ZoomPresenter.ShowZoomView(currentZoomFitValue, currentZoomValue));
        }

        public void ShowOptions()
        {
            Run(() => OptionsPresenter.ShowView());
        }

        public void ShowPrint()
        {
            Run(() => PrintPresenter.ShowView(ReportStrategyFactory.GetReportStrategy(ReportObject)));
        }

        public void ShowPreview()
        {
            Run(() => PrintPresenter.ShowPreview(ReportStrategyFactory.GetReportStrategy(ReportObject)));
        }

        private object ReportObject
        {
            get { return (object)ActiveWindow ?? (object)ActiveFrame ?? CurrentProject; }
        }

        public void ShowExportDxf()
        {
            Run(() => ExportDxfPresenter.ShowView(CurrentProject, ActiveFrame));
        }

        public void ShowHelp()
        {
            Run(() => Process.Start(Services.ConfigurationService.GetHelpLink()));
        }

        public void Close()
        {
            Run(() =>
            {
                var size = View.SizeOptions;
                var configuration = Services.ConfigurationService;
                configuration.SaveUserSetting(UserSetting.MainWindowLeftPosition, size.WindowLeftPosition);
                configuration.SaveUserSetting(UserSetting.MainWindowTopPosition, size.WindowTopPosition);
                configuration.SaveUserSetting(UserSetting.MainWindowWidth, size.WindowWidth);
                configuration.SaveUserSetting(UserSetting.MainWindowHeight, size.WindowHeight);
                configuration.SaveUserSetting(UserSetting.MainWindowVerticalSplitterLeftPosition, size.VerticalSplitterLeftPosition);
                configuration.SaveUserSetting(UserSetting.MainWindowHorizontalSplitterTopPosition, size.HorizontalSplitterTopPosition);
                configuration.PersistSettings();
            });
        }

        private MainSizeOptionsDto LoadSizeOptions()
        {
            var configuration = Services.ConfigurationService;
            return new MainSizeOptionsDto
            {
                WindowLeftPosition = configuration.GetIntUserSetting(UserSetting.MainWindowLeftPosition, Configuration.MainWindowLeftPosition),
                WindowTopPosition = configuration.GetIntUserSetting(UserSetting.MainWindowTopPosition, Configuration.MainWindowTopPosition),
                WindowWidth = configuration.GetIntUserSetting(UserSetting.MainWindowWidth, Configuration.MainWindowWidth),
                WindowHeight = configuration.GetIntUserSetting(UserSetting.MainWindowHeight, Configuration.MainWindowHeight),
                VerticalSplitterLeftPosition = configuration.GetIntUserSetting(UserSetting.MainWindowVerticalSplitterLeftPosition, Configuration.DefaultMainWindowVerticalSplitterLeftPosition),
                HorizontalSplitterTopPosition = configuration.GetIntUserSetting(UserSetting.MainWindowHorizontalSplitterTopPosition, Configuration.MainWindowHorizontalSplitterTopPosition)
            };
        }

        private MainSettingsDto LoadSettings()
        {
            return new MainSettingsDto
            {
                CurrentUserWorkingDirectory = Services.ConfigurationService.GetStringUserSetting(UserSetting.WorkDirectory,
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal))
            };
        }

        #endregion

        #region Events and errors

        private void RaiseModelCreated(IDomainObject model)
        {
            CurrentModel = model;
            if (ModelCreated != null) ModelCreated();
        }

        private void RaiseModelUpdated(IDomainObject model)
        {
            CurrentModel = model;
            if (ModelUpdated != null) ModelUpdated();
        }

        private void RaiseModelDeleted(IDomainObject model)
        {
            CurrentModel = model;
            if (ModelDeleted != null) ModelDeleted();
        }

        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                ReportError(e);
            }
        }

        private void ReportError(Exception e)
        {
            var error = new Error { Message = e.Message, Exception = e };
            View.ShowErrorMessageToUser("An error occurred: " + e.Message);
            if (SystemError != null) SystemError(error);
        }

        #endregion
    }
}
