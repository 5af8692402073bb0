/*
 * Builds the docking layout of a DockLayoutManager from a dashboard view model, and lets XAML
 * supply a style or style selector for each kind of dashboard item. When attached, the behavior
 * binds a private DashboardViewModel property to the value of
 * DashboardControlBase.DashboardViewModelProperty on the manager. Every non-null view model that
 * arrives through that binding, and every change to any of the thirty style properties, runs
 * Update. Update replaces the manager's LayoutRoot with a fresh DashboardLayoutGroup inside a
 * BeginUpdate/EndUpdate pair and passes it, with the behavior itself, to the view model's Layout
 * wrapper. SelectStyle maps an item's ItemType to the matching selector, or to the plain style
 * when no selector is set.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Docking;
using DevExpress.Mvvm.UI.Interactivity;
using System.Windows.Data;
using DevExpress.DashboardXpf.Internal;


namespace DevExpress.DashboardXpf {
    /// <summary>
    /// Attached to a DockLayoutManager. It holds no state of its own beyond its dependency
    /// properties, so the layout is always rebuilt from scratch rather than patched.
    /// </summary>
    public class DockLayoutManagerDashboardBehavior : Behavior<DockLayoutManager> {
        /// <summary>
        /// Fifteen Style/StyleSelector pairs, one pair per item type handled in SelectStyle. All
        /// thirty are registered with a null default and share the same change callback.
        /// </summary>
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
        public static readonly DependencyProperty PivotItemStyleProperty;
        public static readonly DependencyProperty PivotItemStyleSelectorProperty;
        public static readonly DependencyProperty MapItemStyleProperty;
        public static readonly DependencyProperty MapItemStyleSelectorProperty;
        public static readonly DependencyProperty ImageItemStyleProperty;
        public static readonly DependencyProperty ImageItemStyleSelectorProperty;
        public static readonly DependencyProperty ListBoxItemStyleProperty;
        public static readonly DependencyProperty ListBoxItemStyleSelectorProperty;
        public static readonly DependencyProperty RangeItemStyleProperty;
        public static readonly DependencyProperty RangeItemStyleSelectorProperty;
        public static readonly DependencyProperty TreemapItemStyleProperty;
        public static readonly DependencyProperty TreemapItemStyleSelectorProperty;
        public static readonly DependencyProperty TextBoxItemStyleProperty;
        public static readonly DependencyProperty TextBoxItemStyleSelectorProperty;
        public static readonly DependencyProperty TreeViewItemStyleProperty;
        public static readonly DependencyProperty TreeViewItemStyleSelectorProperty;
        public static readonly DependencyProperty PieItemStyleProperty;
        public static readonly DependencyProperty PieItemStyleSelectorProperty;
        /// <summary>
        /// Private, so it cannot be set from XAML; its only value source is the binding created in
        /// OnAttached and removed in OnDetaching.
        /// </summary>
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty DashboardViewModelProperty;

        /// <summary>
        /// Runs once per type, before any instance exists, so every static DependencyProperty field
        /// is assigned through the out parameters below before a getter or setter can touch it.
        /// </summary>
        static DockLayoutManagerDashboardBehavior() {
            // The DashboardViewModel callback receives typed old and new values, while the style
            // callbacks only forward the raw change arguments. The registration order differs from
            // the field order, which has no effect because each property is matched to its field
            // by the out parameter.
            var registrator = DependencyPropertyRegistrator<DockLayoutManagerDashboardBehavior>.New()
                .Register(x => x.DashboardViewModel, out DashboardViewModelProperty, null,
                    (d, oldValue, newValue) => d.OnDashboardViewModelChanged(oldValue, newValue))
                .Register(x => x.GridItemStyle, out GridItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.GridItemStyleSelector, out GridItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.PivotItemStyle, out PivotItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.PivotItemStyleSelector, out PivotItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.MapItemStyle, out MapItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.MapItemStyleSelector, out MapItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.ChartItemStyle, out ChartItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.ChartItemStyleSelector, out ChartItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.ImageItemStyle, out ImageItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.ImageItemStyleSelector, out ImageItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.ComboBoxItemStyle, out ComboBoxItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.ComboBoxItemStyleSelector, out ComboBoxItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.ListBoxItemStyle, out ListBoxItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.ListBoxItemStyleSelector, out ListBoxItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.TreeViewItemStyle, out TreeViewItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.TreeViewItemStyleSelector, out TreeViewItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.CardItemStyle, out CardItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.CardItemStyleSelector, out CardItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.TextBoxItemStyle, out TextBoxItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.TextBoxItemStyleSelector, out TextBoxItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.RangeItemStyle, out RangeItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.RangeItemStyleSelector, out RangeItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.BoundImageItemStyle, out BoundImageItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.BoundImageItemStyleSelector, out BoundImageItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.TreemapItemStyle, out TreemapItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.TreemapItemStyleSelector, out TreemapItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.GaugeItemStyle, out GaugeItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.GaugeItemStyleSelector, out GaugeItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.PieItemStyle, out PieItemStyleProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e))
                .Register(x => x.PieItemStyleSelector, out PieItemStyleSelectorProperty, null,
                    (d, e) => d.OnStyleOrStyleSelectorChanged(e));
        }
        /// <summary>
        /// Each Style property is the fallback for its item type. It is used only while the
        /// matching StyleSelector property is null, and setting it rebuilds the whole layout
        /// through OnStyleOrStyleSelectorChanged.
        /// </summary>
        public Style BoundImageItemStyle {
            get {
                return (Style)GetValue(BoundImageItemStyleProperty);
            }
            set {
                SetValue(BoundImageItemStyleProperty, value);
            }
        }
        /// <summary>
        /// A non-null selector takes precedence over BoundImageItemStyle. If the selector itself
        /// returns null, the item gets no style, and the plain style is not consulted.
        /// </summary>
        public StyleSelector BoundImageItemStyleSelector {
            get {
                return (StyleSelector)GetValue(BoundImageItemStyleSelectorProperty);
            }
            set {
                SetValue(BoundImageItemStyleSelectorProperty, value);
            }
        }
        public Style CardItemStyle {
            get {
                return (Style)GetValue(CardItemStyleProperty);
            }
            set {
                SetValue(CardItemStyleProperty, value);
            }
        }
        public StyleSelector CardItemStyleSelector {
            get {
                return (StyleSelector)GetValue(CardItemStyleSelectorProperty);
            }
            set {
                SetValue(CardItemStyleSelectorProperty, value);
            }
        }
        /// <summary>
        /// Serves items whose ItemType is DashboardItemType.Chart.
        /// </summary>
        public Style ChartItemStyle {
            get {
                return (Style)GetValue(ChartItemStyleProperty);
            }
            set {
                SetValue(ChartItemStyleProperty, value);
            }
        }
        public StyleSelector ChartItemStyleSelector {
            get {
                return (StyleSelector)GetValue(ChartItemStyleSelectorProperty);
            }
            set {
                SetValue(ChartItemStyleSelectorProperty, value);
            }
        }
        /// <summary>
        /// Serves items whose ItemType is DashboardItemType.Combobox; the property name uses
        /// different casing from the enum member.
        /// </summary>
        public Style ComboBoxItemStyle {
            get {
                return (Style)GetValue(ComboBoxItemStyleProperty);
            }
            set {
                SetValue(ComboBoxItemStyleProperty, value);
            }
        }
        public StyleSelector ComboBoxItemStyleSelector {
            get {
                return (StyleSelector)GetValue(ComboBoxItemStyleSelectorProperty);
            }
            set {
                SetValue(ComboBoxItemStyleSelectorProperty, value);
            }
        }
        /// <summary>
        /// Serves items whose ItemType is DashboardItemType.Gauge.
        /// </summary>
        public Style GaugeItemStyle {
            get {
                return (Style)GetValue(GaugeItemStyleProperty);
            }
            set {
                SetValue(GaugeItemStyleProperty, value);
            }
        }
        public StyleSelector GaugeItemStyleSelector {
            get {
                return (StyleSelector)GetValue(GaugeItemStyleSelectorProperty);
            }
            set {
                SetValue(GaugeItemStyleSelectorProperty, value);
            }
        }
        public Style GridItemStyle {
            get {
                return (Style)GetValue(GridItemStyleProperty);
            }
            set {
                SetValue(GridItemStyleProperty, value);
            }
        }
        public StyleSelector GridItemStyleSelector {
            get {
                return (StyleSelector)GetValue(GridItemStyleSelectorProperty);
            }
            set {
                SetValue(GridItemStyleSelectorProperty, value);
            }
        }
        public Style ImageItemStyle {
            get {
                return (Style)GetValue(ImageItemStyleProperty);
            }
            set {
                SetValue(ImageItemStyleProperty, value);
            }
        }
        public StyleSelector ImageItemStyleSelector {
            get {
                return (StyleSelector)GetValue(ImageItemStyleSelectorProperty);
            }
            set {
                SetValue(ImageItemStyleSelectorProperty, value);
            }
        }
        public Style ListBoxItemStyle {
            get {
                return (Style)GetValue(ListBoxItemStyleProperty);
            }
            set {
                SetValue(ListBoxItemStyleProperty, value);
            }
        }
        public StyleSelector ListBoxItemStyleSelector {
            get {
                return (StyleSelector)GetValue(ListBoxItemStyleSelectorProperty);
            }
            set {
                SetValue(ListBoxItemStyleSelectorProperty, value);
            }
        }
        /// <summary>
        /// Serves items whose ItemType is DashboardItemType.RangeFilter.
        /// </summary>
        public Style RangeItemStyle {
            get {
                return (Style)GetValue(RangeItemStyleProperty);
            }
            set {
                SetValue(RangeItemStyleProperty, value);
            }
        }
        public StyleSelector RangeItemStyleSelector {
            get {
                return (StyleSelector)GetValue(RangeItemStyleSelectorProperty);
            }
            set {
                SetValue(RangeItemStyleSelectorProperty, value);
            }
        }
        /// <summary>
        /// Serves items whose ItemType is DashboardItemType.Text.
        /// </summary>
        public Style TextBoxItemStyle {
            get {
                return (Style)GetValue(TextBoxItemStyleProperty);
            }
            set {
                SetValue(TextBoxItemStyleProperty, value);
            }
        }
        public StyleSelector TextBoxItemStyleSelector {
            get {
                return (StyleSelector)GetValue(TextBoxItemStyleSelectorProperty);
            }
            set {
                SetValue(TextBoxItemStyleSelectorProperty, value);
            }
        }
        /// <summary>
        /// TreeView and Treemap are separate item types with separate pairs; swapping them in the
        /// switch in SelectStyle would style the wrong items.
        /// </summary>
        public Style TreeViewItemStyle {
            get {
                return (Style)GetValue(TreeViewItemStyleProperty);
            }
            set {
                SetValue(TreeViewItemStyleProperty, value);
            }
        }
        public StyleSelector TreeViewItemStyleSelector {
            get {
                return (StyleSelector)GetValue(TreeViewItemStyleSelectorProperty);
            }
            set {
                SetValue(TreeViewItemStyleSelectorProperty, value);
            }
        }
        /// <summary>
        /// Serves items whose ItemType is DashboardItemType.Treemap.
        /// </summary>
        public Style TreemapItemStyle {
            get {
                return (Style)GetValue(TreemapItemStyleProperty);
            }
            set {
                SetValue(TreemapItemStyleProperty, value);
            }
        }
        public StyleSelector TreemapItemStyleSelector {
            get {
                return (StyleSelector)GetValue(TreemapItemStyleSelectorProperty);
            }
            set {
                SetValue(TreemapItemStyleSelectorProperty, value);
            }
        }
        /// <summary>
        /// Serves items whose ItemType is DashboardItemType.Pivot.
        /// </summary>
        public Style PivotItemStyle {
            get {
                return (Style)GetValue(PivotItemStyleProperty);
            }
            set {
                SetValue(PivotItemStyleProperty, value);
            }
        }
        public StyleSelector PivotItemStyleSelector {
            get {
                return (StyleSelector)GetValue(PivotItemStyleSelectorProperty);
            }
            set {
                SetValue(PivotItemStyleSelectorProperty, value);
            }
        }
        public Style MapItemStyle {
            get {
                return (Style)GetValue(MapItemStyleProperty);
            }
            set {
                SetValue(MapItemStyleProperty, value);
            }
        }
        public StyleSelector MapItemStyleSelector {
            get {
                return (StyleSelector)GetValue(MapItemStyleSelectorProperty);
            }
            set {
                SetValue(MapItemStyleSelectorProperty, value);
            }
        }
        /// <summary>
        /// Serves items whose ItemType is DashboardItemType.Pie. It is the last pair checked in the
        /// switch, before the default case.
        /// </summary>
        public Style PieItemStyle {
            get {
                return (Style)GetValue(PieItemStyleProperty);
            }
            set {
                SetValue(PieItemStyleProperty, value);
            }
        }
        public StyleSelector PieItemStyleSelector {
            get {
                return (StyleSelector)GetValue(PieItemStyleSelectorProperty);
            }
            set {
                SetValue(PieItemStyleSelectorProperty, value);
            }
        }

        /// <summary>
        /// Mirrors the view model stored on the associated manager. Update reads it on every
        /// rebuild, so a value of null makes Update do nothing.
        /// </summary>
        IBaseDashboardViewModel DashboardViewModel {
            get { return (IBaseDashboardViewModel)GetValue(DashboardViewModelProperty); }
            set { SetValue(DashboardViewModelProperty, value); }
        }

        /// <summary>
        /// Runs when the behavior is attached to a manager. The base call comes first so that
        /// AssociatedObject is set before the binding is created.
        /// </summary>
        protected override void OnAttached() {
            base.OnAttached();
            // The path targets the DashboardViewModel property of DashboardControlBase, read from
            // the manager itself. Setting the binding can push a value immediately, which calls
            // OnDashboardViewModelChanged and Update, and Update needs AssociatedObject already
            // set.
            BindingOperations.SetBinding(this, DashboardViewModelProperty,
                new Binding { Path = new PropertyPath(DashboardControlBase.DashboardViewModelProperty), Source = AssociatedObject });
        }
        /// <summary>
        /// Rebuilds only when a view model arrives. When it changes to null, the current layout
        /// stays in place, because nothing here clears LayoutRoot.
        /// </summary>
        protected virtual void OnDashboardViewModelChanged(IBaseDashboardViewModel oldValue, IBaseDashboardViewModel newValue) {
            if (newValue != null)
                Update();
        }
        /// <summary>
        /// The binding is cleared before the base call, while AssociatedObject is still set.
        /// Clearing it returns DashboardViewModel to its null default, and the change callback then
        /// skips Update.
        /// </summary>
        protected override void OnDetaching() {
            BindingOperations.ClearBinding(this, DashboardViewModelProperty);
            base.OnDetaching();
        }
        /// <summary>
        /// Any one of the thirty style properties leads here, and each change rebuilds the entire
        /// layout. Setting several of them in a row therefore produces that many rebuilds once a
        /// view model is present.
        /// </summary>
        protected virtual void OnStyleOrStyleSelectorChanged(DependencyPropertyChangedEventArgs e) {
            Update();
        }
        /// <summary>
        /// Delegates the layout building to the wrapper node and passes this behavior along with
        /// the target group.
        /// </summary>
        void CreateLayout(LayoutGroup group, IDashboardItemWrapper node) {
            node.CreateLayout(group, this);
        }
        /// <summary>
        /// Not called anywhere in this class; being protected internal lets other code in the
        /// assembly resolve an item's style through the behavior. Any object that is not an
        /// IDashboardItemViewModelXpf yields null.
        /// </summary>
        protected internal Style SelectStyle(object item, DependencyObject container) {
            IDashboardItemViewModelXpf dashboardItem = item as IDashboardItemViewModelXpf;
            if (dashboardItem == null)
                return null;
            // Each case follows the same rule. Taking Grid as an example: if GridItemStyleSelector
            // is set, its SelectStyle(item, container) result is returned, even when that result
            // is null; otherwise GridItemStyle is returned, which may also be null.
            switch (dashboardItem.ItemType) {
                case DashboardItemType.BoundImage:
                    // Return is the Mvvm.Native null-propagation helper: it evaluates the first
                    // lambda on a non-null selector and uses the second lambda only when the
                    // selector is null.
                    return BoundImageItemStyleSelector.Return(x => x.SelectStyle(item, container), () => BoundImageItemStyle);
                case DashboardItemType.Combobox:
                    return ComboBoxItemStyleSelector.Return(x => x.SelectStyle(item, container), () => ComboBoxItemStyle);
                case DashboardItemType.ListBox:
                    return ListBoxItemStyleSelector.Return(x => x.SelectStyle(item, container), () => ListBoxItemStyle);
                case DashboardItemType.Grid:
                    return GridItemStyleSelector.Return(x => x.SelectStyle(item, container), () => GridItemStyle);
                case DashboardItemType.Chart:
                    return ChartItemStyleSelector.Return(x => x.SelectStyle(item, container), () => ChartItemStyle);
                case DashboardItemType.Image:
                    return ImageItemStyleSelector.Return(x => x.SelectStyle(item, container), () => ImageItemStyle);
                case DashboardItemType.TreeView:
                    return TreeViewItemStyleSelector.Return(x => x.SelectStyle(item, container), () => TreeViewItemStyle);
                case DashboardItemType.Card:
                    return CardItemStyleSelector.Return(x => x.SelectStyle(item, container), () => CardItemStyle);
                case DashboardItemType.Text:
                    return TextBoxItemStyleSelector.Return(x => x.SelectStyle(item, container), () => TextBoxItemStyle);
                case DashboardItemType.RangeFilter:
                    return RangeItemStyleSelector.Return(x => x.SelectStyle(item, container), () => RangeItemStyle);
                case DashboardItemType.Gauge:
                    return GaugeItemStyleSelector.Return(x => x.SelectStyle(item, container), () => GaugeItemStyle);
                case DashboardItemType.Treemap:
                    return TreemapItemStyleSelector.Return(x => x.SelectStyle(item, container), () => TreemapItemStyle);
                case DashboardItemType.Pivot:
                    return PivotItemStyleSelector.Return(x => x.SelectStyle(item, container), () => PivotItemStyle);
                case DashboardItemType.Map:
                    return MapItemStyleSelector.Return(x => x.SelectStyle(item, container), () => MapItemStyle);
                case DashboardItemType.Pie:
                    return PieItemStyleSelector.Return(x => x.SelectStyle(item, container), () => PieItemStyle);
                // ItemType values without a case here get no style from the behavior.
                default:
                    return null;
            }
        }
        /// <summary>
        /// Exits silently before attachment, or while no view model is bound. This is why style
        /// properties set in XAML before attachment do not fail and take effect only on the first
        /// rebuild.
        /// </summary>
        void Update() {
            if (AssociatedObject == null || DashboardViewModel == null)
                return;
            // BeginUpdate and EndUpdate bracket the replacement of the root and the filling of the
            // new layout, so the manager is not left mid-update. The finally block ensures
            // EndUpdate still runs if building the layout throws.
            AssociatedObject.BeginUpdate();
            try {
                // A new root group replaces the old one, and the old group with all of its items
                // is dropped rather than reused.
                AssociatedObject.LayoutRoot = new DashboardLayoutGroup();
                // The group is read back from LayoutRoot, so the wrapper fills the group just
                // assigned. DashboardViewModel.Layout supplies the root wrapper node.
                CreateLayout(AssociatedObject.LayoutRoot, DashboardViewModel.Layout);
            } finally {
                AssociatedObject.EndUpdate();
            }
        }
    }
}
