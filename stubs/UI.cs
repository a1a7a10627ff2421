// Stand-in for the Unity UI namespace: QuitScript names it in a using directive and calls nothing in it.
namespace UnityEngine.UI
{
    internal static class Namespace
    {
    }
}
