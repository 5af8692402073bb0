/*
 * Shows "(All)" in a combo box when the value list has as many entries as a non-empty items list,
 * and otherwise keeps the original text.
 */
using System;
using System.Collections;
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Mvvm.Native;

namespace DevExpress.DashboardXpf.Internal {
    public class DashboardDisplayTextProvider : IDisplayTextProvider {
        /// <summary>
        /// A weak reference keeps the provider from holding the edit alive; once the edit is gone,
        /// the original text is returned.
        /// </summary>
        WeakReference weakComboBox;
        ComboBoxEdit Edit { get { return weakComboBox.Target as ComboBoxEdit; } }
        public DashboardDisplayTextProvider(ComboBoxEdit edit) {
            weakComboBox = new WeakReference(edit);
        }
        public bool? GetDisplayText(string originalDisplayText, object value, out string displayText) {
            if(Edit != null) {
                int? itemsCount = (Edit.ItemsSource as IList).Return(x => (int?)x.Count, () => null);
                int? valueCount = (value as IList).Return(x => (int?)x.Count, () => null);
                // Lifted comparisons are false when either count is null, so a non-list source or
                // value never gives "(All)"; for example, 3 items and 3 values give "(All)", but 3
                // and 2 do not.
                if(itemsCount > 0 && itemsCount == valueCount) {
                    displayText = "(All)";
                    return true;
                }
            }
            displayText = originalDisplayText;
            return null;
        }
    }
}
