/*
 * Presenter for printing and previewing reports. BuildReports returns report data for the chosen
 * sections over a ReportRangeType, Validate checks a range, and views open with an IReportStrategy
 * that sets the scope.
 */
using VelroRa.Core.Service.Report;
using System.Collections.Generic;
using VelroRa.Core.Service.Report.Strategy;

namespace VelroRa.Core.Presenter {
	
	public interface IPrintPresenter : IPresenter {
	
    IList<IReportData> BuildReports( bool includeOrder, bool includeOverview, bool includePackingInstructions, ReportRangeType range );

		void ShowView( IReportStrategy reportStrategy );
    void ShowPreview( IReportStrategy reportStrategy );
    void OpenFile( string filename );
    bool Validate( ReportRangeType range );
		void Close( bool useBlackAndWhite );
	}

}
