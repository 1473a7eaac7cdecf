/*
 * Shared frame specification data. Derived classes set values through protected setters and pick
 * normal or open window-count limits with the helper methods.
 */
using System;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Impl.Frames.Specifications
{
    public abstract class FrameSpecificationBase
    {
        public string Name { get; private set; }
        public abstract FrameDataType FrameDataType { get; }


        public decimal FlangeSize { get; protected set; }

        public decimal FlangeRadius { get; protected set; }

        public bool HasFlange
        {
            // A frame counts as flanged only when FlangeSize is positive.
            get { return FlangeSize > 0; }
        }

        public decimal OuterFrameExtraHeight { get; protected set; }

        public int MaxWindowXCount { get; protected set; }

        public int MaxWindowYCount { get; protected set; }

        public IFrameWindowSpecification[] AvailableWindowSizes { get; protected set; }

        public IFrameRoundCornerSpecification[] AvailableRoundCornerSizes { get; protected set; }

        public bool HasRoundCorners
        {
            // Rounded corners are available only when the size array is non-null and has at least
            // one entry.
            get { return AvailableRoundCornerSizes != null && AvailableRoundCornerSizes.Length > 0; }
        }

        public bool IsRound { get; protected set; }


        public bool IsOpen { get; protected set; }

        public decimal WindowWidth
        {
            // Every specification reports the same window width, 120.5.
            get { return Convert.ToDecimal(120.5); }
        }

        public FrameSpecificationBase()
        {
            // This runs in the base constructor before the derived constructor body, so
            // FrameDataType must return its value without depending on fields set there.
            Name = Enum.GetName(typeof (FrameDataType), FrameDataType);
        }

        /// <summary>
        /// Open frames also set IsOpen; SetNormalFrameConfig leaves IsOpen unchanged.
        /// </summary>
        protected void SetOpenFrameConfig()
        {
            MaxWindowXCount = VelroRa.Core.Configuration.OpenFrameMaxWindowCountX;
            MaxWindowYCount = VelroRa.Core.Configuration.OpenFrameMaxWindowCountY;
            IsOpen = true;
        }


        protected void SetNormalFrameConfig()
        {
            MaxWindowXCount = VelroRa.Core.Configuration.NormalFrameMaxWindowCountX;
            MaxWindowYCount = VelroRa.Core.Configuration.NormalFrameMaxWindowCountY;
        }
    }
}
