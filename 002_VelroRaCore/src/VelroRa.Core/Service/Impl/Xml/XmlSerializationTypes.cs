/*
 * Defines the XmlSerializer shapes for a saved project (root VelroRaProject) and a clipboard
 * payload (root VelroRaClipboard), plus the nested settings, frame, stay plate and lubricant
 * records. Constructors create every collection up front, so callers get empty lists instead of
 * null. Enum values are stored as integer attributes and cast back by the service that builds
 * these objects.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelroRa.Core.Service.Impl.Xml
{
    /// <summary>
    /// The XmlElement lists are written as repeated Frame and Cable elements directly under the
    /// root, with no wrapper element.
    /// </summary>
    [XmlRoot("VelroRaProject")]
    public class XmlStructure
    {
        [XmlAttribute("creatorversion")]
        public string CreatorVersion { get; set; }
        
        [XmlElement("Settings")]
        public XmlSettings XmlSettings { get; set; }

        [XmlElement("Frame")]
        public List<XmlFrame> Frames { get; set; }

        [XmlElement("Cable")]
        public List<XmlCable> Cables { get; set; }

        public XmlStructure()
        {
            XmlSettings = new XmlSettings();
            Frames = new List<XmlFrame>();
            Cables = new List<XmlCable>();
        }
    }

    /// <summary>
    /// Unlike the project root, this also carries loose spare blocks and end packings but has no
    /// settings or creator version.
    /// </summary>
    [XmlRoot("VelroRaClipboard")]
    public class XmlCopyStructure
    {
        [XmlElement("Frame")]
        public List<XmlFrame> Frames { get; set; }

        [XmlElement("Cable")]
        public List<XmlCable> Cables { get; set; }

        [XmlElement("SpareBlock")]
        public List<XmlSpareBlock> SpareBlocks { get; set; }

        [XmlElement("EndPacking")]
        public List<XmlEndPacking> EndPackings { get; set; }

        public XmlCopyStructure()
        {
            Frames = new List<XmlFrame>();
            Cables = new List<XmlCable>();
            SpareBlocks = new List<XmlSpareBlock>();
            EndPackings = new List<XmlEndPacking>();
        }
    }

    public class XmlSettings
    {
        [XmlElement("CableTypeListFile")]
        public XmlSettingsCableListFile CableListFile { get; set; }

        [XmlElement("CreatedBy")]
        public string CreatedBy { get; set; }

        [XmlElement("ProjectName")]
        public string ProjectName { get; set; }

        [XmlElement("Client")]
        public string Client { get; set; }

        /// <summary>
        /// Empty-string defaults keep these elements in the output, since XmlSerializer leaves out
        /// null string elements.
        /// </summary>
        public XmlSettings()
        {
            CableListFile = new XmlSettingsCableListFile();
            ProjectName = "";
            Client = "";
            CreatedBy = "";
        }
    }

    public class XmlSettingsCableListFile
    {
        [XmlAttribute("path")]
        public string Path { get; set; }
    }

    public class XmlFrame
    {
        /// <summary>
        /// StayPlates entries appear as repeated elements directly in the frame. Each XmlArrayItem
        /// list below is wrapped in an element named after its property, e.g. Cables holding Cable
        /// items.
        /// </summary>
        [XmlElement("StayPlates")]
        public List<XmlStayPlate> StayPlates { get; set; }

        [XmlArrayItem("Cable")]
        public List<XmlCable> Cables { get; set; }

        [XmlArrayItem("SpareBlock")]
        public List<XmlSpareBlock> SpareBlocks { get; set; }

        [XmlArrayItem("EndPacking")]
        public List<XmlEndPacking> EndPackings { get; set; }

        /// <summary>
        /// With no attribute, this is written as a child element named Lubricants.
        /// </summary>
        public XmlLubricant Lubricants { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("comments")]
        public string Comments { get; set; }

        [XmlAttribute("windowcountx")]
        public int WindowCountX { get; set; }

        [XmlAttribute("windowcounty")]
        public int WindowCountY { get; set; }

        [XmlAttribute("maxwidth")]
        public int MaxWidth { get; set; }

        [XmlAttribute("maxheight")]
        public int MaxHeight { get; set; }

        [XmlAttribute("freespace")]
        public int FreeSpace { get; set; }

        [XmlAttribute("windowsize")]
        public int WindowSize { get; set; }

        [XmlAttribute("frametype")]
        public int FrameType { get; set; }

        [XmlAttribute("material")]
        public int Material { get; set; }

        [XmlAttribute("endpacking")]
        public int EndPacking { get; set; }

        [XmlAttribute("epmaterial")]
        public int EndPackingMaterial { get; set; }

        [XmlAttribute("compressionplate")]
        public int CompressionPlateMaterial { get; set; }

        [XmlAttribute("stayplate")]
        public int StayPlateMaterial { get; set; }

        /// <summary>
        /// 1 or 0, taken from a boolean on the frame type.
        /// </summary>
        [XmlAttribute("emp")]
        public int EMP { get; set; }

        [XmlAttribute("artno")]
        public string ArticleNo { get; set; }

        [XmlAttribute("cornerradius")]
        public int CornerRadius { get; set; }

        public XmlFrame()
        {
            Cables = new List<XmlCable>();
            StayPlates = new List<XmlStayPlate>();
            SpareBlocks = new List<XmlSpareBlock>();
            EndPackings = new List<XmlEndPacking>();
        }
    }

    public class XmlStayPlate
    {
        [XmlAttribute("count")]
        public int Count { get; set; }

        /// <summary>
        /// The text "3,5" means row 3, column 5, both 1-based.
        /// </summary>
        [XmlAttribute("window")]
        public string Window { get; set; } // 3,5

        [XmlAttribute("artno")]
        public string ArticleNo { get; set; }
    }

    public class XmlLubricant
    {
        [XmlAttribute("count")]
        public int Count { get; set; }

        [XmlAttribute("artno")]
        public string ArticleNo { get; set; }
    }
}
