/*
 * Declares reads of a base directory, a version string and an integer build version.
 */
namespace VelroRa.Core.Service.Impl.Configuration
{
    public interface IConfigValueHandler
    {
        string GetBaseDirectory();
        string GetCurrentVersion();
        int GetCurrentBuildVersion();
    }
}
