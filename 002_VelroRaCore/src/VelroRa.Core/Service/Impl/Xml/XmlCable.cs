/*
 * XML shapes of a cable module, its cable block plug and its cable block sleeve, as read and
 * written by XmlSerializer. Each property marked XmlAttribute maps to the attribute with the given
 * name. Plug and Sleeve have no attribute, so they appear as child elements named after the
 * property, each holding size and article number attributes.
 */
namespace VelroRa.Core.Service.Impl.Xml {
    public class XmlCable : IXmlModule {
        [System.Xml.Serialization.XmlAttribute("x")]
        public int X { get; set; }

        [System.Xml.Serialization.XmlAttribute("y")]
        public int Y { get; set; }

        [System.Xml.Serialization.XmlAttribute("desktop")]
        public int Desktop { get; set; }

        [System.Xml.Serialization.XmlAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttribute("description")]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlAttribute("diameter")]
        public string Diameter { get; set; }

        [System.Xml.Serialization.XmlAttribute("modulesize")]
        public int ModuleSize { get; set; }

        [System.Xml.Serialization.XmlAttribute("modulediameter")]
        public string ModuleDiameter { get; set; }

        [System.Xml.Serialization.XmlAttribute("cabletype")]
        public int CableType { get; set; }

        [System.Xml.Serialization.XmlAttribute("artno")]
        public string ArticleNo { get; set; }

        /// <summary>
        /// Null when the element is missing on deserialization; on serialization XmlSerializer
        /// leaves out a null reference.
        /// </summary>
        public XmlCableBlockPlug Plug { get; set; }

        public XmlCableBlockSleeve Sleeve { get; set; }

    }

    public class XmlCableBlockPlug {

        [System.Xml.Serialization.XmlAttribute("size")]
        public string Size { get; set; }

        [System.Xml.Serialization.XmlAttribute("artno")]
        public string ArticleNo { get; set; }

    }

    public class XmlCableBlockSleeve {

        [System.Xml.Serialization.XmlAttribute("size")]
        public string Size { get; set; }

        [System.Xml.Serialization.XmlAttribute("artno")]
        public string ArticleNo { get; set; }

    }

}
