/*
 * Stand-in for the host framework: the namespaces Torderel.Framework.Interface and .MicroKernel,
 * which the wrapper and the plug-in import but of which they use no type. A namespace exists for a
 * referencing assembly only if it holds a type, hence the markers.
 */
namespace Torderel.Framework.Interface
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torderel.Framework.MicroKernel
{
    internal static class NamespaceMarker
    {
    }
}
