/*
 * Parses user-entered decimals written with either a comma or a dot as separator. Every comma is
 * turned into a dot, and the text is parsed with a copy of the thread culture whose decimal
 * separator is a dot. The other helpers build on TryParseDecimal.
 */
using System;
using System.Globalization;
using System.Threading;

namespace VelroRa.Core.Utils {
	public static class DecimalFormatter {
		
		private static readonly CultureInfo ci = GetCurrent();

		private static CultureInfo GetCurrent(){
			// The culture is cloned so the thread's own culture keeps its separator; it is
			// captured once, when the type initialises, so later culture changes are not picked
			// up.
			CultureInfo culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			culture.NumberFormat.NumberDecimalSeparator = ".";
			return culture;
		}

    public static decimal ParseDecimal( string strValue ){
			if( string.IsNullOrEmpty( strValue ) ){
				return 0.0M;
			}
			
 			// For example, "3,5" becomes "3.5" and parses to 3.5; text that cannot be parsed
 			// throws FormatException, unlike in TryParseDecimal.
 			return decimal.Parse( strValue.Replace(",", "."), ci );
    }

    public static bool TryParseDecimal( string strValue, out decimal value ){
			// Set before any return, so failure and null or empty input all leave value at 0.
			value = 0.0M;
			
			if( string.IsNullOrEmpty( strValue ) ){
				return false;
			}
			
			decimal result;
      // NumberStyles.Any also accepts currency symbols, parentheses and exponents, which the
      // default style in ParseDecimal does not.
      if( decimal.TryParse( strValue.Replace(",","."), NumberStyles.Any, ci, out result ) ){
      	value = result;
      	return true;
      }
			
			return false;
    }
    
    public static bool IsDecimal( string strValue ){
    	decimal result;
			return TryParseDecimal( strValue, out result );
		}
    
    public static decimal ParseIfPossible( string strValue ){
    	decimal result;
			if( TryParseDecimal( strValue, out result ) ){
				return result;
			}
			return 0.0M;
		}
	}
}
