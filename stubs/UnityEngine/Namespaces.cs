// Stand-ins for Unity namespaces that the game's using lines name but whose members it never uses.
// A namespace exists in an assembly only through a type, hence one internal placeholder in each.
namespace UnityEngine.UI { internal static class Namespace { } }
namespace UnityEngine.SceneManagement { internal static class Namespace { } }
namespace UnityEngine.Audio { internal static class Namespace { } }
namespace UnityEngine.Networking { internal static class Namespace { } }
