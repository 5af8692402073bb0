// Stand-in for the third-party WPF suite: namespaces that src/ imports and takes nothing from.
namespace DevExpress.Xpf.Bars { }
namespace DevExpress.Xpf.Utils { }
namespace DevExpress.Utils.Serializing { }
namespace DevExpress.Xpf.Editors.Helpers { }
namespace DevExpress.Xpf.Editors.Settings { }
