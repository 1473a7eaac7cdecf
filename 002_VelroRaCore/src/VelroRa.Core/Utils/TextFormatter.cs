using System;
using System.Text;
namespace VelroRa.Core.Utils {
	public static class TextFormatter {
		public static string ByteArrayToHexString( byte[] s, int maxLineLength, string lineSeparator ){

			// Calculate the bytes per line from the character length.
			maxLineLength = Convert.ToInt32( maxLineLength / 2.0M );

			StringBuilder result = new StringBuilder();
			// Format each as a hexadecimal string.
			for( int i=0; i < s.Length; i++ ){
				result.AppendFormat( "{0:x2}", s[i]);
				if(((i + 1) % maxLineLength) == 0){
					result.Append( lineSeparator );
				}
			}
			return result.ToString();
		}
	}
}
