// Stand-in for the third-party suite's dependency property registrator. It registers real WPF
// dependency properties, named from the expression: x => x.Prop gives "Prop", and
// x => GetProp(x) gives the attached "Prop". Written from its callers in src/.
using System;
using System.Linq.Expressions;
using System.Windows;

namespace DevExpress.Mvvm.UI.Native {
	[AttributeUsage(AttributeTargets.Field)]
	public class IgnoreDependencyPropertiesConsistencyCheckerAttribute : Attribute {
	}
	public class DependencyPropertyRegistrator<T> where T : DependencyObject {
		public static DependencyPropertyRegistrator<T> New() {
			return new DependencyPropertyRegistrator<T>();
		}
		DependencyPropertyRegistrator() {
		}
		public DependencyPropertyRegistrator<T> OverrideDefaultStyleKey() {
			DefaultStyleKeyAccess.Property.OverrideMetadata(typeof(T), new FrameworkPropertyMetadata(typeof(T)));
			return this;
		}
		public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue = default(TProperty), FrameworkPropertyMetadataOptions? options = null) {
			propertyField = DependencyProperty.Register(GetName(property), typeof(TProperty), typeof(T), CreateMetadata(defaultValue, null, null, options));
			return this;
		}
		public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T, DependencyPropertyChangedEventArgs> changedCallback, FrameworkPropertyMetadataOptions? options = null) {
			PropertyChangedCallback callback = (d, e) => changedCallback((T)d, e);
			propertyField = DependencyProperty.Register(GetName(property), typeof(TProperty), typeof(T), CreateMetadata(defaultValue, callback, null, options));
			return this;
		}
		public DependencyPropertyRegistrator<T> Register<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, TProperty defaultValue, Action<T, TProperty, TProperty> changedCallback, FrameworkPropertyMetadataOptions? options = null) {
			propertyField = DependencyProperty.Register(GetName(property), typeof(TProperty), typeof(T), CreateMetadata(defaultValue, ToCallback(changedCallback), null, options));
			return this;
		}
		public DependencyPropertyRegistrator<T> RegisterAttached<TOwner, TProperty>(Expression<Func<TOwner, TProperty>> getter, out DependencyProperty propertyField, TProperty defaultValue, FrameworkPropertyMetadataOptions? options = null) {
			propertyField = DependencyProperty.RegisterAttached(GetName(getter), typeof(TProperty), typeof(T), CreateMetadata(defaultValue, null, null, options));
			return this;
		}
		public DependencyPropertyRegistrator<T> RegisterReadOnly<TProperty>(Expression<Func<T, TProperty>> property, out DependencyPropertyKey propertyKey, out DependencyProperty propertyField, TProperty defaultValue, Action<T, TProperty, TProperty> changedCallback, Func<T, TProperty, TProperty> coerceCallback, FrameworkPropertyMetadataOptions? options = null) {
			propertyKey = DependencyProperty.RegisterReadOnly(GetName(property), typeof(TProperty), typeof(T), CreateMetadata(defaultValue, ToCallback(changedCallback), ToCoerce(coerceCallback), options));
			propertyField = propertyKey.DependencyProperty;
			return this;
		}
		/// <summary>
		/// The owner keeps the original property's name; the expression only gives the type.
		/// </summary>
		public DependencyPropertyRegistrator<T> AddOwner<TProperty>(Expression<Func<T, TProperty>> property, out DependencyProperty propertyField, DependencyProperty ownerProperty, TProperty defaultValue, Action<T, TProperty, TProperty> changedCallback, FrameworkPropertyMetadataOptions? options = null) {
			propertyField = ownerProperty.AddOwner(typeof(T), CreateMetadata(defaultValue, ToCallback(changedCallback), null, options));
			return this;
		}
		public DependencyPropertyRegistrator<T> OverrideMetadata<TProperty>(DependencyProperty property, TProperty defaultValue, Func<T, TProperty, TProperty> coerceCallback) {
			property.OverrideMetadata(typeof(T), CreateMetadata(defaultValue, null, ToCoerce(coerceCallback), null));
			return this;
		}
		/// <summary>
		/// Without options the metadata sets no flags, so AddOwner and OverrideMetadata keep the
		/// flags of the original property, such as Inherits.
		/// </summary>
		static FrameworkPropertyMetadata CreateMetadata(object defaultValue, PropertyChangedCallback changedCallback, CoerceValueCallback coerceCallback, FrameworkPropertyMetadataOptions? options) {
			if(options.HasValue)
				return new FrameworkPropertyMetadata(defaultValue, options.Value, changedCallback, coerceCallback);
			return new FrameworkPropertyMetadata(defaultValue, changedCallback, coerceCallback);
		}
		static PropertyChangedCallback ToCallback<TProperty>(Action<T, TProperty, TProperty> changedCallback) {
			return (d, e) => changedCallback((T)d, (TProperty)e.OldValue, (TProperty)e.NewValue);
		}
		static CoerceValueCallback ToCoerce<TProperty>(Func<T, TProperty, TProperty> coerceCallback) {
			return (d, value) => coerceCallback((T)d, (TProperty)value);
		}
		static string GetName(LambdaExpression expression) {
			MethodCallExpression getter = expression.Body as MethodCallExpression;
			if(getter != null)
				return getter.Method.Name.Substring("Get".Length);
			return ((MemberExpression)expression.Body).Member.Name;
		}
	}
	/// <summary>
	/// FrameworkElement.DefaultStyleKeyProperty is protected, so only a derived class can hand it
	/// on.
	/// </summary>
	class DefaultStyleKeyAccess : FrameworkElement {
		internal static DependencyProperty Property { get { return DefaultStyleKeyProperty; } }
	}
}
