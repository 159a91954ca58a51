/*
 * Supplies PPMProvider with fixed scale constants through one lazily created shared instance; each
 * property returns a literal, so every caller sees the same values.
 */
using System;
using Events.Services.iOS;

namespace Events.Services.iOS {
	public class DimensionCalculator : PPMProvider {
		private static readonly Lazy<DimensionCalculator> instanceHolder = new Lazy<DimensionCalculator>(() => new DimensionCalculator());
		public static DimensionCalculator Instance {get {return instanceHolder.Value;}}
		public float DPInMinute {get {return 3f;}}
		public float PixelsInMinute {get {return 4;}}
		public int HeaderHeight { get { return 8; } }
	}
}
