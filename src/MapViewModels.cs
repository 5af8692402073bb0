using System.Collections.Generic;
using System.Windows.Media;

namespace DevExpress.DashboardXpf {
	/// <summary>
	/// Kept in a map legend's Tag; LegendLabelConverter formats that legend's labels with it.
	/// </summary>
	public interface IMapFormatter {
		string Format(object value);
	}
	public interface IMapControlToolTipService {
		object ToolTip { get; }
	}
	public interface ITreemapNodeGenerator {
		TreemapNodeXpf Generate(IDashboardTreemapNode node);
	}
	public interface IDashboardTreemapNode {
		IEnumerable<IDashboardTreemapNode> Children { get; }
		Color Color { get; }
		bool IsLeaf { get; }
		bool IsRoot { get; }
		object Label { get; }
		object ToolTip { get; }
		object Value { get; }
	}
}
