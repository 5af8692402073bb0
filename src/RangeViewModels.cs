/*
 * Declares what a range item view model offers: scale kind, bounds and current selection, a check
 * for a proposed selection, value formatting, a two-way mapping between values and doubles, series
 * points for a Y axis, and a rescale from a width.
 */
using System.Collections.Generic;
using DevExpress.Xpf.Charts;

namespace DevExpress.DashboardXpf {
	public interface IRangeItemViewModelXpf {
		string ArgumentDataMember { get; }
		object End { get; }
		bool IsContinuousDateTimeScale { get; }
		bool IsQualitativeScale { get; }
		bool IsReady { get; }
		bool IsValid { get; }
		object Max { get; }
		DateTimeMeasureUnit MeasureUnit { get; }
		object Min { get; }
		object Start { get; }
		string FormatText(object value);
		double GetComparableValue(object realValue);
		object GetRealValue(double comparable);
		IEnumerable<IRangeControlSeriesPoint> GetSeriesPoints(object actualAxisY);
		bool ValidateSelectionRange(object selectionStart, object selectionEnd);
		void UpdateScale(double actualWidth);
	}
	public interface IRangeControlSeriesPoint {
	}
}
