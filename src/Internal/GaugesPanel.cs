/*
 * Card panel that measures each newly realized gauge at a fixed 160 by 160, ignoring the offered
 * constraint.
 */
namespace DevExpress.DashboardXpf.Internal
{
    using System.Windows;

    public class GaugesPanel : CardsPanel
    {
        private readonly Size defaultSize = new Size(160.0, 160.0);

        protected override void MeasureChild(UIElement child, Size constraint)
        {
            constraint = this.defaultSize;
            child.Measure(constraint);
        }
    }
}
