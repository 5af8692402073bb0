using DevExpress.Mvvm;
using DevExpress.Xpf.Docking;

namespace DevExpress.DashboardXpf.Internal {
	/// <summary>
	/// The dashboard as the caller's view model hands it in through
	/// DashboardControlBase.DashboardViewModel.
	/// </summary>
	public interface IBaseDashboardViewModel {
		IDashboardItemWrapper Layout { get; }
		BindableBase Title { get; }
	}
	/// <summary>
	/// A node of the dashboard layout; it builds its panels into the group.
	/// </summary>
	public interface IDashboardItemWrapper {
		void CreateLayout(LayoutGroup group, DockLayoutManagerDashboardBehavior behavior);
	}
	public interface IDashboardItemViewModelXpf {
		DashboardItemType ItemType { get; }
	}
	public enum DashboardItemType {
		BoundImage,
		Combobox,
		ListBox,
		Grid,
		Chart,
		Image,
		TreeView,
		Card,
		Text,
		RangeFilter,
		Gauge,
		Treemap,
		Pivot,
		Map,
		Pie
	}
	/// <summary>
	/// The root group that DockLayoutManagerDashboardBehavior puts in place on every rebuild.
	/// </summary>
	public class DashboardLayoutGroup : LayoutGroup {
	}
}
