/*
 * Data for the packing instruction report. It holds project-level fields plus one entry per
 * window. Each entry carries its frame names and comment, the materials, the placed instructions,
 * the stay plate positions, and an image as bytes with its width and height.
 */
using System.Collections.Generic;
using VelroRa.Core.Service.Report;

namespace VelroRa.Core.Service.Report {
	public class PackingInstructionReportData : IReportData {
		public ReportType ReportType { get; set; }
		public string ProjectName { get; set; }
		public string CurrentDate { get; set; }
		public IList<PackingInstructionReportWindowData> Windows { get; set; }
		public string ProgramVersion { get; set; }
        
		/// <summary>
		/// One instruction line: the cable diameter and block as text, a description, and the
		/// block's integer left, top, width and height, with a Right value and RightPosition flag.
		/// </summary>
		public class PackingInstruction {
			public string Diameter { get; set; }
			public string Description { get; set; }
			public string Block { get; set; }
			public int Left { get; set; }
			public int Top { get; set; }
			public int Width { get; set; }
			public int Height { get; set; }
			public bool RightPosition { get; set; }
			public int Right { get; set; }
		}

		public class PackingInstructionReportWindowData {
			public string FrameName { get; set; }
			public string FrameComment { get; set; }
			public string Name { get; set; }
			/// <summary>
			/// Reads through Window, so Window must be set first; a null Window makes this getter
			/// throw NullReferenceException.
			/// </summary>
			public string WindowName {
				get { return this.Window.Name; }
			}
			public string ReportFrameTypeName { get; set; }
			public VelroRa.Core.Domain.Window Window { get; set; }
			public IList<VelroRa.Core.Domain.ReportProduct> Material { get; set; }
			public IList<PackingInstruction> Instructions { get; set; }
			public IList<StayPlatePosition> StayPlatePositions { get; set; }
			/// <summary>
			/// The image is stored as raw bytes, and ImageWidth and ImageHeight are kept as
			/// separate values beside it.
			/// </summary>
			public byte[] Image { get; set; }
			public int ImageWidth { get; set; }
			public int ImageHeight { get; set; }
		}
	}
}
