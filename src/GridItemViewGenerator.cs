/*
 * Attaches to a GridControl, replaces its view with one loaded from GridViewTemplate when the
 * control raises Initialized, and asks the grid's view model to best-fit columns each time the
 * Columns collection changes. The best-fit call runs through BestFitLocker, so column changes
 * raised while it is in progress do not start a nested one.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Grid;

namespace DevExpress.DashboardXpf {
	public class GridItemViewGenerator : Behavior<GridControl> {
		public static readonly DependencyProperty GridViewTemplateProperty;

		Locker BestFitLocker { get; set; }

		static GridItemViewGenerator() {
			DependencyPropertyRegistrator<GridItemViewGenerator>.New()
				.Register(x => x.GridViewTemplate, out GridViewTemplateProperty, (DataTemplate)null);
		}
		public GridItemViewGenerator() {
			BestFitLocker = new Locker();
		}
		public DataTemplate GridViewTemplate {
			get { return (DataTemplate)GetValue(GridViewTemplateProperty); }
			set { SetValue(GridViewTemplateProperty, value); }
		}
		protected override void OnAttached() {
			base.OnAttached();
			// The view is set once, at initialization.
			AssociatedObject.Initialized += AssociatedObject_Initialized;
			AssociatedObject.Columns.CollectionChanged += Columns_CollectionChanged;
		}
		void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			BestFitLocker.DoLockedActionIfNotLocked(() => {
				// A DataContext that is not an IGridItemViewModel, including no DataContext yet,
				// silently skips the best fit.
				IGridItemViewModel viewModel = AssociatedObject.DataContext as IGridItemViewModel;
				if(viewModel == null)
					return;
				viewModel.BestFit(AssociatedObject);
			});
		}
		protected override void OnDetaching() {
			AssociatedObject.Initialized -= AssociatedObject_Initialized;
			AssociatedObject.Columns.CollectionChanged -= Columns_CollectionChanged;
			base.OnDetaching();
		}
		void AssociatedObject_Initialized(object sender, EventArgs e) {
			// SetCurrentValue here is unconditional, so any view set on the grid in XAML is
			// replaced by the one from the template.
			AssociatedObject.SetCurrentValue(GridControl.ViewProperty, TemplateHelper.LoadFromTemplate<DataViewBase>(GridViewTemplate));
		}
	}
}
