/*
 * Markup extensions that let XAML name theme resources for each dashboard item kind, plus the
 * dashboard layout item and the dashboard control. Each class only fixes the generic argument of
 * ThemeKeyExtensionBase to its own theme keys type, and that argument decides the type of key a
 * markup usage produces. All behaviour comes from the base class; the classes add nothing but an
 * empty public constructor.
 */
using System.Windows.Markup;
using DevExpress.Xpf.Utils;
using DevExpress.Xpf.Utils.Themes;
using System.Windows.Markup.Primitives;
using DevExpress.Xpf.Dashboard.Themes;

namespace DevExpress.Xpf.Dashboard.Themes  {
	// BoundImageItemThemeKeyExtension

	public class BoundImageItemThemeKeyExtension : ThemeKeyExtensionBase<BoundImageItemThemeKeys> {
		/// <summary>
		/// A public parameterless constructor is what XAML needs to create the extension from
		/// markup with no arguments.
		/// </summary>
		public BoundImageItemThemeKeyExtension() {
		}
	}
	// ImageItemThemeKeyExtension

	public class ImageItemThemeKeyExtension : ThemeKeyExtensionBase<ImageItemThemeKeys> {
		/// <summary>
		/// Every sibling follows this exact shape, so a change to ThemeKeyExtensionBase applies to
		/// all of them at once.
		/// </summary>
		public ImageItemThemeKeyExtension() {
		}
	}
	// ComboBoxItemThemeKeyExtension

	public class ComboBoxItemThemeKeyExtension : ThemeKeyExtensionBase<ComboBoxItemThemeKeys> {
		public ComboBoxItemThemeKeyExtension() {
		}
	}
	// GaugeItemThemeKeyExtension

	public class GaugeItemThemeKeyExtension : ThemeKeyExtensionBase<GaugeItemThemeKeys> {
		public GaugeItemThemeKeyExtension() {
		}
	}
	// ListBoxItemThemeKeyExtension

	public class ListBoxItemThemeKeyExtension : ThemeKeyExtensionBase<ListBoxItemThemeKeys> {
		public ListBoxItemThemeKeyExtension() {
		}
	}
	// CardItemThemeKeyExtension

	public class CardItemThemeKeyExtension : ThemeKeyExtensionBase<CardItemThemeKeys> {
		public CardItemThemeKeyExtension() {
		}
	}
	// ChartItemThemeKeyExtension

	public class ChartItemThemeKeyExtension : ThemeKeyExtensionBase<ChartItemThemeKeys> {
		public ChartItemThemeKeyExtension() {
		}
	}
	// GridItemThemeKeyExtension

	public class GridItemThemeKeyExtension : ThemeKeyExtensionBase<GridItemThemeKeys> {
		public GridItemThemeKeyExtension() {
		}
	}
	// MapItemThemeKeyExtension

	public class MapItemThemeKeyExtension : ThemeKeyExtensionBase<MapItemThemeKeys> {
		public MapItemThemeKeyExtension() {
		}
	}
	// TreemapItemThemeKeyExtension

	public class TreemapItemThemeKeyExtension : ThemeKeyExtensionBase<TreemapItemThemeKeys> {
		public TreemapItemThemeKeyExtension() {
		}
	}
	// TextBoxItemThemeKeyExtension

	public class TextBoxItemThemeKeyExtension : ThemeKeyExtensionBase<TextBoxItemThemeKeys> {
		public TextBoxItemThemeKeyExtension() {
		}
	}
	// PivotItemThemeKeyExtension

	public class PivotItemThemeKeyExtension : ThemeKeyExtensionBase<PivotItemThemeKeys> {
		public PivotItemThemeKeyExtension() {
		}
	}
	// TreeViewItemThemeKeyExtension

	public class TreeViewItemThemeKeyExtension : ThemeKeyExtensionBase<TreeViewItemThemeKeys> {
		public TreeViewItemThemeKeyExtension() {
		}
	}
	// RangeItemThemeKeyExtension

	public class RangeItemThemeKeyExtension : ThemeKeyExtensionBase<RangeItemThemeKeys> {
		public RangeItemThemeKeyExtension() {
		}
	}
	// PieItemThemeKeyExtension

	public class PieItemThemeKeyExtension : ThemeKeyExtensionBase<PieItemThemeKeys> {
		public PieItemThemeKeyExtension() {
		}
	}
	// DashboardLayoutItemThemeKeyExtension

	public class DashboardLayoutItemThemeKeyExtension : ThemeKeyExtensionBase<DashboardLayoutItemThemeKeys> {
		/// <summary>
		/// The last two extensions cover the layout item and the dashboard control rather than a
		/// single data item kind.
		/// </summary>
		public DashboardLayoutItemThemeKeyExtension() {
		}
	}
	// DashboardControlThemeKeyExtension

	public class DashboardControlThemeKeyExtension : ThemeKeyExtensionBase<DashboardControlThemeKeys> {
		public DashboardControlThemeKeyExtension() {
		}
	}
}
