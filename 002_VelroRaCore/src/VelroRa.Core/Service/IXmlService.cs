/*
 * Declares conversion between domain objects and XML strings for whole projects and frames. A
 * separate copy-XML form exists for a frame or a list of modules, and it is restored into
 * RestoredModels. Building a project from XML also receives the filename.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service
{
    public interface IXmlService
    {
        string GetXmlForProject(Project project);
        string GetXmlForFrame(Frame project);
        Project CreateProjectFromXml(string xml, string filename);

        string GetCopyXmlForFrame(Frame frame);

        string GetCopyXmlForModules(IList<IModule> modules);

        RestoredModels RestoreModelsFromCopyXml(string xml);

        Frame RestoreFrameFromXml(string xml);

    }
}
