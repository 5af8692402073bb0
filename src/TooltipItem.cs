/*
 * Holds one line of tooltip text together with the font weight to draw it in.
 */
using System.Windows;

namespace DevExpress.DashboardXpf {
	public class TooltipItem {
		public virtual string Text { get; set; }
		public virtual FontWeight FontWeight { get; set; }
		/// <summary>
		/// Uses normal font weight.
		/// </summary>
		public TooltipItem(string text)
			: this(text, FontWeights.Normal) {
		}
		public TooltipItem(string text, FontWeight fontWeight) {
			Text = text;
			FontWeight = fontWeight;
		}
	}
}
