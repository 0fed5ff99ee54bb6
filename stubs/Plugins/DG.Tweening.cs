// Stand-in for the DG.Tweening namespace (the DOTween plug-in), which a src file names in a `using`
// line without calling it. A namespace exists in an assembly only through a type, so it holds one
// empty internal type.
namespace DG.Tweening
{
    internal static class Namespace
    {
    }
}
