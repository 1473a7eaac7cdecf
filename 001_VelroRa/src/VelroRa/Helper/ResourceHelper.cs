using System;
using System.IO;
using System.Linq;

namespace VelroRa.Helper
{
    public static class ResourceHelper
    {
        public static byte[] GetResource(string key)
        {
            var assembly = typeof(ResourceHelper).Assembly;
            var name = assembly.GetManifestResourceNames()
                               .FirstOrDefault(n => Path.GetFileNameWithoutExtension(n) == "VelroRa.Resources." + key);
            if (name == null)
                throw new ArgumentException("Unknown resource " + key);

            using (var stream = assembly.GetManifestResourceStream(name))
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }
    }
}
