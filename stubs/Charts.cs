// Stand-in for the third-party suite's chart control: plain WPF classes with the dependency
// properties that src/ names and no rendering. Written from their callers in src/.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Charts {
	public class ChartControl : Control {
		public static readonly DependencyProperty DiagramProperty = DependencyProperty.Register("Diagram", typeof(Diagram), typeof(ChartControl));
		public static readonly DependencyProperty LegendProperty = DependencyProperty.Register("Legend", typeof(Legend), typeof(ChartControl));
		public static readonly DependencyProperty CrosshairOptionsProperty = DependencyProperty.Register("CrosshairOptions", typeof(CrosshairOptions), typeof(ChartControl));
		public Diagram Diagram { get { return (Diagram)GetValue(DiagramProperty); } set { SetValue(DiagramProperty, value); } }
		public Legend Legend { get { return (Legend)GetValue(LegendProperty); } set { SetValue(LegendProperty, value); } }
		public CrosshairOptions CrosshairOptions { get { return (CrosshairOptions)GetValue(CrosshairOptionsProperty); } set { SetValue(CrosshairOptionsProperty, value); } }
	}
	public abstract class Diagram : Control {
	}
	public class XYDiagram2D : Diagram {
		public static readonly DependencyProperty DefaultPaneProperty = DependencyProperty.Register("DefaultPane", typeof(Pane), typeof(XYDiagram2D));
		public static readonly DependencyProperty AxisXProperty = DependencyProperty.Register("AxisX", typeof(AxisX2D), typeof(XYDiagram2D));
		public static readonly DependencyProperty AxisYProperty = DependencyProperty.Register("AxisY", typeof(AxisY2D), typeof(XYDiagram2D));
		public Pane DefaultPane { get { return (Pane)GetValue(DefaultPaneProperty); } set { SetValue(DefaultPaneProperty, value); } }
		public AxisX2D AxisX { get { return (AxisX2D)GetValue(AxisXProperty); } set { SetValue(AxisXProperty, value); } }
		public AxisY2D AxisY { get { return (AxisY2D)GetValue(AxisYProperty); } set { SetValue(AxisYProperty, value); } }
	}
	public class Pane : Control {
	}
	public abstract class AxisBase : Control {
		/// <summary>
		/// A label set here reports this axis as its owner.
		/// </summary>
		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(AxisLabel), typeof(AxisBase), new PropertyMetadata(null, OnLabelChanged));
		public AxisLabel Label { get { return (AxisLabel)GetValue(LabelProperty); } set { SetValue(LabelProperty, value); } }
		static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			AxisLabel oldLabel = e.OldValue as AxisLabel;
			if(oldLabel != null)
				oldLabel.Owner = null;
			AxisLabel newLabel = e.NewValue as AxisLabel;
			if(newLabel != null)
				newLabel.Owner = d;
		}
	}
	public abstract class Axis : AxisBase {
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(AxisTitle), typeof(Axis));
		public AxisTitle Title { get { return (AxisTitle)GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }
	}
	public abstract class Axis2D : Axis {
		public static readonly DependencyProperty VisualRangeProperty = DependencyProperty.Register("VisualRange", typeof(Range), typeof(Axis2D));
		public Range VisualRange { get { return (Range)GetValue(VisualRangeProperty); } set { SetValue(VisualRangeProperty, value); } }
	}
	public class AxisX2D : Axis2D {
	}
	public class AxisY2D : Axis2D {
	}
	public class Range : FrameworkElement {
	}
	public class AxisTitle : FrameworkElement {
	}
	public class AxisLabel : FrameworkElement, Native.IOwnedElement {
		public object Owner { get; internal set; }
	}
	public class AxisLabelItem {
		public AxisLabelItem(AxisLabel label, object value) {
			Label = label;
			Value = value;
		}
		public AxisLabel Label { get; private set; }
		public object Value { get; private set; }
	}
	public class Legend : Control {
	}
	public class CrosshairOptions : FrameworkElement {
	}
	/// <summary>
	/// This stub defines only Day, while the library's DateTimeMeasureUnit also has the other units
	/// from Millisecond up to Year, such as Hour and Month.
	/// </summary>
	public enum DateTimeMeasureUnit {
		Day
	}
	/// <summary>
	/// SeriesPoint here carries only Tag, while the library's SeriesPoint also holds the point's
	/// argument and values.
	/// </summary>
	public class SeriesPoint {
		public object Tag { get; set; }
	}
	public class SeriesPointPresentationData {
		public SeriesPointPresentationData(SeriesPoint seriesPoint) {
			SeriesPoint = seriesPoint;
		}
		public SeriesPoint SeriesPoint { get; private set; }
	}
}
namespace DevExpress.Xpf.Charts.Native {
	public interface IOwnedElement {
		object Owner { get; }
	}
}
