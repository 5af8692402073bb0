/*
 * Replaces a pie point's data context with the IPiePointItem stored in its series point's Tag,
 * first giving that item the presentation data it came with. Any other value, including
 * presentation data without a series point or a matching tag, passes through unchanged.
 */
namespace DevExpress.DashboardXpf.Internal
{
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Xpf.Charts;
    using System.Windows;
    using System.Windows.Controls;

    public class PiePointPresenter : Control
    {
        static PiePointPresenter()
        {
            // Coercion runs on every DataContext change.
            DependencyPropertyRegistrator<PiePointPresenter>.New().OverrideDefaultStyleKey().OverrideMetadata<object>(FrameworkElement.DataContextProperty, null, delegate (PiePointPresenter d, object value) {
                return d.CoerceDataContext(value);
            });
        }

        private object CoerceDataContext(object value)
        {
            if (value is SeriesPointPresentationData)
            {
                SeriesPoint seriesPoint = ((SeriesPointPresentationData) value).SeriesPoint;
                if (seriesPoint != null)
                {
                    IPiePointItem tag = seriesPoint.Tag as IPiePointItem;
                    if (tag != null)
                    {
                        tag.Presentation = (SeriesPointPresentationData) value;
                        return tag;
                    }
                }
            }
            return value;
        }
    }
}
