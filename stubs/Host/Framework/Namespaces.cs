/*
 * Stand-in for the host framework: the namespaces Torderel.Framework, .Interface and .MicroKernel,
 * which the wrapper and the plug-in import but of which they use no type.
 */
namespace Torderel.Framework
{
}

namespace Torderel.Framework.Interface
{
}

namespace Torderel.Framework.MicroKernel
{
}
