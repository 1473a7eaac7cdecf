/*
 * XML shape of a spare block for XmlSerializer, with every property as an attribute: position and
 * desktop, width and height, block type as an integer, and round corner, key, specification and
 * article number as text.
 */
namespace VelroRa.Core.Service.Impl.Xml {
    public class XmlSpareBlock : IXmlModule {
        [System.Xml.Serialization.XmlAttribute("x")]
        public int X { get; set; }

        [System.Xml.Serialization.XmlAttribute("y")]
        public int Y { get; set; }

        [System.Xml.Serialization.XmlAttribute("desktop")]
        public int Desktop { get; set; }

        /// <summary>
        /// Kept as raw text; this class does no parsing or checking of it.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("roundcorner")]
        public string RoundCorner { get; set; }

        [System.Xml.Serialization.XmlAttribute("key")]
        public string Key { get; set; }

        [System.Xml.Serialization.XmlAttribute("spareblocktype")]
        public int SpareBlockType { get; set; }

        [System.Xml.Serialization.XmlAttribute("width")]
        public int Width { get; set; }

        [System.Xml.Serialization.XmlAttribute("height")]
        public int Height { get; set; }

        [System.Xml.Serialization.XmlAttribute("specification")]
        public string Specification { get; set; }

        [System.Xml.Serialization.XmlAttribute("artno")]
        public string ArticleNo { get; set; }

    }

}
