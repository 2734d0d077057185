/*
 * Generic singleton that keeps the first instance across scene loads and destroys later
 * duplicates. Instance falls back to finding or creating a hidden component when none is
 * registered yet.
 */
using UnityEngine;

public class SingeltonBase<T> : MonoBehaviour where T : Component
{
	private static T _instance;

	public static T Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType (typeof(T)) as T;
	 
				if (_instance == null)
				{
					_instance = new GameObject { hideFlags = HideFlags.HideAndDontSave }.AddComponent(typeof(T)) as T;
				}
			}
	               
			return _instance;
		}
	}

	public virtual void Awake()
	{
		DontDestroyOnLoad(gameObject);
		
		if(_instance == null)
		{
			_instance = this as T;
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
