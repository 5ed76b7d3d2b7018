// Stand-in for the mset namespace of a sky-lighting plug-in: seven scripts import it and use
// nothing from it, so it only has to exist.
namespace mset
{
	internal static class Namespace { }
}
