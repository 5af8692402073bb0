/*
 * Loads a chart's building blocks from DataTemplates once the attached ChartControl raises
 * Initialized: first the diagram, default pane and both axes, then the X axis style, visual range,
 * title and label, then the legend and crosshair options. Each template is a dependency property
 * of the behavior, so XAML can bind or style it. A separate one-way converter formats axis label
 * content through an IAxisFormatter kept in the owning axis's Tag, and otherwise hands back the
 * raw value.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Charts.Native;
using DevExpress.Xpf.Core.Native;
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;

namespace DevExpress.DashboardXpf {
	public class ChartItemBehavior : Behavior<ChartControl> {
		/// <summary>
		/// Each field is readonly but left unassigned here; the static constructor fills them
		/// through out parameters of the registrator.
		/// </summary>
		public static readonly DependencyProperty DiagramTemplateProperty;

		public static readonly DependencyProperty DiagramDefaultPaneTemplateProperty;
		public static readonly DependencyProperty DiagramAxisYTemplateProperty;
		
		public static readonly DependencyProperty AxisXTemplateProperty;
		public static readonly DependencyProperty AxisXStyleProperty;
		public static readonly DependencyProperty AxisXVisualRangeTemplateProperty;
		public static readonly DependencyProperty AxisXTitleTemplateProperty;
		public static readonly DependencyProperty AxisXLabelTemplateProperty;

		public static readonly DependencyProperty CrosshairOptionsTemplateProperty;
		public static readonly DependencyProperty LegendTemplateProperty;
				
		/// <summary>
		/// The wrappers only forward to GetValue and SetValue, so bindings and styles that target
		/// the dependency properties bypass any logic added here.
		/// </summary>
		public DataTemplate DiagramTemplate {
			get { return (DataTemplate)GetValue(DiagramTemplateProperty); }
			set { SetValue(DiagramTemplateProperty, value); }
		}

		public DataTemplate DiagramDefaultPaneTemplate {
			get { return (DataTemplate)GetValue(DiagramDefaultPaneTemplateProperty); }
			set { SetValue(DiagramDefaultPaneTemplateProperty, value); }
		}
		public DataTemplate DiagramAxisYTemplate {
			get { return (DataTemplate)GetValue(DiagramAxisYTemplateProperty); }
			set { SetValue(DiagramAxisYTemplateProperty, value); }
		}

		public DataTemplate AxisXTemplate {
			get { return (DataTemplate)GetValue(AxisXTemplateProperty); }
			set { SetValue(AxisXTemplateProperty, value); }
		}
		public Style AxisXStyle {
			get { return (Style)GetValue(AxisXStyleProperty); }
			set { SetValue(AxisXStyleProperty, value); }
		}
		public DataTemplate AxisXVisualRangeTemplate {
			get { return (DataTemplate)GetValue(AxisXVisualRangeTemplateProperty); }
			set { SetValue(AxisXVisualRangeTemplateProperty, value); }
		}
		public DataTemplate AxisXTitleTemplate {
			get { return (DataTemplate)GetValue(AxisXTitleTemplateProperty); }
			set { SetValue(AxisXTitleTemplateProperty, value); }
		}
		public DataTemplate AxisXLabelTemplate {
			get { return (DataTemplate)GetValue(AxisXLabelTemplateProperty); }
			set { SetValue(AxisXLabelTemplateProperty, value); }
		}

		public DataTemplate CrosshairOptionsTemplate {
			get { return (DataTemplate)GetValue(CrosshairOptionsTemplateProperty); }
			set { SetValue(CrosshairOptionsTemplateProperty, value); }
		}
		public DataTemplate LegendTemplate {
			get { return (DataTemplate)GetValue(LegendTemplateProperty); }
			set { SetValue(LegendTemplateProperty, value); }
		}
		
		/// <summary>
		/// Every property is registered with a null default; each lambda names the CLR wrapper that
		/// the registered property belongs to.
		/// </summary>
		static ChartItemBehavior() {
			DependencyPropertyRegistrator<ChartItemBehavior>.New()
				.Register(x => x.DiagramTemplate, out DiagramTemplateProperty, (DataTemplate)null)
				.Register(x => x.DiagramDefaultPaneTemplate, out DiagramDefaultPaneTemplateProperty, (DataTemplate)null)
				.Register(x => x.DiagramAxisYTemplate, out DiagramAxisYTemplateProperty, (DataTemplate)null)
				.Register(x => x.AxisXTemplate, out AxisXTemplateProperty, (DataTemplate)null)
				.Register(x => x.AxisXStyle, out AxisXStyleProperty, (Style)null)
				.Register(x => x.AxisXVisualRangeTemplate, out AxisXVisualRangeTemplateProperty, (DataTemplate)null)
				.Register(x => x.AxisXTitleTemplate, out AxisXTitleTemplateProperty, (DataTemplate)null)
				.Register(x => x.AxisXLabelTemplate, out AxisXLabelTemplateProperty, (DataTemplate)null)
				.Register(x => x.CrosshairOptionsTemplate, out CrosshairOptionsTemplateProperty, (DataTemplate)null)
				.Register(x => x.LegendTemplate, out LegendTemplateProperty, (DataTemplate)null);
		}

		protected override void OnAttached() {
			base.OnAttached();
			AssociatedObject.Initialized += AssociatedObject_Initialized;
		}
		protected override void OnDetaching() {
			// Unsubscribing keeps a detached behavior from loading templates into the chart if the
			// chart raises Initialized again.
			AssociatedObject.Initialized -= AssociatedObject_Initialized;
			base.OnDetaching();
		}
		void AssociatedObject_Initialized(object sender, EventArgs e) {
			// The diagram is set first because every step after it reads AssociatedObject.Diagram.
			AssociatedObject.SetCurrentValueIfDefault(ChartControl.DiagramProperty, TemplateHelper.LoadFromTemplate<Diagram>(DiagramTemplate));
			AssociatedObject.Diagram.SetCurrentValueIfDefault(XYDiagram2D.DefaultPaneProperty, TemplateHelper.LoadFromTemplate<Pane>(DiagramDefaultPaneTemplate));
			AssociatedObject.Diagram.SetCurrentValueIfDefault(XYDiagram2D.AxisYProperty, TemplateHelper.LoadFromTemplate<AxisY2D>(DiagramAxisYTemplate));
			AssociatedObject.Diagram.SetCurrentValueIfDefault(XYDiagram2D.AxisXProperty, TemplateHelper.LoadFromTemplate<AxisX2D>(AxisXTemplate));
			(AssociatedObject.Diagram as XYDiagram2D).Do(x => {
				// Inside the XYDiagram2D block the X axis style is assigned with plain
				// SetCurrentValue, so it is applied whatever its value, null included, while the
				// visual range, title and label use the IfDefault form like the rest of the
				// method.
				x.AxisX.SetCurrentValue(FrameworkElement.StyleProperty, AxisXStyle);
				x.AxisX.SetCurrentValueIfDefault(Axis2D.VisualRangeProperty, TemplateHelper.LoadFromTemplate<Xpf.Charts.Range>(AxisXVisualRangeTemplate));
				x.AxisX.SetCurrentValueIfDefault(Axis.TitleProperty, TemplateHelper.LoadFromTemplate<AxisTitle>(AxisXTitleTemplate));
				x.AxisX.SetCurrentValueIfDefault(AxisBase.LabelProperty, TemplateHelper.LoadFromTemplate<AxisLabel>(AxisXLabelTemplate));
			});
			// Legend and crosshair options belong to the chart itself, so they do not depend on
			// the diagram type.
			AssociatedObject.SetCurrentValueIfDefault(ChartControl.LegendProperty, TemplateHelper.LoadFromTemplate<Legend>(LegendTemplate));
			AssociatedObject.SetCurrentValueIfDefault(ChartControl.CrosshairOptionsProperty, TemplateHelper.LoadFromTemplate<CrosshairOptions>(CrosshairOptionsTemplate));
		}
	}
	public class AxisLabelContentConverter : IValueConverter {
		#region IValueConverter Members
		/// <summary>
		/// Formats only AxisLabelItem values: it goes from the label to its owner, and if that
		/// owner is an Axis2D whose Tag implements IAxisFormatter, it returns the formatter's
		/// output for the item's Value and axis. Any other value, an owner that is not an Axis2D,
		/// or a Tag of another type gives back the input unchanged; for example, a plain string
		/// passes straight through.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			if(value is AxisLabelItem) {
				AxisLabelItem labelItem = (AxisLabelItem)value;
				Axis2D axis = ((IOwnedElement)labelItem.Label).Owner as Axis2D;
				if(axis != null && axis.Tag != null) {
					IAxisFormatter formatter = axis.Tag as IAxisFormatter;
					if(formatter != null)
						return formatter.Format(labelItem.Value, axis);
				}
			}
			return value;
		}
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			// The converter is one-way; a two-way binding that writes back through it throws
			// NotImplementedException.
			throw new NotImplementedException();
		}
		#endregion
	}
}
