// Stand-in for the third-party suite's MVVM helpers: the base view model, the null-propagating
// helpers and behaviors. Written from their callers in src/.
using System;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Mvvm {
	public abstract class BindableBase : INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if(handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
namespace DevExpress.Mvvm.Native {
	public static class MayBe {
		public static TResult With<TInput, TResult>(this TInput input, Func<TInput, TResult> evaluator) where TInput : class where TResult : class {
			return input == null ? null : evaluator(input);
		}
		public static TResult Return<TInput, TResult>(this TInput input, Func<TInput, TResult> evaluator, Func<TResult> fallback) where TInput : class {
			return input == null ? fallback() : evaluator(input);
		}
		public static TInput Do<TInput>(this TInput input, Action<TInput> action) where TInput : class {
			if(input != null)
				action(input);
			return input;
		}
		public static TResult As<TResult>(this object input) where TResult : class {
			return input as TResult;
		}
	}
}
namespace DevExpress.Mvvm.UI.Interactivity {
	public abstract class Behavior<T> : DependencyObject where T : DependencyObject {
		public T AssociatedObject { get; private set; }
		/// <summary>
		/// Attach here overwrites any earlier AssociatedObject and runs OnAttached again, while the
		/// library's Attach ignores the object already attached and throws
		/// InvalidOperationException for a different one.
		/// </summary>
		public void Attach(T associatedObject) {
			AssociatedObject = associatedObject;
			OnAttached();
		}
		public void Detach() {
			OnDetaching();
			AssociatedObject = null;
		}
		protected virtual void OnAttached() {
		}
		protected virtual void OnDetaching() {
		}
	}
}
namespace DevExpress.Mvvm.UI {
	public abstract class ServiceBase : Interactivity.Behavior<FrameworkElement> {
	}
}
