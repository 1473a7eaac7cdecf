/*
 * Report strategy for one window. Both the current-window and current-frame options are enabled.
 * Frame and project are reached through window.Frame, and previews default to the
 * PackingInstruction report over CurrentWindow.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Report.Strategy.Impl {

	public class WindowReportStrategy : IReportStrategy {
		
		private Window window;

		public WindowReportStrategy( Window window ) {
			this.window = window;
		}

		public bool IsCurrentWindowEnabled {
			get { return true; }
		}

		public bool IsCurrentFrameEnabled {
			get { return true; }
		}

		public string ProjectName {
			// Each project and frame getter walks window.Frame, so the window must already belong
			// to a frame that has a project.
			get { return window.Frame.Project.Name; }
		}

		public string FrameName {
			get { return window.Frame.Name; }
		}

		public Project CurrentProject {
			get { return window.Frame.Project; }
		}

		public Frame CurrentFrame {
			get { return window.Frame; }
		}

		public Window CurrentWindow {
			get { return window; }
		}

		public ReportRangeType PreviewRangeType {
			get { return ReportRangeType.CurrentWindow; }
		}

		public ReportType PreviewReportType {
			get { return ReportType.PackingInstruction; }
		}

	}
}
