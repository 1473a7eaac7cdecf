namespace VelroRa.Core.Service.Impl
{
    public class LatestVersionInfo
    {
        public string Version { get; set; }
        public string Link { get; set; }
    }
}
