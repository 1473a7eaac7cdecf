namespace VelroRa.Core.Service.Impl.Frames.Strategy
{
    /// <summary>
    /// Gives a corner radius plus the spare block keys and sizes used around rounded corners; the
    /// additional block values refer to the optional block in the top right corner.
    /// </summary>
    public interface IRoundedCornersStrategy
    {
        /// <summary>
        /// Give the used radius
        /// </summary>
        int Radius { get; }

        /// <summary>
        /// If possible in the right top corner of the frame a new spareblock can be created
        /// </summary>
        bool HaveEmptySpaceForAdditionalBlock { get; }

        /// <summary>
        /// The Key to determine the AdditionalSpareBlock
        /// </summary>
        string AdditionalSpareBlockKey { get; }

        /// <summary>
        /// Return key of additional offset
        /// </summary>
        int AdditionalSpareBlockOffsetX { get; }

        /// <summary>
        /// Return key of additional height
        /// </summary>
        int AdditionalSpareBlockHeight { get; }

        /// <summary>
        /// Key for Filling Material
        /// </summary>
        string FillingSpareBlockKey { get; }

        /// <summary>
        /// Key for radius corner block
        /// </summary>
        string RoundCornerBlockKey { get; }
    }
}
