/*
 * Picks a report strategy from the runtime type of the object passed in, wrapping that object in
 * the matching strategy.
 */
using System;
using VelroRa.Core.Domain;
using VelroRa.Core.Service.Report.Strategy.Impl;

namespace VelroRa.Core.Service.Report.Strategy {

	public static class ReportStrategyFactory {
		
		public static IReportStrategy GetReportStrategy( Object reportObject ) {

			if( reportObject == null ){
				throw new ArgumentNullException( "reportObject" );
			}

			// Checked in the order Project, Frame, Window; null has already thrown
			// ArgumentNullException, and any other type ends in a plain Exception naming that
			// type.
			if( reportObject is Project ){
				return new ProjectReportStrategy( (Project)reportObject );
			}
			else if( reportObject is Frame ){
				return new FrameReportStrategy( (Frame)reportObject );
			}
			else if( reportObject is Window ){
				return new WindowReportStrategy( (Window)reportObject );
			}

			throw new System.Exception("Couldnt create strategy for object " + reportObject.GetType().ToString() );
		}
	}
}
