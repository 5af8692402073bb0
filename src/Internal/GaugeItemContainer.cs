/*
 * An empty ContentControl subclass that GaugeItemsControl creates for each item.
 */
namespace DevExpress.DashboardXpf.Internal
{
    using System.Windows;
    using System.Windows.Controls;

    public class GaugeItemContainer : ContentControl
    {
    }
}
