/*
 * Names the drawing contexts: frame overview, window editing, reports and desktop editing.
 */
namespace VelroRa.UI.MetaDraw
{
    public enum DrawMode
    {
        FrameOverview,
        WindowEdit,
        Report,
        DesktopEdit
    }
}
