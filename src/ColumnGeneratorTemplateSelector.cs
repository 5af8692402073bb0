/*
 * Picks the template for a dashboard grid column by asking the column view model to choose among
 * the specialised templates, and uses DefaultDashboardColumnTemplate whenever the view model
 * chooses none.
 */
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.DashboardXpf {
	public class ColumnGeneratorTemplateSelector : DataTemplateSelector {
		public DataTemplate DeltaTemplate { get; set; }
		public DataTemplate SparklineTemplate { get; set; }
		public DataTemplate StartEndSparklineTemplate { get; set; }
		public DataTemplate DefaultDashboardColumnTemplate { get; set; }
		public DataTemplate HiddenColumnTemplate { get; set; }
		public DataTemplate HyperlinkColumnTemplate { get; set; }
		
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			// The item is cast directly, so every item must implement IGridColumnViewModel; the
			// default template is not passed to the view model.
			DataTemplate selectedTemplate = ((IGridColumnViewModel)item).SelectColumnTemplate(DeltaTemplate, SparklineTemplate, StartEndSparklineTemplate, HiddenColumnTemplate, HyperlinkColumnTemplate);
			if(selectedTemplate != null)
				return selectedTemplate;
			return DefaultDashboardColumnTemplate;
		} 
	}
}
