using System.Windows;

// The default styles of DashboardTitlePresenter, PiePointPresenter and DashboardItemWaitIndicator
// are in Themes/Generic.xaml of this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
