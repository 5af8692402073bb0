/*
 * Behavior that gives a range control a client built from a data template. It subscribes to the
 * control's Initialized event when attached and unsubscribes when detaching. On initialization, it
 * builds the client from the template and sets it as the current value, but only if no client was
 * set locally.
 */
using System;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors.RangeControl;
using System.Windows;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Core.Native;

namespace DevExpress.DashboardXpf {
    public class RangeItemClientGenerator : Behavior<DevExpress.Xpf.Editors.RangeControl.RangeControl> {
        public static readonly DependencyProperty RangeControlClientTemplateProperty;

        static RangeItemClientGenerator() {
            var registrator = DependencyPropertyRegistrator<RangeItemClientGenerator>.New();
            registrator.Register(x => x.RangeControlClientTemplate, out RangeControlClientTemplateProperty, null);
        }
        public DataTemplate RangeControlClientTemplate {
            get { return base.GetValue(RangeControlClientTemplateProperty) as DataTemplate; }
            set { SetValue(RangeControlClientTemplateProperty, value); }
        }

        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.Initialized += AssociatedObjectInitialized;
        }
        protected override void OnDetaching() {
            AssociatedObject.Initialized -= AssociatedObjectInitialized;
            base.OnDetaching();
        }
        void AssociatedObjectInitialized(object sender, EventArgs e) {
            // A client set locally, including through a binding, is left in place. SetCurrentValue
            // changes the value without replacing its source, such as a style setter.
            if(AssociatedObject.ReadLocalValue(DevExpress.Xpf.Editors.RangeControl.RangeControl.ClientProperty) == DependencyProperty.UnsetValue)
                AssociatedObject.SetCurrentValue(DevExpress.Xpf.Editors.RangeControl.RangeControl.ClientProperty, RangeControlClientTemplate.LoadFromTemplate<IRangeControlClient>());
        }
    }
}
