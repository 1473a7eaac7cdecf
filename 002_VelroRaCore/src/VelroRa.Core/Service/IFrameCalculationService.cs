/*
 * Calculates a whole frame or a single window, optionally in the optimised mode, and fills a
 * window's empty space, returning CalculateResult for each of these. It also reports the
 * overlapping modules of a window.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service {
	
	public interface IFrameCalculationService
	{
		CalculateResult CalculateFrame(Frame frame, bool useOptimizedCalculation);
		CalculateResult CalculateWindow(Window window, bool useOptimizedCalculation);
		CalculateResult FillEmptySpace(Window window);
		IList<Overlap> GetOverlappingModulesForWindow(Window window);
	}
}
