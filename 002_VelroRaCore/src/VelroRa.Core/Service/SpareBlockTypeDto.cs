/*
 * Exposes a SpareBlockType to callers outside the assembly. Size, diameter, key, kind,
 * specification, wall size and round-corner flag are read live from the wrapped type. IsDeprecated
 * and CanBeUsedForEntireRow are stored flags that only code inside the assembly can set.
 */
using VelroRa.Core.Domain;
namespace VelroRa.Core.Service {
	public class SpareBlockTypeDto {
		public int Width {
			get {return this.SpareBlockType.Width;}
		}
		
		public int Height {
			get {return this.SpareBlockType.Height;}
		}
		
		public decimal Diameter {
			get {return this.SpareBlockType.Diameter;}
		}
		
		public string Key {
			get {return this.SpareBlockType.Key;}
		}

		public SpareBlockDataType SpareBlockDataType {
			get { return this.SpareBlockType.SpareBlockDataType; } 
		}

		public string Specification {
			get { return this.SpareBlockType.Specification; }
		}

		public int InnerWallSize {
			get { return this.SpareBlockType.InnerWallSize; }
		}

		public bool IsDeprecated {
			get;
			internal set;
		}

		public bool CanBeUsedForEntireRow {
			get;
			internal set;
		}

		/// <summary>
		/// Every forwarding getter dereferences this, so it must be set before any of them is read.
		/// </summary>
		internal SpareBlockType SpareBlockType {
			get;
			set;
		}

		public bool HasRoundCorner {
			get { return SpareBlockType.HasRoundCorner; }
		}
	}
}
