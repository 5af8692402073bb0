// Stand-in for the third-party suite's map and treemap controls: plain WPF classes with no
// rendering. Written from their callers in src/.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Xpf.Map {
	public class MapControl : Control {
	}
	public class GeoPoint {
		public GeoPoint(double latitude, double longitude) {
			Latitude = latitude;
			Longitude = longitude;
		}
		public double Latitude { get; private set; }
		public double Longitude { get; private set; }
	}
	public class ColorCollection : Collection<Color> {
	}
	public class MapLegend : Control {
	}
	public class MapLegendItemBase {
		public MapLegendItemBase(MapLegend legend, object value) {
			Legend = legend;
			Value = value;
		}
		public MapLegend Legend { get; private set; }
		public object Value { get; private set; }
	}
}
namespace DevExpress.Xpf.TreeMap {
	public abstract class TreeMapDependencyObject : Freezable {
		protected abstract TreeMapDependencyObject CreateObject();
		protected override Freezable CreateInstanceCore() {
			return CreateObject();
		}
	}
	public abstract class TreeMapColorizerBase : TreeMapDependencyObject {
		public abstract Color? GetItemColor(TreeMapItem item, TreeMapItemGroupInfo group);
	}
	public class TreeMapItem {
		public object Tag { get; set; }
	}
	public class TreeMapItemGroupInfo {
	}
}
