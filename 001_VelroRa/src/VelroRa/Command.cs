/*
 * Lists the commands that menus, toolbars and other views raise, and declares a callback reporting
 * that one command became enabled or disabled.
 */
namespace VelroRa
{
    using VelroRa.Core.Domain;

    public enum Command
    {
        Properties, ShowOptions,

        Calculate, FillEmptySpace,

        ShowHelp, ShowExportDxf,

        SendBack, SendOneDown, MoveFront, MoveOneUp,

        ZoomIn, ZoomOut, ZoomToFit,

        ShowPrint, ShowPreview,

        NewProject, OpenProject, SaveProject, SaveProjectAs, CloseProject,

        InsertNewEndPackings, InsertNewFrame, InsertNewSpareBlock, InsertCables,

        ShowSplash, 

        Exit,

        Copy, Delete, Paste, CopyImage, Cut,

        ShowZoom,

        UndoCalculate,

        ImportProject
    }

    /// <summary>
    /// Carries the command whose availability changed and whether it is now enabled.
    /// </summary>
    public delegate void CommandStateChanged(Command item, bool enabled);
}
