/*
 * Card panel that measures each newly realized pie at 200 by 200 when the pie view model reports
 * labels, and at 70 by 70 otherwise, ignoring the offered constraint.
 */
namespace DevExpress.DashboardXpf.Internal
{
    using System.Windows;

    public class PiesPanel : CardsPanel
    {
        private readonly Size defaultSizeWithLabel = new Size(200.0, 200.0);
        private readonly Size defaultSizeWithoutLabel = new Size(70.0, 70.0);

        protected override void MeasureChild(UIElement child, Size constraint)
        {
            IPieItemViewModel viewModel = ViewModel as IPieItemViewModel;
            constraint = viewModel.HasLabels ? this.defaultSizeWithLabel : this.defaultSizeWithoutLabel;
            child.Measure(constraint);
        }
    }
}
