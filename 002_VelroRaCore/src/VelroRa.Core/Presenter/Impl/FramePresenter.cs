/*
 * Runs the frame properties dialog for inserting a new frame or editing an existing one. The view
 * is filled from service defaults or from the frame being edited. Submitted options are checked
 * against the service's rules and against names already used in the current project. SaveFrame
 * then creates or updates through the frame service and raises FrameCreated or FrameUpdated.
 * ShowEditFrame or ShowInsertFrame must run first, since they set IsEditMode and CurrentFrame,
 * which SaveFrame and ValidateFrame rely on.
 */
namespace VelroRa.Core.Presenter.Impl
{
    using System;
    using System.Linq;
    using Domain;
    using Helper;
    using Service;
    using View;

    public class FramePresenter : IFramePresenter, IPresenter
    {
        public event Action FrameCreated;
        public event Action FrameUpdated;

        public Frame CurrentFrame { get; private set; }
        private IFrameService FrameService { get; set; }
        private IFrameView View { get; set; }
        private IPresenterContext Context { get; set; }

        /// <summary>
        /// SaveFrame chooses create or update from this flag, while ValidateFrame and ShowView look
        /// at CurrentFrame instead.
        /// </summary>
        private bool IsEditMode { get; set; }

        public FramePresenter(IFrameView view, IFrameService frameService, IPresenterContext context)
        {
            View = view;
            FrameService = frameService;
            Context = context;
        }

        public void ShowEditFrame(Frame frame)
        {
            IsEditMode = true;
            CurrentFrame = frame;
            ShowView("Frame Properties");
        }

        public void ShowInsertFrame()
        {
            IsEditMode = false;
            CurrentFrame = null;
            ShowView("New Frame Properties");
        }

        private void ShowView(string viewTitle)
        {
            var options = CurrentFrame == null
                              ? GetDefaultFrameOptions()
                              : FrameService.CreateFrameOptionsForFrame(CurrentFrame);

            View.ShowView(options, viewTitle, FrameService.GetFrameSpecifications());
        }

        private FrameOptionsDto GetDefaultFrameOptions()
        {
            var defaultOptions = FrameService.GetDefaultFrameOptions();
            // The service's default name is swapped for what FrameHelper.GetUniqueFrameName
            // returns for the current project.
            defaultOptions.FrameName = FrameHelper.GetUniqueFrameName(Context.CurrentProject, defaultOptions.FrameName, "");
            return defaultOptions;
        }

        public bool ValidateFrame(FrameOptionsDto options)
        {
            var validateResult = FrameService.ValidateFrame(options);
            if (validateResult.HasErrors)
            {
                View.ShowErrorMessageToUser(validateResult.ErrorMessage);
                return false;
            }

            // Skipped when editing without a rename. The rename test is case-sensitive, but the
            // clash search ignores case and skips the frame itself, so renaming "Main" to "MAIN"
            // only clashes with other frames.
            if (CurrentFrame == null || CurrentFrame.Name != options.FrameName)
            {
                if (Context.CurrentProject.Frames.Any(f => f != CurrentFrame && f.Name.Equals(options.FrameName, StringComparison.OrdinalIgnoreCase)))
                {
                    View.ShowErrorMessageToUser("Frame names are unique, there are already one frame with name: " + options.FrameName);
                    return false;
                }
            }

            return true;
        }

        public void SaveFrame(FrameOptionsDto options)
        {
            if (IsEditMode)
            {
                FrameService.UpdateFrame(options, CurrentFrame);
                if (FrameUpdated != null)
                {
                    FrameUpdated();
                }
            }
            else
            {
                CurrentFrame = FrameService.CreateFrame(options);
                if (FrameCreated != null)
                {
                    FrameCreated();
                }
            }

            // Only CurrentFrame is cleared; IsEditMode keeps its value until the next Show call.
            CurrentFrame = null;
        }
    }
}
