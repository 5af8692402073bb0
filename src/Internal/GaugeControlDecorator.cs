/*
 * Measures its child within a constraint that is reduced by a fixed height or width depending on
 * the gauge view type. An unbounded constraint is first replaced by 250 by 250. Because ViewType
 * affects measure, changing it triggers a new measure pass.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils.Serializing;
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.DashboardXpf.Internal {
	public class GaugeControlDecorator : Decorator {
		public static readonly DependencyProperty ViewTypeProperty;
		readonly Size DefaultSize = new Size(250, 250);
		static GaugeControlDecorator() {
			DependencyPropertyRegistrator<GaugeControlDecorator>.New()
				.Register(d => d.ViewType, out ViewTypeProperty, GaugeViewType.CircularFull, FrameworkPropertyMetadataOptions.AffectsMeasure);
		}
		public GaugeViewType ViewType {
			get { return (GaugeViewType)GetValue(ViewTypeProperty); }
			set { SetValue(ViewTypeProperty, value); }
		}
		protected override Size ArrangeOverride(Size arrangeSize) {
			return base.ArrangeOverride(arrangeSize);
		}
		protected override Size MeasureOverride(Size constraint) {
			// If either dimension is infinite, both are replaced: 400 wide by infinite high
			// becomes 250 by 250, and the finite width is discarded too.
			if (double.IsInfinity(constraint.Width) || double.IsInfinity(constraint.Height))
				constraint = DefaultSize;
			int height = 0;
			int width = 0;
			// Each type reduces only one dimension, and CircularFull or any unlisted type reduces
			// nothing; for example, CircularHalf under 300 by 300 measures the child at 300 by
			// 179.
			switch(ViewType) {
				case GaugeViewType.CircularHalf:
					height = 121;
					break;
				case GaugeViewType.CircularThreeFourth:
					height = 15;
					break;
				case GaugeViewType.LinearHorizontal:
					height = 150;
					break;
				case GaugeViewType.LinearVertical:
					width = 120;
					break;
			}
			// A constraint smaller than the reserved amount is clamped to zero, since Size rejects
			// a negative width or height.
			constraint = new Size(System.Math.Max(0, constraint.Width - width), System.Math.Max(0, constraint.Height - height));
			// The decorator reports the child's desired size as measured under the reduced
			// constraint.
			return base.MeasureOverride(constraint);
		}
	}
}
