using VelroRa.Core.Service;

namespace VelroRa
{
    public static class Context
    {
        public static ICableService CableService { get; set; }

        public static IFrameService FrameService { get; set; }
    }
}
