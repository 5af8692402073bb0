/*
 * Colors each treemap item from the TreemapNodeXpf stored in its Tag. Items whose Tag is not such
 * a node get a null color.
 */
using System.Windows.Media;
using DevExpress.Xpf.TreeMap;
using DevExpress.Mvvm.Native;

namespace DevExpress.DashboardXpf {
	public class DashboardTreeMapColorizer : TreeMapColorizerBase {
		/// <summary>
		/// Returns a new colorizer of this same type.
		/// </summary>
		protected override TreeMapDependencyObject CreateObject() {
			return new DashboardTreeMapColorizer();
		}
		public override System.Windows.Media.Color? GetItemColor(TreeMapItem item, TreeMapItemGroupInfo group) {
			// Return runs the first lambda only when the cast gives a node; otherwise the fallback
			// lambda supplies null.
			return (item.Tag as TreemapNodeXpf).Return(x => (System.Windows.Media.Color?)x.Color, () => null);
		}
	}
}
