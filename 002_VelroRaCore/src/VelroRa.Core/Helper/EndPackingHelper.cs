/*
 * Turns an end packing type into its upper-case name, cut at the first underscore: a value named
 * Abc_Def gives "ABC". Names without an underscore come back whole.
 */
using System.Linq;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Helper
{
    public static class EndPackingHelper
    {
        public static string GetStrippedEndPackingType(EndPackingType type)
        {
            var typeString = type.ToString().ToUpper();
            if (typeString.Contains("_"))
            {
                return typeString.Substring(0, typeString.IndexOf('_'));
            }
            else
            {
                return typeString;
            }
        }
    }
}
