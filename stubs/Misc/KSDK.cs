// Stand-in for the namespaces of the maker's SDK (KSDK) and network library (KSNetWork):
// KLuaAnimationEvent imports both and uses nothing from them, so each holds only a placeholder.
namespace KSDK
{
    public static class KSDKPlaceholder { }
}

namespace KSNetWork
{
    public static class KSNetWorkPlaceholder { }
}
