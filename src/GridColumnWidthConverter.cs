/*
 * Combines a measured content width and the column's current width into a pixel GridColumnWidth,
 * keeping the current width only when the content width is zero.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DevExpress.Xpf.Grid;

namespace DevExpress.DashboardXpf {
	public class GridColumnWidthConverter : IMultiValueConverter {
		#region IMultiValueConverter Members
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
			if(values != null && values.Length > 1 && values[0] is double && values[1] is double) {
				double contentWidth = (double)values[0];
				double currentWidth = (double)values[1];
				// For example, {0.0, 120.0} gives 120 px and {80.0, 120.0} gives 80 px; boxed ints
				// fail the double check above and return default(GridColumnWidth).
				double newWidth = contentWidth == 0 ? currentWidth : contentWidth;
				return new GridColumnWidth(newWidth, GridColumnUnitType.Pixel);
			}
			return default(GridColumnWidth);
		}
		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}
		#endregion
	}
}
