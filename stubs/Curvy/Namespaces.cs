// Stand-in for the Curvy spline library's tool namespaces: the game's Curvy file imports them
// (src/FluffyUnderware/Curvy/CurvyUpdateMethod.cs); the spline types are reached from the global
// namespace.
namespace FluffyUnderware.DevTools
{
	/// <summary>
	/// The namespace the library's scripts import.
	/// </summary>
	public static class DevToolsNamespace { }
}

namespace FluffyUnderware.DevTools.Extensions
{
	/// <summary>
	/// The namespace the library's scripts import.
	/// </summary>
	public static class ExtensionsNamespace { }
}
