/*
 * Declares where an action can come from, which screen parts can be shown or hidden, and the
 * callback signatures for frame events, part visibility and opening a project file.
 */
namespace VelroRa
{
    using VelroRa.Core.Domain;

    public enum Source
    {
        NavigationTree, CableTree, Activity, WindowNavigation, VisualEdit, FrameList, Menu, Core, CableList
    }

    public enum VisualPart
    {
        StatusBar, NavigationTree, Toolbar
    }


    public delegate void FrameAction(Frame frame);
    public delegate void FrameRenamedAction(Frame frame, string newName);

    public delegate void VisualPartAction(VisualPart part, bool show);

    public delegate void OpenProjectAction(Command item, Source source, string filename);
}
