/*
 * Wraps each item in a new GaugeItemContainer, unless the item already is one, in which case the
 * item serves as its own container.
 */
namespace DevExpress.DashboardXpf.Internal
{
    using System.Windows.Controls;

    public class GaugeItemsControl : ItemsControl
    {
        protected override System.Windows.DependencyObject GetContainerForItemOverride()
        {
            return new GaugeItemContainer();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return (item is GaugeItemContainer);
        }
    }
}
