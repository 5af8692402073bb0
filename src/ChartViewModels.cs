using DevExpress.Xpf.Charts;

namespace DevExpress.DashboardXpf {
	public interface IChartSeriesItem {
		ChartSeriesType SeriesType { get; }
	}
	public enum ChartSeriesType {
		Bar,
		StackedBar,
		FullStackedBar,
		Point,
		Line,
		StackedLine,
		FullStackedLine,
		StepLine,
		Spline,
		Area,
		StackedArea,
		FullStackedArea,
		StepArea,
		SplineArea,
		StackedSplineArea,
		FullStackedSplineArea,
		RangeArea,
		SideBySideRangeBar,
		Weighted,
		Stock,
		HighLowClose,
		CandleStick
	}
	/// <summary>
	/// Kept in an axis's Tag; AxisLabelContentConverter formats that axis's labels with it.
	/// </summary>
	public interface IAxisFormatter {
		string Format(object value, Axis2D axis);
	}
}
