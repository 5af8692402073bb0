/*
 * Wraps an IDashboardTreemapNode for the WPF treemap. It passes the node's color, label, tooltip,
 * value and leaf and root flags straight through, and builds a wrapper tree for the node's
 * children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace DevExpress.DashboardXpf {
	public class TreemapNodeXpf {
		public TreemapNodeXpf(ITreemapNodeGenerator generator, IDashboardTreemapNode node) {
			Node = node;
			Generator = generator;
			// ToList runs the generator once per child here, so a whole subtree is built when its
			// root is constructed. The lambda reads the Generator property, so Generator must be
			// assigned before this line.
			Children = Node.Children.Select(x => Generator.Generate(x)).ToList();
		}
		public IEnumerable<TreemapNodeXpf> Children { get; private set; }
		public Color Color { get { return Node.Color; } }
		public ITreemapNodeGenerator Generator { get; private set; }
		public bool IsLeaf { get { return Node.IsLeaf; } }
		public bool IsRoot { get { return Node.IsRoot; } }
		public object Label { get { return Node.Label; } }
		public IDashboardTreemapNode Node { get; private set; }
		public object ToolTip { get { return Node.ToolTip; } }
		public object Value { get { return Node.Value; } }
	}
}
