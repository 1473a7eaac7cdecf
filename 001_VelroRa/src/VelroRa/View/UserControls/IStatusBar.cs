/*
 * Status bar contract: a message line plus status details for the project, frame and window.
 */
namespace VelroRa.View.UserControls
{
    using VelroRa.Core.Domain;

    public interface IStatusBar
    {
        void SetStatusMessage(string message);

        void UpdateFrameStatusInformation(Project project, Frame frame, Window window);
    }
}
