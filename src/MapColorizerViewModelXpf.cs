/*
 * Holds map colorizer settings: the palette colors, the range stop values and the name of the
 * attribute to color by.
 */
using System.Windows.Media;
using DevExpress.Xpf.Map;

namespace DevExpress.DashboardXpf {
	public class MapColorizerViewModelXpf {
		public virtual ColorCollection Colors { get; set; }
		public virtual DoubleCollection RangeStops { get; set; }
		public virtual string AttributeName { get; set; }
	}
}
