/*
 * Report strategy for a whole project. Neither the current-frame nor the current-window option is
 * enabled, FrameName is an empty string, and previews default to the Order report over
 * CurrentProject.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Report.Strategy.Impl {

	public class ProjectReportStrategy : IReportStrategy {

		private Project project;

		public ProjectReportStrategy( Project project ) {
			this.project = project;
		}

		public bool IsCurrentWindowEnabled {
			get { return false; }
		}

		public bool IsCurrentFrameEnabled {
			get { return false; }
		}

		public string ProjectName {
			get { return project.Name; }
		}

		public string FrameName {
			get { return ""; }
		}

		public Project CurrentProject {
			get { return project; }
		}

		public Frame CurrentFrame {
			// No frame or window is in scope, so CurrentFrame and CurrentWindow both throw
			// NotSupportedException; the matching Is...Enabled flags return false.
			get { throw new System.NotSupportedException(); }
		}

		public Window CurrentWindow {
			get { throw new System.NotSupportedException(); }
		}

		public ReportType PreviewReportType {
			get { return ReportType.Order; }
		}

		public ReportRangeType PreviewRangeType {
			get { return ReportRangeType.CurrentProject; }
		}
	}
}
