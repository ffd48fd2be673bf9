// Stands in for plug-in namespaces that the game names only in using lines (CielaSpike, Clockwork, ScreenLibrary.Components); each needs one declared type to exist.
namespace CielaSpike
{
    internal static class NamespacePlaceholder { }
}

namespace Clockwork
{
    internal static class NamespacePlaceholder { }
}

namespace ScreenLibrary.Components
{
    internal static class NamespacePlaceholder { }
}
