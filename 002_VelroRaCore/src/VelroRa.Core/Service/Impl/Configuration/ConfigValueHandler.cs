using System;

namespace VelroRa.Core.Service.Impl.Configuration
{
    /// <summary>
    /// Values of the running program: base directory and version
    /// </summary>
    public class ConfigValueHandler : IConfigValueHandler
    {
        private static readonly Version AssemblyVersion = typeof(ConfigValueHandler).Assembly.GetName().Version;

        public string GetBaseDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public string GetCurrentVersion()
        {
            return AssemblyVersion.ToString(3);
        }

        public int GetCurrentBuildVersion()
        {
            return AssemblyVersion.Build;
        }
    }
}
