/*
 * Declares the main view's messaging: plain and status messages, and yes/no or ok/cancel questions
 * that return bool. It also holds size options that can be read and written, and settings that can
 * only be set.
 */
using VelroRa.Core.Presenter.Dto;

namespace VelroRa.Core.View
{
    public interface IMainView : IView
    {
        void ShowMessageToUser(string message);
        void ShowStatusMessage(string message);
        bool ShowQuestionToUser(string message);

        MainSizeOptionsDto SizeOptions { get; set; }

        MainSettingsDto Settings { set; }

        bool AskUserOkCancelQuestion(string p);
    }
}
