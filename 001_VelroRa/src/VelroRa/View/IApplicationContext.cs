/*
 * Lists the application's screen states and exposes the current project, active frame and active
 * window. It also reports whether the cable list is active and sets the status message.
 */
namespace VelroRa.View
{
    using VelroRa.Core.Domain;

    public enum ApplicationState
    {
        Empty, CableList, FrameList, FrameAuto, VisualFrame, VisualWindow
    }

    public interface IApplicationContext
    {
        bool IsCableListActive {get;}

        Project CurrentProject { get;}

        Frame CurrentActiveFrame { get;}

        Window CurrentActiveWindow { get;}

        void SetStatusMessage(string message);
    }
}
