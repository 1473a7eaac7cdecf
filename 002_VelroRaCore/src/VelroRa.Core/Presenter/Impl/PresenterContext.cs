/*
 * Holds the currently open project, which ChangeProject replaces. It stays null until it is first
 * set.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Presenter.Impl
{
    public class PresenterContext : IPresenterContext
    {
        public Project CurrentProject { get; private set; }

        public void ChangeProject(Project project)
        {
            this.CurrentProject = project;
        }
    }
}
