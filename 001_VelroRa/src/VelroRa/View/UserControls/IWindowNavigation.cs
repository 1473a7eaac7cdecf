/*
 * Draws a frame's window grid, marks one window and reports when a window is selected.
 */
namespace VelroRa.View.UserControls
{
    using VelroRa.Core.Domain;

    public interface IWindowNavigation
    {
        void DrawAndSelectWindow(Frame frame, Window window);

        event WindowAction WindowSelected;
    }
}
