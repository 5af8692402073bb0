/*
 * Declares an abstract WPF control base that holds one Style and one StyleSelector dependency
 * property per dashboard item kind. It also holds two boolean flags, for printing items and for
 * showing the title, and an attached, inheritable view-model property. The static constructor
 * registers every property once through a fluent DependencyPropertyRegistrator chain, which fills
 * each static readonly field through an out parameter. The public CLR properties are thin wrappers
 * over GetValue and SetValue. A change to AllowPrintDashboardItems is routed through a
 * property-changed callback to a virtual hook that derived controls can override. The view model
 * is inherited down the element tree, so descendants can read it with the static accessor without
 * holding a reference to the control.
 */
using System.Windows.Controls;
using System.Windows;
using DevExpress.Mvvm.UI.Native;
using DevExpress.DashboardXpf.Internal;
using DevExpress.Xpf.Core.Native;

namespace DevExpress.DashboardXpf {
	/// <summary>
	/// Abstract, so only derived controls are created. This base adds storage for styling and flags
	/// plus a single change hook, and no layout or rendering of its own.
	/// </summary>
	public abstract class DashboardControlBase : Control {
		/// <summary>
		/// Used as the registered default for AllowPrintDashboardItems, so printing of items is off
		/// until it is set to true.
		/// </summary>
		private const bool DefaultAllowPrintDashboardItems = false;
		/// <summary>
		/// These static readonly fields can be assigned only in the static constructor, which is
		/// why they are filled through out parameters there. A field whose Register call is missing
		/// stays null, and its wrapper then fails at GetValue or SetValue.
		/// </summary>
		public static readonly DependencyProperty AllowPrintDashboardItemsProperty;
		public static readonly DependencyProperty BoundImageItemStyleProperty;
		public static readonly DependencyProperty BoundImageItemStyleSelectorProperty;
		public static readonly DependencyProperty CardItemStyleProperty;
		public static readonly DependencyProperty CardItemStyleSelectorProperty;
		public static readonly DependencyProperty ChartItemStyleProperty;
		public static readonly DependencyProperty ChartItemStyleSelectorProperty;
		public static readonly DependencyProperty ComboBoxItemStyleProperty;
		public static readonly DependencyProperty ComboBoxItemStyleSelectorProperty;
		public static readonly DependencyProperty GaugeItemStyleProperty;
		public static readonly DependencyProperty GaugeItemStyleSelectorProperty;
		public static readonly DependencyProperty GridItemStyleProperty;
		public static readonly DependencyProperty GridItemStyleSelectorProperty;
		public static readonly DependencyProperty ImageItemStyleProperty;
		public static readonly DependencyProperty ImageItemStyleSelectorProperty;
		public static readonly DependencyProperty ListBoxItemStyleProperty;
		public static readonly DependencyProperty ListBoxItemStyleSelectorProperty;
		public static readonly DependencyProperty MapItemStyleProperty;
		public static readonly DependencyProperty MapItemStyleSelectorProperty;
		public static readonly DependencyProperty PieItemStyleProperty;
		public static readonly DependencyProperty PieItemStyleSelectorProperty;
		public static readonly DependencyProperty PivotItemStyleProperty;
		public static readonly DependencyProperty PivotItemStyleSelectorProperty;
		public static readonly DependencyProperty RangeItemStyleProperty;
		public static readonly DependencyProperty RangeItemStyleSelectorProperty;
		public static readonly DependencyProperty ShowTitleProperty;
		public static readonly DependencyProperty TextBoxItemStyleProperty;
		public static readonly DependencyProperty TextBoxItemStyleSelectorProperty;
		public static readonly DependencyProperty TreemapItemStyleProperty;
		public static readonly DependencyProperty TreemapItemStyleSelectorProperty;
		public static readonly DependencyProperty TreeViewItemStyleProperty;
		public static readonly DependencyProperty TreeViewItemStyleSelectorProperty;
		/// <summary>
		/// Internal attached property, registered with a null default and the Inherits and
		/// BindsTwoWayByDefault options.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyChecker]
		internal static readonly DependencyProperty DashboardViewModelProperty;
		/// <summary>
		/// Runs once, before the type is first used, and builds every property in a single chained
		/// expression. The order of the Register calls differs from the field order and does not
		/// matter, because each call writes only its own field.
		/// </summary>
		static DashboardControlBase() {
			// The attached registration uses Inherits, so a view model set on the control flows to
			// every descendant element that has no local value. BindsTwoWayByDefault makes
			// bindings to it two-way unless a binding states a mode. Only AllowPrintDashboardItems
			// gets a change callback, and ShowTitle is the only property registered with a default
			// of true.
			DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<DashboardControlBase>.New()
				.OverrideDefaultStyleKey()
				.RegisterAttached<DependencyObject, IBaseDashboardViewModel>(x => GetDashboardViewModel(x), out DashboardViewModelProperty, null, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
				.Register(x => x.GridItemStyle, out GridItemStyleProperty)
				.Register(x => x.GridItemStyleSelector, out GridItemStyleSelectorProperty)
				.Register(x => x.PivotItemStyle, out PivotItemStyleProperty)
				.Register(x => x.PivotItemStyleSelector, out PivotItemStyleSelectorProperty)
				.Register(x => x.MapItemStyle, out MapItemStyleProperty)
				.Register(x => x.MapItemStyleSelector, out MapItemStyleSelectorProperty)
				.Register(x => x.ChartItemStyle, out ChartItemStyleProperty)
				.Register(x => x.ChartItemStyleSelector, out ChartItemStyleSelectorProperty)
				.Register(x => x.ImageItemStyle, out ImageItemStyleProperty)
				.Register(x => x.ImageItemStyleSelector, out ImageItemStyleSelectorProperty)
				.Register(x => x.ComboBoxItemStyle, out ComboBoxItemStyleProperty)
				.Register(x => x.ComboBoxItemStyleSelector, out ComboBoxItemStyleSelectorProperty)
				.Register(x => x.ListBoxItemStyle, out ListBoxItemStyleProperty)
				.Register(x => x.ListBoxItemStyleSelector, out ListBoxItemStyleSelectorProperty)
				.Register(x => x.TreeViewItemStyle, out TreeViewItemStyleProperty)
				.Register(x => x.TreeViewItemStyleSelector, out TreeViewItemStyleSelectorProperty)
				.Register(x => x.CardItemStyle, out CardItemStyleProperty)
				.Register(x => x.CardItemStyleSelector, out CardItemStyleSelectorProperty)
				.Register(x => x.TextBoxItemStyle, out TextBoxItemStyleProperty)
				.Register(x => x.TextBoxItemStyleSelector, out TextBoxItemStyleSelectorProperty)
				.Register(x => x.RangeItemStyle, out RangeItemStyleProperty)
				.Register(x => x.RangeItemStyleSelector, out RangeItemStyleSelectorProperty)
				.Register(x => x.BoundImageItemStyle, out BoundImageItemStyleProperty)
				.Register(x => x.BoundImageItemStyleSelector, out BoundImageItemStyleSelectorProperty)
				.Register(x => x.TreemapItemStyle, out TreemapItemStyleProperty)
				.Register(x => x.TreemapItemStyleSelector, out TreemapItemStyleSelectorProperty)
				.Register(x => x.GaugeItemStyle, out GaugeItemStyleProperty)
				.Register(x => x.GaugeItemStyleSelector, out GaugeItemStyleSelectorProperty)
				.Register(x => x.PieItemStyle, out PieItemStyleProperty)
				.Register(x => x.PieItemStyleSelector, out PieItemStyleSelectorProperty)
				.Register(x => x.AllowPrintDashboardItems, out AllowPrintDashboardItemsProperty, DefaultAllowPrintDashboardItems, (d, oldValue, newValue) => d.OnAllowPrintDashboardItemsChanged(oldValue, newValue))
				.Register(x => x.ShowTitle, out ShowTitleProperty, true);
		}
		/// <summary>
		/// Returns the nearest value in effect for dObj: its own local value, an inherited
		/// ancestor's value, or null when nothing up the tree has set one.
		/// </summary>
		internal static IBaseDashboardViewModel GetDashboardViewModel(DependencyObject dObj) {
			return (IBaseDashboardViewModel)dObj.GetValue(DashboardViewModelProperty);
		}
		/// <summary>
		/// A value set on a descendant element overrides the inherited value for that element and
		/// its subtree, not for its ancestors.
		/// </summary>
		internal static void SetDashboardViewModel(DependencyObject dObj, IBaseDashboardViewModel value) {
			dObj.SetValue(DashboardViewModelProperty, value);
		}
		/// <summary>
		/// Bindings, styles and XAML set dependency properties through GetValue and SetValue
		/// directly and bypass these wrappers. Logic added inside a getter or setter would
		/// therefore not run for those paths, so react to changes in callbacks instead.
		/// </summary>
		public bool AllowPrintDashboardItems { get { return (bool)GetValue(AllowPrintDashboardItemsProperty); } set { SetValue(AllowPrintDashboardItemsProperty, value); } }
		/// <summary>
		/// Each item kind gets a Style and a StyleSelector pair. This class only stores them and
		/// does not choose between them.
		/// </summary>
		public Style BoundImageItemStyle { get { return (Style)GetValue(BoundImageItemStyleProperty); } set { SetValue(BoundImageItemStyleProperty, value); } }
		public StyleSelector BoundImageItemStyleSelector { get { return (StyleSelector)GetValue(BoundImageItemStyleSelectorProperty); } set { SetValue(BoundImageItemStyleSelectorProperty, value); } }
		public Style CardItemStyle { get { return (Style)GetValue(CardItemStyleProperty); } set { SetValue(CardItemStyleProperty, value); } }
		public StyleSelector CardItemStyleSelector { get { return (StyleSelector)GetValue(CardItemStyleSelectorProperty); } set { SetValue(CardItemStyleSelectorProperty, value); } }
		public Style ChartItemStyle { get { return (Style)GetValue(ChartItemStyleProperty); } set { SetValue(ChartItemStyleProperty, value); } }
		public StyleSelector ChartItemStyleSelector { get { return (StyleSelector)GetValue(ChartItemStyleSelectorProperty); } set { SetValue(ChartItemStyleSelectorProperty, value); } }
		public Style ComboBoxItemStyle { get { return (Style)GetValue(ComboBoxItemStyleProperty); } set { SetValue(ComboBoxItemStyleProperty, value); } }
		public StyleSelector ComboBoxItemStyleSelector { get { return (StyleSelector)GetValue(ComboBoxItemStyleSelectorProperty); } set { SetValue(ComboBoxItemStyleSelectorProperty, value); } }
		/// <summary>
		/// Reads and writes the same attached slot as the static GetDashboardViewModel and
		/// SetDashboardViewModel. A value set here on the control is what its descendants inherit,
		/// and a two-way binding on it can push the value back to its source.
		/// </summary>
		public DevExpress.DashboardXpf.Internal.IBaseDashboardViewModel DashboardViewModel { get { return (DevExpress.DashboardXpf.Internal.IBaseDashboardViewModel)GetValue(DashboardViewModelProperty); } set { SetValue(DashboardViewModelProperty, value); } }
		public Style GaugeItemStyle { get { return (Style)GetValue(GaugeItemStyleProperty); } set { SetValue(GaugeItemStyleProperty, value); } }
		public StyleSelector GaugeItemStyleSelector { get { return (StyleSelector)GetValue(GaugeItemStyleSelectorProperty); } set { SetValue(GaugeItemStyleSelectorProperty, value); } }
		public Style GridItemStyle { get { return (Style)GetValue(GridItemStyleProperty); } set { SetValue(GridItemStyleProperty, value); } }
		public StyleSelector GridItemStyleSelector { get { return (StyleSelector)GetValue(GridItemStyleSelectorProperty); } set { SetValue(GridItemStyleSelectorProperty, value); } }
		public Style ImageItemStyle { get { return (Style)GetValue(ImageItemStyleProperty); } set { SetValue(ImageItemStyleProperty, value); } }
		public StyleSelector ImageItemStyleSelector { get { return (StyleSelector)GetValue(ImageItemStyleSelectorProperty); } set { SetValue(ImageItemStyleSelectorProperty, value); } }
		public Style ListBoxItemStyle { get { return (Style)GetValue(ListBoxItemStyleProperty); } set { SetValue(ListBoxItemStyleProperty, value); } }
		public StyleSelector ListBoxItemStyleSelector { get { return (StyleSelector)GetValue(ListBoxItemStyleSelectorProperty); } set { SetValue(ListBoxItemStyleSelectorProperty, value); } }
		public Style MapItemStyle { get { return (Style)GetValue(MapItemStyleProperty); } set { SetValue(MapItemStyleProperty, value); } }
		public StyleSelector MapItemStyleSelector { get { return (StyleSelector)GetValue(MapItemStyleSelectorProperty); } set { SetValue(MapItemStyleSelectorProperty, value); } }
		public Style PieItemStyle { get { return (Style)GetValue(PieItemStyleProperty); } set { SetValue(PieItemStyleProperty, value); } }
		public StyleSelector PieItemStyleSelector { get { return (StyleSelector)GetValue(PieItemStyleSelectorProperty); } set { SetValue(PieItemStyleSelectorProperty, value); } }
		public Style PivotItemStyle { get { return (Style)GetValue(PivotItemStyleProperty); } set { SetValue(PivotItemStyleProperty, value); } }
		public StyleSelector PivotItemStyleSelector { get { return (StyleSelector)GetValue(PivotItemStyleSelectorProperty); } set { SetValue(PivotItemStyleSelectorProperty, value); } }
		public Style RangeItemStyle { get { return (Style)GetValue(RangeItemStyleProperty); } set { SetValue(RangeItemStyleProperty, value); } }
		public StyleSelector RangeItemStyleSelector { get { return (StyleSelector)GetValue(RangeItemStyleSelectorProperty); } set { SetValue(RangeItemStyleSelectorProperty, value); } }
		/// <summary>
		/// Registered with a default of true, so the title shows unless this is set to false.
		/// </summary>
		public bool ShowTitle { get { return (bool)GetValue(ShowTitleProperty); } set { SetValue(ShowTitleProperty, value); } }
		public Style TextBoxItemStyle { get { return (Style)GetValue(TextBoxItemStyleProperty); } set { SetValue(TextBoxItemStyleProperty, value); } }
		public StyleSelector TextBoxItemStyleSelector { get { return (StyleSelector)GetValue(TextBoxItemStyleSelectorProperty); } set { SetValue(TextBoxItemStyleSelectorProperty, value); } }
		public Style TreemapItemStyle { get { return (Style)GetValue(TreemapItemStyleProperty); } set { SetValue(TreemapItemStyleProperty, value); } }
		public StyleSelector TreemapItemStyleSelector { get { return (StyleSelector)GetValue(TreemapItemStyleSelectorProperty); } set { SetValue(TreemapItemStyleSelectorProperty, value); } }
		public Style TreeViewItemStyle { get { return (Style)GetValue(TreeViewItemStyleProperty); } set { SetValue(TreeViewItemStyleProperty, value); } }
		public StyleSelector TreeViewItemStyleSelector { get { return (StyleSelector)GetValue(TreeViewItemStyleSelectorProperty); } set { SetValue(TreeViewItemStyleSelectorProperty, value); } }
		/// <summary>
		/// Called by the registered change callback with the previous and new values. WPF raises
		/// that callback only when the effective value changes, so the first call typically comes
		/// when the value moves from its false default to true. The base body is empty, so
		/// overrides need not call it.
		/// </summary>
		protected virtual void OnAllowPrintDashboardItemsChanged(bool oldValue, bool newValue) {
		}
	}
}
