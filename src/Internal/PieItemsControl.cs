/*
 * Wraps each item in a PieItemContainer unless the item already is one, so pie items get their own
 * ContentControl type as container.
 */
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.DashboardXpf.Internal {
	public class PieItemsControl : ItemsControl {
		protected override DependencyObject GetContainerForItemOverride() {
			return new PieItemContainer();
		}
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return item is PieItemContainer;
		}
	}
	public class PieItemContainer : ContentControl {
	}
}
