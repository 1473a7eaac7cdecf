/*
 * Checks a cable before it is accepted: first a non-empty name, then a diameter range that depends
 * on the CableType. Results come back as ValidateResult, so callers read HasErrors instead of
 * catching exceptions. Only the first failure found is reported.
 */
using VelroRa.Core.Domain;
namespace VelroRa.Core.Service.Validation {
	public static class CableValidator {
		public static ValidateResult ValidateCable( Cable cable, CableType type ){
			// The name is checked before the diameter, so a nameless cable with a bad diameter
			// reports only the name error; a null cable throws NullReferenceException here.
			if(! IsCableNameValid( cable.Name ) ){
				return new ValidateResult( "You must specify a name for the cable(s)." );
			}
			
			return ValidateCableDiameter( cable.Diameter, type );
		}
	
		public static bool IsCableNameValid( string cableName ){
			return ! string.IsNullOrEmpty( cableName );
		}
		
		public static ValidateResult ValidateCableDiameter( decimal cableDiameter, CableType type ){
			// Bounds are inclusive, so a diameter equal to CABLE_MIN_DIAMETER or to the type's
			// maximum passes; all three types share the minimum, and only the maximum differs.
			if( type == CableType.Regular ){
					if( cableDiameter < Configuration.CABLE_MIN_DIAMETER || cableDiameter > Configuration.CABLE_MAX_DIAMETER ){
						return new ValidateResult( "Diameter out of range. Please specify a value between 3.5 and " + Configuration.CABLE_MAX_DIAMETER + " mm." );
					}
				}
				else if( type == CableType.AddBlock ){
					if( cableDiameter < Configuration.CABLE_MIN_DIAMETER || cableDiameter > Configuration.ADDBLOCK_MAX_DIAMETER )
					{
						return new ValidateResult( "Diameter out of range. Please specify a value between 3.5 and " + Configuration.ADDBLOCK_MAX_DIAMETER + " mm." );
					}
				}
				
				else if( type == CableType.AddBlockPlugged ){
					if( cableDiameter < Configuration.CABLE_MIN_DIAMETER || cableDiameter > Configuration.ADDBLOCK_PLUGGED_MAX_DIAMETER )
					{
						return new ValidateResult( "Diameter out of range. Please specify a value between 3.5 and " + Configuration.ADDBLOCK_PLUGGED_MAX_DIAMETER + " mm." );
					}
				}
			
			// Reached once the diameter lies within the range for its type.
			return new ValidateResult();
		}
	}
}
