/*
 * Lists overlapping modules in the current window as Overlap records.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Presenter {
  public interface IVisualEditPresenter {
		IList<Overlap> GetOverlappingModulesForCurrentWindow();
  }
}
