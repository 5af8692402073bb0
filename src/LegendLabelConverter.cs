/*
 * Converts a map legend item into label text by formatting the item's Value with the IMapFormatter
 * held in the legend's Tag. Any other input is returned unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DevExpress.Xpf.Map;

namespace DevExpress.DashboardXpf {
	public class LegendLabelConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			MapLegendItemBase legendItem = value as MapLegendItemBase;
			if(legendItem != null) {
				// If the legend's Tag is not an IMapFormatter, the legend item object itself is
				// returned.
				IMapFormatter formatter = legendItem.Legend.Tag as IMapFormatter;
				if(formatter != null)
					return formatter.Format(legendItem.Value);
			}
			return value;
		}
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			// Conversion works one way only, so bindings that write back will throw here.
			throw new NotSupportedException();
		}
	}
}
