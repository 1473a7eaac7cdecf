/*
 * Returns the Name of the first favorite whose Summary equals the given cable type. It returns
 * null when the type is null or no favorite matches.
 */
using System.Collections.Generic;
using System.Linq;
using VelroRa.Core.Service;

namespace VelroRa.View.Cables.Rules
{
    class CableNameRules
    {
        public static string GetCableNameForCableType(string cableType, IList<CableUserType> favorites)
        {
            
            IEnumerable<string> result;
            if (cableType != null)
            {
                result =
                   favorites
                       .Where(fav => fav.Summary.Equals(cableType))
                       .Select(fav => fav.Name)
                       .Distinct();
                if (result != null && result.Count() > 0) return result.ElementAt(0);
            }
            return null;
        }
    }
}
