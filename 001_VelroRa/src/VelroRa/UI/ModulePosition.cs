/*
 * Names where a module sits: normal, on the desktop, or overlapping.
 */
namespace VelroRa.UI
{
    public enum ModulePosition
    {
        Normal,
        Desktop,
        Overlap
    }
}
