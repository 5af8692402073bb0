/*
 * Picks WPF data templates from a property of the bound item. SeriesTemplateSelector maps each
 * ChartSeriesType of an IChartSeriesItem to one of its settable template properties.
 * PivotFormatConditionGeneratorTemplateSelector picks one of two templates from
 * IGridFormatConditionInfo.IsBar. Items of any other type go to the base selector. A template
 * property that was never set yields null when it is selected.
 */
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.DashboardXpf {
	/// <summary>
	/// Several series types share a template or map to a template whose name differs from the type,
	/// so check the switch before adding or renaming a property.
	/// </summary>
	public class SeriesTemplateSelector : DataTemplateSelector {
		public DataTemplate BarSeriesTemplate { get; set; }
		public DataTemplate StackedBarSeriesTemplate { get; set; }
		public DataTemplate FullStackedBarSeriesTemplate { get; set; }
		public DataTemplate PointSeriesTemplate { get; set; }
		public DataTemplate LineSeriesTemplate { get; set; }
		public DataTemplate StackedLineSeriesTemplate { get; set; }
		public DataTemplate FullStackedLineSeriesTemplate { get; set; }
		public DataTemplate StepLineSeriesTemplate { get; set; }
		public DataTemplate SplineSeriesTemplate { get; set; }
		public DataTemplate AreaSeriesTemplate { get; set; }
		public DataTemplate StackedAreaSeriesTemplate { get; set; }
		public DataTemplate FullStackedAreaSeriesTemplate { get; set; }
		public DataTemplate StepAreaSeriesTemplate { get; set; }
		public DataTemplate SplineAreaSeriesTemplate { get; set; }
		public DataTemplate StackedSplineAreaSeriesTemplate { get; set; }
		public DataTemplate FullStackedSplineAreaSeriesTemplate { get; set; }
		public DataTemplate RangeAreaSeriesTemplate { get; set; }
		public DataTemplate RangeBarSeriesTemplate { get; set; }
		public DataTemplate BubbleSeriesTemplate { get; set; }
		public DataTemplate StockSeriesTemplate { get; set; }
		public DataTemplate CandleStickTemplate { get; set; }
		/// <summary>
		/// Selection depends only on SeriesType, so two series of the same type always get the same
		/// template instance.
		/// </summary>
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			IChartSeriesItem series = item as IChartSeriesItem;
			if(series != null) {
				switch(series.SeriesType) {
					case ChartSeriesType.Bar:
						return BarSeriesTemplate;
					case ChartSeriesType.StackedBar:
						return StackedBarSeriesTemplate;
					case ChartSeriesType.FullStackedBar:
						return FullStackedBarSeriesTemplate;
					case ChartSeriesType.Point:
						return PointSeriesTemplate;
					case ChartSeriesType.Line:
						return LineSeriesTemplate;
					case ChartSeriesType.StackedLine:
						return StackedLineSeriesTemplate;
					case ChartSeriesType.FullStackedLine:
						return FullStackedLineSeriesTemplate;
					case ChartSeriesType.StepLine:
						return StepLineSeriesTemplate;
					case ChartSeriesType.Spline:
						return SplineSeriesTemplate;
					case ChartSeriesType.Area:
						return AreaSeriesTemplate;
					case ChartSeriesType.StackedArea:
						return StackedAreaSeriesTemplate;
					case ChartSeriesType.FullStackedArea:
						return FullStackedAreaSeriesTemplate;
					case ChartSeriesType.StepArea:
						return StepAreaSeriesTemplate;
					case ChartSeriesType.SplineArea:
						return SplineAreaSeriesTemplate;
					case ChartSeriesType.StackedSplineArea:
						return StackedSplineAreaSeriesTemplate;
					case ChartSeriesType.FullStackedSplineArea:
						return FullStackedSplineAreaSeriesTemplate;
					case ChartSeriesType.RangeArea:
						return RangeAreaSeriesTemplate;
					// The side-by-side range bar type is the only bar-like range type handled, and
					// it uses RangeBarSeriesTemplate.
					case ChartSeriesType.SideBySideRangeBar:
						return RangeBarSeriesTemplate;
					// Weighted series are drawn with the bubble template.
					case ChartSeriesType.Weighted:
						return BubbleSeriesTemplate;
					// Stock and HighLowClose fall through to the same case, so both use
					// StockSeriesTemplate.
					case ChartSeriesType.Stock:
					case ChartSeriesType.HighLowClose:
						return StockSeriesTemplate;
					case ChartSeriesType.CandleStick:
						return CandleStickTemplate;
					// Any ChartSeriesType value not listed above gets the bar template rather than
					// null.
					default:
						return BarSeriesTemplate;
				}
			}
			// Reached only when the item is not an IChartSeriesItem, including a null item.
			return base.SelectTemplate(item, container);
		}
	}
}
namespace DevExpress.DashboardXpf.Internal {
	public class PivotFormatConditionGeneratorTemplateSelector : DataTemplateSelector {
		public DataTemplate SimpleTemplate { get; set; }
		public DataTemplate BarTemplate { get; set; }
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			IGridFormatConditionInfo info = item as IGridFormatConditionInfo;
			// A null item or an item of another type goes to the base selector, so neither
			// template is chosen.
			if(info == null) return base.SelectTemplate(item, container);
			// Bar-style conditions get BarTemplate; all other conditions share SimpleTemplate.
			if(info.IsBar)
				return BarTemplate;
			else
				return SimpleTemplate;
		}
	}
}
