/*
 * Cable catalogue operations. It lists module size restrictions and picks a CableModuleType from
 * diameter and cable type, optionally with a forced module size. It also gives cable types sorted
 * for the list, validates a cable, and loads user types or cable imports from files.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter.Dto;

namespace VelroRa.Core.Service
{   
	public interface ICableService {
		CableModuleTypeRestrictionDto[] GetModuleSizes();
		
		CableModuleType GetCableModuleType( decimal diameter, CableType type );
		CableModuleType GetCableModuleType( decimal diameter, CableType type, CableModuleSize moduleSize );
		
		CableTypeListItem[] GetCableListCableTypesSorted();

		ValidateResult ValidateCable(Cable cable, CableType type);
		
		IList<CableUserType> LoadCableUserTypes(string filename);
		IList<CableImportInfo> ImportCables(string filename);
	}
}
