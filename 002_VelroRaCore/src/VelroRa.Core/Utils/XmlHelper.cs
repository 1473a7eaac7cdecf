/*
 * Reads attributes off an XmlNode and returns null when the named attribute is absent.
 */
using System.Xml;

namespace VelroRa.Core.Utils {

	public static class XmlHelper {
		
		public static string GetAttribute( XmlNode xmlNode, string attributeName ){
			
			XmlAttribute attr = xmlNode.Attributes[ attributeName ];
			
			if( attr == null ){
			  return null;
			};
			
			return attr.Value;
		}
		
		public static int? GetAttributeAsInt( XmlNode xmlNode, string attributeName ){
		
		  XmlAttribute attr = xmlNode.Attributes[ attributeName ];
		
		  if( attr == null ){
		    return null;
		  };
		  
		  // A present but non-integer value makes int.Parse throw FormatException rather than
		  // return null.
		  return int.Parse( attr.Value );
		}
	}
}
