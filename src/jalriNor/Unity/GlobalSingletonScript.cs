/*
 * Adds nothing to the global singleton it derives from, only this namespace.
 */
namespace jalriNor.Unity
{
	public class GlobalSingletonScript<T> : yX.Unity.GlobalSingletonScript<T> where T : GlobalSingletonScript<T>
	{
	}
}
