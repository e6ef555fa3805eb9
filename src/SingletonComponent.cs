using UnityEngine;

// A component placed in a scene; Instance is the one that woke last.
public class SingletonComponent<T> : MonoBehaviour where T : SingletonComponent<T>
{
	public static T Instance;

	protected virtual void Awake()
	{
		Instance = (T)this;
	}
}
