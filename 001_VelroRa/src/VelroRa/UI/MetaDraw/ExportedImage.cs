/*
 * Holds an image's bytes together with its width and height.
 */
namespace VelroRa.UI.MetaDraw
{
    public class ExportedImage
    {
        public byte[] Data { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
