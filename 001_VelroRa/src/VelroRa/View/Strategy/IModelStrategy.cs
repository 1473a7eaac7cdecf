/*
 * Answers whether the context menu, properties and copy-paste are enabled.
 */
namespace VelroRa.View.Strategy
{
    public interface IModelStrategy
    {
       
        bool IsContextMenuEnabled();

        bool IsPropertiesEnabled();

        bool IsCopyPasteEnabled();
    }
}
