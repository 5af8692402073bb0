// Stand-in for the third-party suite's core helpers and theme keys. Written from their callers in
// src/; ColumnWaitIndicator is a plain control with no template of its own.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Core {
	public class ColumnWaitIndicator : Control {
	}
}
namespace DevExpress.Xpf.Core.Native {
	public static class TemplateHelper {
		public static T LoadFromTemplate<T>(this FrameworkTemplate template) where T : class {
			if(template == null)
				return null;
			return template.LoadContent() as T;
		}
	}
	public static class DependencyObjectExtensions {
		/// <summary>
		/// Leaves a value that a local setting, a style, a binding or an earlier current value gave.
		/// </summary>
		public static void SetCurrentValueIfDefault(this DependencyObject d, DependencyProperty property, object value) {
			ValueSource source = DependencyPropertyHelper.GetValueSource(d, property);
			if(source.BaseValueSource == BaseValueSource.Default && !source.IsCurrent)
				d.SetCurrentValue(property, value);
		}
	}
	public class Locker {
		bool isLocked;
		public void DoLockedActionIfNotLocked(Action action) {
			if(isLocked)
				return;
			isLocked = true;
			try {
				action();
			} finally {
				isLocked = false;
			}
		}
	}
}
namespace DevExpress.Xpf.Utils.Themes {
	/// <summary>
	/// A resource key that XAML writes as a markup extension; two keys are equal when they are of
	/// the same type and have the same ResourceKey.
	/// </summary>
	public abstract class ThemeKeyExtensionBase<T> : System.Windows.ResourceKey {
		public T ResourceKey { get; set; }
		public override Assembly Assembly { get { return GetType().Assembly; } }
		public override bool Equals(object obj) {
			ThemeKeyExtensionBase<T> other = obj as ThemeKeyExtensionBase<T>;
			return other != null && other.GetType() == GetType() && EqualityComparer<T>.Default.Equals(other.ResourceKey, ResourceKey);
		}
		public override int GetHashCode() {
			return GetType().GetHashCode() ^ EqualityComparer<T>.Default.GetHashCode(ResourceKey);
		}
	}
}
