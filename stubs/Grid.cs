// Stand-in for the third-party suite's grid control: plain WPF classes with the dependency
// properties that src/ names and no rendering. Written from their callers in src/.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid {
	public class GridControl : Control {
		public static readonly DependencyProperty ViewProperty = DependencyProperty.Register("View", typeof(DataViewBase), typeof(GridControl));
		public GridControl() {
			Columns = new ObservableCollection<object>();
		}
		public DataViewBase View { get { return (DataViewBase)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }
		public ObservableCollection<object> Columns { get; private set; }
	}
	public class DataViewBase : Control {
	}
	/// <summary>
	/// default(GridColumnWidth) has UnitType Auto: no fixed width.
	/// </summary>
	public struct GridColumnWidth {
		public GridColumnWidth(double value, GridColumnUnitType unitType) {
			Value = value;
			UnitType = unitType;
		}
		public double Value { get; private set; }
		public GridColumnUnitType UnitType { get; private set; }
	}
	public enum GridColumnUnitType {
		Auto,
		Pixel
	}
}
