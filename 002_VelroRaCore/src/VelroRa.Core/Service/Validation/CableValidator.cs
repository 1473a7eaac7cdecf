using VelroRa.Core.Domain;
namespace VelroRa.Core.Service.Validation {
	public static class CableValidator {
		public static ValidateResult ValidateCable( Cable cable, CableType type ){
			if(! IsCableNameValid( cable.Name ) ){
				return new ValidateResult( "You must specify a name for the cable(s)." );
			}
			
			return ValidateCableDiameter( cable.Diameter, type );
		}
	
		public static bool IsCableNameValid( string cableName ){
			return ! string.IsNullOrEmpty( cableName );
		}
		
		public static ValidateResult ValidateCableDiameter( decimal cableDiameter, CableType type ){
			if( type == CableType.Regular ){
					if( cableDiameter < 3.5M || cableDiameter > 101.5M ){
						return new ValidateResult( "Diameter out of range. Please specify a value between 3.5 and " + 101.5M + " mm." );
					}
				}
				else if( type == CableType.AddBlock ){
					if( cableDiameter < 3.5M || cableDiameter > 69.5M )
					{
						return new ValidateResult( "Diameter out of range. Please specify a value between 3.5 and " + 69.5M + " mm." );
					}
				}
				
				else if( type == CableType.AddBlockPlugged ){
					if( cableDiameter < 3.5M || cableDiameter > 49.5M )
					{
						return new ValidateResult( "Diameter out of range. Please specify a value between 3.5 and " + 49.5M + " mm." );
					}
				}
			
			return new ValidateResult();
		}
	}
}
