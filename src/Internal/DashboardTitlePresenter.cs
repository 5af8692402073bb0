/*
 * Shows a dashboard title in a content control whose read-only ActualContent holds either the
 * current title view model or an empty placeholder. Setting DashboardViewModel copies that view
 * model's Title into TitleViewModel. Changing TitleViewModel moves the PropertyChanged
 * subscription from the old object to the new one and coerces ActualContent again. The coercion
 * ignores the proposed value and picks TitleViewModel, falling back to an EmptyTitleViewModel with
 * fixed values; the font sizes default to 12.
 */
namespace DevExpress.DashboardXpf.Internal
{
    using DevExpress.Mvvm;
    using DevExpress.Mvvm.Native;
    using DevExpress.Mvvm.UI.Native;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    public class DashboardTitlePresenter : ContentControl
    {
        public static readonly DependencyProperty ActualContentProperty;
        public static readonly DependencyProperty DashboardViewModelProperty;
        public static readonly DependencyProperty SubtitleFontSizeProperty;
        public static readonly DependencyProperty TitleFontSizeProperty;
        public static readonly DependencyProperty TitleViewModelProperty;
        /// <summary>
        /// Write access to ActualContent stays inside the class; coercion still decides the stored
        /// value.
        /// </summary>
        private static readonly DependencyPropertyKey ActualContentPropertyKey;
        /// <summary>
        /// Per-instance placeholder shown while TitleViewModel is null.
        /// </summary>
        private readonly EmptyTitleViewModel emptyTitle = new EmptyTitleViewModel();

        public DashboardTitlePresenter()
        {
            // Coerces once so ActualContent starts as the placeholder rather than null, since no
            // property change has run the coercion yet.
            base.CoerceValue(ActualContentProperty);
        }

        static DashboardTitlePresenter()
        {
            DependencyPropertyRegistrator<DashboardTitlePresenter> registrator = DependencyPropertyRegistrator<DashboardTitlePresenter>.New().OverrideDefaultStyleKey();
            // DashboardViewModel reuses DashboardControlBase's property through AddOwner, adding
            // this class's change callback.
            registrator = registrator.AddOwner<IBaseDashboardViewModel>(x => x.DashboardViewModel, out DashboardViewModelProperty, DashboardControlBase.DashboardViewModelProperty, null, delegate (DashboardTitlePresenter d, IBaseDashboardViewModel oldValue, IBaseDashboardViewModel newValue) {
                d.OnDashboardViewModelChanged(oldValue, newValue);
            });
            registrator = registrator.Register<BindableBase>(x => x.TitleViewModel, out TitleViewModelProperty, null, delegate (DashboardTitlePresenter d, BindableBase oldValue, BindableBase newValue) {
                d.OnTitleViewModelChanged(oldValue, newValue);
            });
            registrator = registrator.Register<double>(x => x.TitleFontSize, out TitleFontSizeProperty, 12.0);
            registrator = registrator.Register<double>(x => x.SubtitleFontSize, out SubtitleFontSizeProperty, 12.0);
            // ActualContent is read-only and coerced, so any value written through the key is
            // replaced by CoerceActualContent's result.
            registrator.RegisterReadOnly<object>(x => x.ActualContent, out ActualContentPropertyKey, out ActualContentProperty, null, delegate (DashboardTitlePresenter d, object oldValue, object newValue) {
                d.OnActualContentChanged(oldValue, newValue);
            }, delegate (DashboardTitlePresenter d, object value) {
                return d.CoerceActualContent(value);
            });
        }

        /// <summary>
        /// Ignores the proposed value; returns TitleViewModel, or the placeholder when it is null.
        /// </summary>
        protected virtual object CoerceActualContent(object value)
        {
            return this.TitleViewModel ?? this.emptyTitle;
        }

        /// <summary>
        /// Empty hook for subclasses, called after ActualContent changes.
        /// </summary>
        protected virtual void OnActualContentChanged(object oldValue, object newValue)
        {
        }

        protected virtual void OnDashboardViewModelChanged(IBaseDashboardViewModel oldValue, IBaseDashboardViewModel newValue)
        {
            // A null dashboard view model clears TitleViewModel, which switches ActualContent to
            // the placeholder.
            this.TitleViewModel = (newValue != null) ? newValue.Title : null;
        }

        protected virtual void OnTitleViewModelChanged(BindableBase oldValue, BindableBase newValue)
        {
            // MayBe.Do skips the subscribe or unsubscribe step when that object is null.
            MayBe.Do<BindableBase>(newValue, delegate (BindableBase x) {
                x.PropertyChanged += this.OnTitleViewModelPropertyChanged;
            });
            MayBe.Do<BindableBase>(oldValue, delegate (BindableBase x) {
                x.PropertyChanged -= this.OnTitleViewModelPropertyChanged;
            });
            // Re-coerce so ActualContent follows the new TitleViewModel.
            base.CoerceValue(ActualContentProperty);
        }

        /// <summary>
        /// Receives every PropertyChanged of the current title; does nothing here, for subclasses
        /// to override.
        /// </summary>
        protected virtual void OnTitleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public object ActualContent
        {
            get
            {
                return base.GetValue(ActualContentProperty);
            }
            private set
            {
                base.SetValue(ActualContentPropertyKey, value);
            }
        }

        public IBaseDashboardViewModel DashboardViewModel
        {
            get
            {
                return (IBaseDashboardViewModel) base.GetValue(DashboardViewModelProperty);
            }
            set
            {
                base.SetValue(DashboardViewModelProperty, value);
            }
        }

        public double SubtitleFontSize
        {
            get
            {
                return (double) base.GetValue(SubtitleFontSizeProperty);
            }
            set
            {
                base.SetValue(SubtitleFontSizeProperty, value);
            }
        }

        public double TitleFontSize
        {
            get
            {
                return (double) base.GetValue(TitleFontSizeProperty);
            }
            set
            {
                base.SetValue(TitleFontSizeProperty, value);
            }
        }

        public BindableBase TitleViewModel
        {
            get
            {
                return (BindableBase) base.GetValue(TitleViewModelProperty);
            }
            set
            {
                base.SetValue(TitleViewModelProperty, value);
            }
        }

        /// <summary>
        /// Returns fixed values only: null image, title and master filter values, no filter icon,
        /// centered alignment; it has no setters.
        /// </summary>
        public class EmptyTitleViewModel : BindableBase
        {
            public object Image
            {
                get
                {
                    return null;
                }
            }

            public bool IsFilterIconVisible
            {
                get
                {
                    return false;
                }
            }

            public object MasterFilterValues
            {
                get
                {
                    return null;
                }
            }

            public object Title
            {
                get
                {
                    return null;
                }
            }

            public System.Windows.HorizontalAlignment TitleAlignment
            {
                get
                {
                    return System.Windows.HorizontalAlignment.Center;
                }
            }
        }
    }
}
