/*
 * Report strategy scoped to one frame. Project data is read through the frame's Project. The
 * current-frame option is enabled and the current-window one is not. Previews default to the
 * Overview report over CurrentFrame.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service.Report.Strategy.Impl {

	public class FrameReportStrategy : IReportStrategy {

		private Frame frame;

		public FrameReportStrategy( Frame frame ) {
			this.frame = frame;
		}

		public bool IsCurrentWindowEnabled {
			get { return false; }
		}

		public bool IsCurrentFrameEnabled {
			get { return true; }
		}

		public string ProjectName {
			get { return frame.Project.Name; }
		}

		public string FrameName {
			get { return frame.Name; }
		}

		public Project CurrentProject {
			get { return frame.Project; }
		}

		public Frame CurrentFrame {
			get { return frame; }
		}

		public Window CurrentWindow {
            // A frame-scoped report has no window, so reading this throws NotSupportedException;
            // IsCurrentWindowEnabled returns false to tell callers so.
            get { throw new System.NotSupportedException(); }
		}

		public ReportType PreviewReportType {
			get { return ReportType.Overview; }
		}

		public ReportRangeType PreviewRangeType {
			get { return ReportRangeType.CurrentFrame; }
		}
	}
}
