/*
 * Declares the project lifecycle: create, save and load projects, merge one project into another
 * with a result object, and list warnings. Loading by filename returns ProjectInfo rather than a
 * Project.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service
{
    public interface IProjectService
    {
        Project CreateNewProject();
        void SaveProject(Project project);
        ProjectInfo LoadProject(string filename);
        void Init();
        MergeProjectResult MergeProjects(Project mainProject, Project projectToMerge);
        IList<ProjectWarning> GetProjectWarnings(Project project);
    }
}
