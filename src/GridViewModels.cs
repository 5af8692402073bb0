using System.Windows;
using DevExpress.Xpf.Grid;

namespace DevExpress.DashboardXpf {
	public interface IGridFormatConditionInfo {
		bool IsBar { get; }
	}
	public interface IGridColumnViewModel {
		/// <summary>
		/// Returns one of the given templates, or null when none applies to the column.
		/// </summary>
		DataTemplate SelectColumnTemplate(DataTemplate deltaTemplate, DataTemplate sparklineTemplate, DataTemplate startEndSparklineTemplate, DataTemplate hiddenColumnTemplate, DataTemplate hyperlinkColumnTemplate);
	}
	public interface IGridItemViewModel {
		void BestFit(GridControl grid);
	}
}
