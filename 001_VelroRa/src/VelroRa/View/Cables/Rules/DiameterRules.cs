/*
 * Validates module sizes against cable diameter restrictions and looks up a diameter from saved
 * favorites. IsValidModuleSizeForDiameter accepts AUTO directly. Otherwise it parses the diameter
 * text and defers to the restriction with the matching module size. GetDiameterForCableType
 * returns the first distinct diameter of the favorites whose summary equals the cable type.
 */
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Service;
using VelroRa.Core.Utils;

namespace VelroRa.View.Cables.Rules {
    internal class DiameterRules {
        public static bool IsValidModuleSizeForDiameter(string diameterString, CableType type,
            CableListModuleSizeValue size, CableModuleTypeRestrictionDto[] cableModuleSizeRestrictions) {
            // AUTO passes before the diameter is examined, so it is accepted even when the
            // diameter text is empty.
            if (IsAuto(size))
                return true;
            if (string.IsNullOrEmpty(diameterString) || !DecimalFormatter.IsDecimal(diameterString))
                return false;

            var diameter = DecimalFormatter.ParseDecimal(diameterString);
            // Sizes are matched by their integer values, and a size with no matching restriction
            // is rejected.
            var restriction =
                cableModuleSizeRestrictions.FirstOrDefault(x => (int) x.ModuleSize == (int) size);
            if (restriction == null)
                return false;
            return restriction.IsValidFor(type, diameter);
        }

        private static bool IsAuto(CableListModuleSizeValue size) {
            return size.Equals(CableListModuleSizeValue.AUTO);
        }

        public static double? GetDiameterForCableType(string cableType, System.Collections.Generic.IList<CableUserType> favorites) {
            System.Collections.Generic.IEnumerable<decimal> filteredDiameters=null;
            if (cableType != null && favorites != null) {
                filteredDiameters =
                    favorites.Where(
                        fav => {
                            return fav.Summary.Equals(cableType);
                        }).Select(fav => fav.Diameter).Distinct();
            }
            // This returns null when either argument is null or no favorite matches; e.g.
            // favorites A/12.5, A/12.5 and B/9 with cable type A give 12.5.
            if (filteredDiameters != null) {
                if (filteredDiameters.Count() > 0) {
                    return (double)filteredDiameters.ElementAt(0);
                }
            }
            
            return null;
        }
    }
}
