using UnityEngine;

namespace yX.Unity
{
	// Created on first use, on an object of its own.
	public class SingletonScript<T> : MonoBehaviour where T : SingletonScript<T>
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
				return instance;
			}
		}
	}

	// A SingletonScript whose object is kept across level loads.
	public class GlobalSingletonScript<T> : SingletonScript<T> where T : GlobalSingletonScript<T>
	{
		protected virtual void Awake()
		{
			DontDestroyOnLoad(gameObject);
		}
	}
}
