/*
 * Attaches to a Grid and stores the values a card layout needs as dependency properties: a layout
 * object, a data object, templates for the value, the indicators, the title, the subtitle, the
 * variations and the sparkline, title strings, and foreground brushes. Changes to Layout and Data
 * are sent through change callbacks to two virtual hooks that do nothing here, so derived
 * behaviors decide how to react. On attach, the grid's DataContext receives this behavior if it
 * implements ICardLayoutData.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.DashboardXpf.Internal {
	/// <summary>
	/// Derived behaviors extend it by overriding DataChanged, LayoutChanged or OnAttached and
	/// reaching the attached grid through Grid.
	/// </summary>
	public class CardLayoutBehavior : Behavior<Grid> {
		/// <summary>
		/// The twenty property identifiers are assigned only in the static constructor, through the
		/// registrator's out parameters, so each field is set before any instance exists.
		/// </summary>
		public static readonly DependencyProperty LayoutProperty;
		public static readonly DependencyProperty DataProperty;
		public static readonly DependencyProperty ActualValueTemplateProperty;
		public static readonly DependencyProperty ActualIndicatorTemplateProperty;
		public static readonly DependencyProperty UpArrowIndicatorTemplateProperty;
		public static readonly DependencyProperty DownArrowIndicatorTemplateProperty;
		public static readonly DependencyProperty WarningIndicatorTemplateProperty;
		public static readonly DependencyProperty ActualIndicatorForegroundProperty;
		public static readonly DependencyProperty TitleTemplateProperty;
		public static readonly DependencyProperty SubtitleTemplateProperty;
		public static readonly DependencyProperty PercentVariationTemplateProperty;
		public static readonly DependencyProperty AbsoluteVariationTemplateProperty;
		public static readonly DependencyProperty SparklineTemplateProperty;
		public static readonly DependencyProperty TitleProperty;
		public static readonly DependencyProperty SubTitleProperty;
		public static readonly DependencyProperty MainTextForegroundProperty;
		public static readonly DependencyProperty GoodForegroundProperty;
		public static readonly DependencyProperty BadForegroundProperty;
		public static readonly DependencyProperty WarningForegroundProperty;
		public static readonly DependencyProperty NeutralForegroundProperty;
		/// <summary>
		/// Registers every property with a null default. Only Layout and Data get change callbacks,
		/// and each passes the old and new values to the matching virtual method on the instance
		/// whose value changed.
		/// </summary>
		static CardLayoutBehavior() {
			DependencyPropertyRegistrator<CardLayoutBehavior>.New().OverrideDefaultStyleKey()
				.Register(x => x.Layout, out LayoutProperty, null, (d, oldValue, newValue) => d.LayoutChanged(oldValue, newValue))
			.Register(x => x.Data, out DataProperty, null, (d, oldValue, newValue) => d.DataChanged(oldValue, newValue))
			.Register(x => x.ActualValueTemplate, out ActualValueTemplateProperty, null)
			.Register(x => x.ActualIndicatorTemplate, out ActualIndicatorTemplateProperty, null)
			.Register(x => x.UpArrowIndicatorTemplate, out UpArrowIndicatorTemplateProperty, null)
			.Register(x => x.DownArrowIndicatorTemplate, out DownArrowIndicatorTemplateProperty, null)
			.Register(x => x.WarningIndicatorTemplate, out WarningIndicatorTemplateProperty, null)
			.Register(x => x.ActualIndicatorForeground, out ActualIndicatorForegroundProperty, default(Brush))
			.Register(x => x.TitleTemplate, out TitleTemplateProperty, null)
			.Register(x => x.SubtitleTemplate, out SubtitleTemplateProperty, null)
			.Register(x => x.PercentVariationTemplate, out PercentVariationTemplateProperty, null)
			.Register(x => x.AbsoluteVariationTemplate, out AbsoluteVariationTemplateProperty, null)
			.Register(x => x.SparklineTemplate, out SparklineTemplateProperty, null)
			.Register(x => x.Title, out TitleProperty, default(string))
			.Register(x => x.SubTitle, out SubTitleProperty, default(string))
			.Register(x => x.MainTextForeground, out MainTextForegroundProperty, default(Brush))
			.Register(x => x.GoodForeground, out GoodForegroundProperty, default(Brush))
			.Register(x => x.BadForeground, out BadForegroundProperty, default(Brush))
			.Register(x => x.WarningForeground, out WarningForegroundProperty, default(Brush))
			.Register(x => x.NeutralForeground, out NeutralForegroundProperty, default(Brush));
		}
		/// <summary>
		/// Typed as object, so any layout description can be stored; setting a new value runs
		/// LayoutChanged through the registered callback.
		/// </summary>
		public object Layout {
			get { return GetValue(LayoutProperty); }
			set { SetValue(LayoutProperty, value); }
		}
		/// <summary>
		/// Also untyped; assigning a new value calls DataChanged with the previous and new values.
		/// </summary>
		public object Data {
			get { return GetValue(DataProperty); }
			set { SetValue(DataProperty, value); }
		}
		/// <summary>
		/// Each template property is a DataTemplate defaulting to null, and nothing in this class
		/// applies them to the grid, so their use is left to bindings or derived code.
		/// </summary>
		public DataTemplate ActualValueTemplate {
			get { return (DataTemplate)GetValue(ActualValueTemplateProperty); }
			set { SetValue(ActualValueTemplateProperty, value); }
		}
		public DataTemplate ActualIndicatorTemplate {
			get { return (DataTemplate)GetValue(ActualIndicatorTemplateProperty); }
			set { SetValue(ActualIndicatorTemplateProperty, value); }
		}
		public DataTemplate UpArrowIndicatorTemplate {
			get { return (DataTemplate)GetValue(UpArrowIndicatorTemplateProperty); }
			set { SetValue(UpArrowIndicatorTemplateProperty, value); }
		}
		public DataTemplate DownArrowIndicatorTemplate {
			get { return (DataTemplate)GetValue(DownArrowIndicatorTemplateProperty); }
			set { SetValue(DownArrowIndicatorTemplateProperty, value); }
		}
		public DataTemplate WarningIndicatorTemplate {
			get { return (DataTemplate)GetValue(WarningIndicatorTemplateProperty); }
			set { SetValue(WarningIndicatorTemplateProperty, value); }
		}
		/// <summary>
		/// All brush properties start as null until a binding, style or setter assigns them.
		/// </summary>
		public Brush ActualIndicatorForeground {
			get { return (Brush)GetValue(ActualIndicatorForegroundProperty); }
			set { SetValue(ActualIndicatorForegroundProperty, value); }
		}
		public DataTemplate TitleTemplate {
			get { return (DataTemplate)GetValue(TitleTemplateProperty); }
			set { SetValue(TitleTemplateProperty, value); }
		}
		public DataTemplate SubtitleTemplate {
			get { return (DataTemplate)GetValue(SubtitleTemplateProperty); }
			set { SetValue(SubtitleTemplateProperty, value); }
		}
		public DataTemplate PercentVariationTemplate {
			get { return (DataTemplate)GetValue(PercentVariationTemplateProperty); }
			set { SetValue(PercentVariationTemplateProperty, value); }
		}
		public DataTemplate AbsoluteVariationTemplate {
			get { return (DataTemplate)GetValue(AbsoluteVariationTemplateProperty); }
			set { SetValue(AbsoluteVariationTemplateProperty, value); }
		}
		public DataTemplate SparklineTemplate {
			get { return (DataTemplate)GetValue(SparklineTemplateProperty); }
			set { SetValue(SparklineTemplateProperty, value); }
		}
		/// <summary>
		/// Title and SubTitle hold plain strings defaulting to null, separate from the
		/// TitleTemplate and SubtitleTemplate properties.
		/// </summary>
		public string Title {
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}
		public string SubTitle {
			get { return (string)GetValue(SubTitleProperty); }
			set { SetValue(SubTitleProperty, value); }
		}
		public Brush MainTextForeground {
			get { return (Brush)GetValue(MainTextForegroundProperty); }
			set { SetValue(MainTextForegroundProperty, value); }
		}
		public Brush GoodForeground {
			get { return (Brush)GetValue(GoodForegroundProperty); }
			set { SetValue(GoodForegroundProperty, value); }
		}
		public Brush BadForeground {
			get { return (Brush)GetValue(BadForegroundProperty); }
			set { SetValue(BadForegroundProperty, value); }
		}
		public Brush WarningForeground {
			get { return (Brush)GetValue(WarningForegroundProperty); }
			set { SetValue(WarningForegroundProperty, value); }
		}
		public Brush NeutralForeground {
			get { return (Brush)GetValue(NeutralForegroundProperty); }
			set { SetValue(NeutralForegroundProperty, value); }
		}
		/// <summary>
		/// Returns AssociatedObject as is, so it is null whenever the behavior is not attached to a
		/// grid.
		/// </summary>
		protected internal Grid Grid {
			get { return AssociatedObject; }
		}
		/// <summary>
		/// Empty in the base class; an override receives the previous Data value and the new one,
		/// and either may be null because Data defaults to null.
		/// </summary>
		protected virtual void DataChanged(object oldValue, object newValue) { }
		/// <summary>
		/// Works the same way as DataChanged, but is driven by the Layout property.
		/// </summary>
		protected virtual void LayoutChanged(object oldValue, object newValue) { }
		/// <summary>
		/// The base call must come first so that AssociatedObject, and with it Grid, is set before
		/// the DataContext is reached. A DataContext that is not yet an ICardLayoutData is skipped.
		/// </summary>
		protected override void OnAttached() {
			base.OnAttached();
			(Grid.DataContext as ICardLayoutData)?.OnAttached(this);
		}
	}
}
