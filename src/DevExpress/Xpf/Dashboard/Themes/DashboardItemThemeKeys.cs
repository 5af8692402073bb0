namespace DevExpress.Xpf.Dashboard.Themes {
	// The keys of the theme-key extensions beside this file; no file names a key yet.
	public enum BoundImageItemThemeKeys { }
	public enum ImageItemThemeKeys { }
	public enum ComboBoxItemThemeKeys { }
	public enum GaugeItemThemeKeys { }
	public enum ListBoxItemThemeKeys { }
	public enum CardItemThemeKeys { }
	public enum ChartItemThemeKeys { }
	public enum GridItemThemeKeys { }
	public enum MapItemThemeKeys { }
	public enum TreemapItemThemeKeys { }
	public enum TextBoxItemThemeKeys { }
	public enum PivotItemThemeKeys { }
	public enum TreeViewItemThemeKeys { }
	public enum RangeItemThemeKeys { }
	public enum PieItemThemeKeys { }
	public enum DashboardLayoutItemThemeKeys { }
	public enum DashboardControlThemeKeys { }
}
