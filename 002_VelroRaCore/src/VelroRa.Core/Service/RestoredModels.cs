/*
 * Holds restored modules and frames; both lists start empty rather than null.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;
namespace VelroRa.Core.Service {
	public class RestoredModels {
		public IList<IModule> Modules { get; set; }
		public IList<Frame> Frames { get; set; }

		public RestoredModels(){
			this.Modules	= new List<IModule>();
			Frames = new List<Frame>();
		}
		
		
	}
}
