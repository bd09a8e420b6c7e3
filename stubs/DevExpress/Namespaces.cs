// Stand-in for DevExpress namespaces that the forms import but take no type from; each holds
// one internal marker so that the imports resolve.
namespace DevExpress.Data
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.LookAndFeel
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraLayout
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraLayout.Utils
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraLayout.ViewInfo
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    internal static class NamespaceMarker
    {
    }
}
