/*
 * XML shape of an end packing for XmlSerializer: position, desktop value and article number, all
 * stored as attributes.
 */
namespace VelroRa.Core.Service.Impl.Xml {
    public class XmlEndPacking : IXmlModule {

        [System.Xml.Serialization.XmlAttribute("x")]
        public int X { get; set; }

        [System.Xml.Serialization.XmlAttribute("y")]
        public int Y { get; set; }

        [System.Xml.Serialization.XmlAttribute("desktop")]
        public int Desktop { get; set; }

        [System.Xml.Serialization.XmlAttribute("artno")]
        public string ArticleNo { get; set; }

    }

}
