/*
 * Bit flags for frame corners; members combine with bitwise OR, and NONE is zero.
 */
using System;

namespace VelroRa.Core.Domain {

	[Flags]
	public enum CornerType {
		NONE=0x0,
		TOP_LEFT_CORNER=0x1,
		TOP_RIGHT_CORNER=0x2,
		BOTTOM_LEFT_CORNER=0x4,
		BOTTOM_RIGHT_CORNER=0x8
	}
}
