/*
 * One window size option: name, integer value, exact window and end packing heights, and a height
 * description.
 */
namespace VelroRa.Core.Domain {
  public interface IFrameWindowSpecification {
		string Name { get; }
		int Value { get; }

		decimal ExactWindowInnerHeight { get; }
    decimal ExactEndPackingHeight { get;  }
		string FrameHeightDescription { get;  }
  }
}
