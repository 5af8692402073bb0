/*
 * A ColumnWaitIndicator that sets DefaultStyleKey to its own type, so WPF looks up a default style
 * for this type rather than for the base.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Xpf.Core;
namespace DevExpress.DashboardXpf.Internal {
	public class DashboardItemWaitIndicator : ColumnWaitIndicator {
		public DashboardItemWaitIndicator() : base() {
			DefaultStyleKey = typeof(DashboardItemWaitIndicator);
		}
	}
}
