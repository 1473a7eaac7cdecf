namespace VelroRa.View.UserControls
{
    using System.Windows.Forms;
    using VelroRa.Core.Domain;

    /// <summary>
    /// Menu contract: callers set its state for no project, the cable list or a model, enable
    /// items, track recent files, and detach or reattach shortcuts. It raises command, open-project
    /// and visibility events.
    /// </summary>
    public interface IMenu
    {


        void SetMenuStateEmpty();

        void SetCableListMenuState();

        void SetMenuState(IDomainObject model);

        event CommandAction CommandIssued;

        event OpenProjectAction OpenProject;

        event VisualPartAction VisualPartChanged;

        void ChangeUndeCalculateItem(bool p);

        void SetMenusEnabled(bool p);

        void UpdateMostRecentUsedProjectList(string filename);

        void SaveState();

        void DetachShortCutCommands();

        void AttachShortCutCommands();
    }
}
