/*
 * Carries the current and latest version strings with an update status.
 */
using System;
namespace VelroRa.Core.Service {
	public class UpdateInfo {
		public UpdateInfo(){
			
		}
		
		public String ThisVersion { get; set; }
		public String LatestVersion { get; set; }
		public UpdateInfoStatus Status { get; set; }
	}
}
