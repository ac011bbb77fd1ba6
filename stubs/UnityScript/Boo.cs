// Stand-in for the Boo namespace itself: scripts say `using Boo;`, so the namespace has to exist; nothing in it is used.
namespace Boo
{
    internal static class NamespaceMarker
    {
    }
}
