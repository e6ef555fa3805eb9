/*
 * FindComponent takes a child by path and returns its T; a missing path throws.
 */
using UnityEngine;

namespace yX.Unity.Extensions
{
	public static class TransformExtensions
	{
		public static T FindComponent<T>(this Transform root, string path) where T : Component
		{
			return root.Find(path).GetComponent<T>();
		}
	}
}
