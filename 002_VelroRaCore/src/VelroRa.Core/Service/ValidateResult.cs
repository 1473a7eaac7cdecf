/*
 * Validation outcome: the parameterless constructor means success with an empty message, and the
 * message constructor means an error.
 */
using VelroRa.Core.Domain;
namespace VelroRa.Core.Service {
	public class ValidateResult {
		public bool HasErrors { get; private set; }
		public string ErrorMessage { get; private set; }
		public ValidateResult(){
			HasErrors=false;
			ErrorMessage="";
		}
		public ValidateResult( string errorMessage ){
			HasErrors = true;
			ErrorMessage = errorMessage;
		}
	}
}
