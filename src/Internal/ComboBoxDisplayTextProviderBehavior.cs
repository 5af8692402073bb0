/*
 * Attaches to a combo box edit and gives it a display text provider that can summarize a full
 * selection.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Mvvm.Native;

namespace DevExpress.DashboardXpf.Internal {
    public class ComboBoxDisplayTextProviderBehavior : Behavior<ComboBoxEdit> {
        protected override void OnAttached() {
            base.OnAttached();
            // The provider receives the edit so it can compare the selection with the edit's
            // items.
            AssociatedObject.SetTotalDisplayTextProvider(new DashboardDisplayTextProvider(AssociatedObject));
        }
    }
}
