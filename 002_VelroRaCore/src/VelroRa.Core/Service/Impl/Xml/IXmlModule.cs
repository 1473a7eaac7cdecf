namespace VelroRa.Core.Service.Impl.Xml
{
    /// <summary>
    /// This interface is to be used for all Modules that can be inserted in the frame with Xml
    /// </summary>
    public interface IXmlModule
    {
        /// <summary>
        /// Gets and sets the x coordinate for the module in the frame
        /// </summary>
        int X { get; set; }

        /// <summary>
        /// Gets and sets the y coordinate for the module in the frame
        /// </summary>
        int Y { get; set; }
    }
}
