/*
 * Guesses the field separator of delimited text by counting candidate characters in its first
 * lines.
 */
using System.Text;

namespace VelroRa.Core.Utils {
	public class FileHelper {
		public const char DEFAULT_SEPARATOR = ';';
		public static char[] SEPARATORS = ",;:\t".ToCharArray();
		
		public static char GetDelimitterForFile( string[] lines ){

			if(lines == null || lines.Length == 0){
				return DEFAULT_SEPARATOR;
			}

			StringBuilder sb = new StringBuilder();
			
			// Take first x lines or eof
			for( int i=0; i<= 9; i++ ){
				if( i > lines.Length-1 ){
					break;
				}
				
				sb.Append( lines[i] );
			}
			
			char[] charArr = sb.ToString().ToCharArray();
			
			// Compare count of all delimittes
			int max = 0;
			char defaultValue = DEFAULT_SEPARATOR;
			// Only a strictly higher count replaces the pick, so ties go to the earlier of comma,
			// semicolon, colon and tab, and zero matches keep ';'. For example, "a;b;c" plus "x,y"
			// counts ';' 2 and ',' 1, giving ';'.
			foreach(char separator in SEPARATORS){
				int value = CountChars( charArr, separator );
				if( value > max ){
					max = value;
					defaultValue = separator;
				}
			}
			
			return defaultValue;
		}
		
		public static int CountChars( char[] chars, char charToFind ){
			int count = 0;
			foreach( char c in chars ){
				if( c == charToFind ){
					count++;
				}
			}
			return count;
		}
	}
}
