// Stand-in for the Photon.Pun and Photon.Realtime namespaces, which some src files name in a
// `using` line without using anything from them. A namespace exists in an assembly only through a
// type, so each holds one empty internal type.
namespace Photon.Pun
{
    internal static class Namespace
    {
    }
}

namespace Photon.Realtime
{
    internal static class Namespace
    {
    }
}
