/*
 * Builds a bindable list of the module sizes whose restriction accepts the given cable type and
 * parsed diameter, in the order the restrictions arrive.
 */
using System.ComponentModel;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;
using VelroRa.Core.Service;
using VelroRa.Core.Utils;

namespace VelroRa.View.Cables.Rules {
    internal class ModuleSizeRule {
        public static BindingList<CableListModuleSize> GetModuleSizesForDiameter(string diameterString, CableType type,
            CableModuleTypeRestrictionDto[] cableModuleSizeRestrictions) {
            var list = new BindingList<CableListModuleSize>();
            foreach (var restriction in cableModuleSizeRestrictions) {
                var diameter = DecimalFormatter.ParseDecimal(diameterString);
                if (restriction.IsValidFor(type, diameter)) {
                    // Each restriction's size needs an entry in CableListModuleSize.ALL with the
                    // same integer value, or First throws.
                    list.Add(CableListModuleSize.ALL.First(l => (int) l.Size == (int) restriction.ModuleSize));
                }
            }
            return list;
        }
    }
}
