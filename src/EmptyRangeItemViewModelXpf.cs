using System;
using DevExpress.Xpf.Charts;

namespace DevExpress.DashboardXpf {
	public class EmptyRangeItemViewModelXpf : IRangeItemViewModelXpf {
		public string ArgumentDataMember { get { return String.Empty; } }
		/// <summary>
		/// Start, End, Min and Max are virtual, so a subclass can supply bounds while the other
		/// members stay empty.
		/// </summary>
		public virtual object End { get { return null; } }
		public bool IsContinuousDateTimeScale { get { return false; } }
		public bool IsQualitativeScale { get { return false; } }
		public bool IsReady { get { return false; } }
		public bool IsValid { get { return false; } }
		public virtual object Max { get { return null; } }
		public DateTimeMeasureUnit MeasureUnit { get { return DateTimeMeasureUnit.Day; } }
		public virtual object Min { get { return null; } }
		public virtual object Start { get { return null; } }
		public string FormatText(object value) {
			return String.Empty;
		}
		/// <summary>
		/// Every value maps to 0.
		/// </summary>
		public double GetComparableValue(object realValue) {
			return 0.0;
		}
		/// <summary>
		/// Not the inverse of GetComparableValue: GetRealValue(5.0) returns a boxed 5.0, but
		/// GetComparableValue(5.0) returns 0.
		/// </summary>
		public object GetRealValue(double comparable) {
			return comparable;
		}
		public System.Collections.Generic.IEnumerable<IRangeControlSeriesPoint> GetSeriesPoints(object actualAxisY) {
			// Returns a new empty list on each call, never null.
			return new System.Collections.Generic.List<IRangeControlSeriesPoint>();
		}
		public bool ValidateSelectionRange(object selectionStart, object selectionEnd) {
			return false;
		}
		public void UpdateScale(double actualWidth) {
		}
	}
}
