/*
 * Service attached to a map control that holds a bindable tooltip object. When the map reads the
 * tooltip through the service interface, a tooltip that is a framework element first gets the
 * map's data context.
 */
using System.Windows;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.Map;
using DevExpress.Xpf.Bars;
using DevExpress.Mvvm.Native;

namespace DevExpress.DashboardXpf {
    public class MapControlToolTipService : ServiceBase, IMapControlToolTipService {
        public static readonly DependencyProperty ToolTipProperty;
        static MapControlToolTipService() {
            var registrator = DependencyPropertyRegistrator<MapControlToolTipService>.New();
            registrator.Register(d => d.ToolTip, out ToolTipProperty, null);
        }
        public object ToolTip { 
            get { return GetValue(ToolTipProperty); } 
            set { SetValue(ToolTipProperty, value); }
        }
        MapControl MapControl { get { return AssociatedObject as MapControl; } }
        object IMapControlToolTipService.ToolTip {
            get {
                // The data context is copied on every read so bindings inside the tooltip follow
                // the map's current data; other tooltip objects are returned unchanged.
                ToolTip.As<FrameworkElement>().Do(x => x.DataContext = MapControl.DataContext);
                return ToolTip;
            }
        }
    }
}
