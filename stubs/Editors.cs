// Stand-in for the third-party suite's editors and docking: plain WPF classes with the dependency
// properties that src/ names and no rendering. Written from their callers in src/.
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors {
	public interface IDisplayTextProvider {
		bool? GetDisplayText(string originalDisplayText, object value, out string displayText);
	}
	public class ComboBoxEdit : Control {
		public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ComboBoxEdit));
		public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(ComboBoxEdit));
		IDisplayTextProvider totalDisplayTextProvider;
		public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
		public object EditValue { get { return GetValue(EditValueProperty); } set { SetValue(EditValueProperty, value); } }
		/// <summary>
		/// The edit value as text, a list of values joined by commas; the provider given to
		/// SetTotalDisplayTextProvider may replace it.
		/// </summary>
		public string DisplayText {
			get {
				IList values = EditValue as IList;
				string text = values != null ? String.Join(", ", values.Cast<object>()) : Convert.ToString(EditValue);
				string displayText;
				if(totalDisplayTextProvider != null && totalDisplayTextProvider.GetDisplayText(text, EditValue, out displayText) == true)
					return displayText;
				return text;
			}
		}
		public void SetTotalDisplayTextProvider(IDisplayTextProvider provider) {
			totalDisplayTextProvider = provider;
		}
	}
}
namespace DevExpress.Xpf.Editors.RangeControl {
	public interface IRangeControlClient {
	}
	public class RangeControl : Control {
		public static readonly DependencyProperty ClientProperty = DependencyProperty.Register("Client", typeof(IRangeControlClient), typeof(RangeControl));
		public IRangeControlClient Client { get { return (IRangeControlClient)GetValue(ClientProperty); } set { SetValue(ClientProperty, value); } }
	}
}
namespace DevExpress.Xpf.Docking {
	public class DockLayoutManager : Control {
		int updateCount;
		public LayoutGroup LayoutRoot { get; set; }
		public void BeginUpdate() {
			updateCount++;
		}
		/// <summary>
		/// The last EndUpdate lays the manager out again, once for all changes since BeginUpdate.
		/// </summary>
		public void EndUpdate() {
			if(--updateCount == 0)
				InvalidateMeasure();
		}
	}
	public class LayoutGroup : ItemsControl {
	}
}
