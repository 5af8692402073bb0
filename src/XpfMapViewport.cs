/*
 * Holds a map viewport as three geographic points: the center and the top-left and bottom-right
 * corners.
 */
using DevExpress.Xpf.Map;

namespace DevExpress.DashboardXpf {
	public class XpfMapViewport {
		public GeoPoint Center { get; set; }
		public GeoPoint BottomRight { get; set; }
		public GeoPoint TopLeft { get; set; }
	}
}
