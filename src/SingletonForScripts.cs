using UnityEngine;

/// <summary>
/// 	The SingletonForScripts class for constructing a Singleton from scripts. Differs from the other version as it doesn't include a
///		'DontDestroyOnLoad' for the GameObject automatically created in the _instance property. 
///		
/// </summary>
public class SingletonForScripts<T> : MonoBehaviour where T : Component
{
	private static T _instance;

	/// <summary>
	/// Lazily finds an existing T in the scene, or creates one on a hidden GameObject that is not
	/// saved.
	/// </summary>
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

	/// <summary>
	/// Only records the first instance. Later copies are neither destroyed nor marked
	/// DontDestroyOnLoad, so duplicates stay active alongside the first one.
	/// </summary>
	public virtual void Awake()
	{
		
		if(_instance == null)
		{
			_instance = this as T;
		}
		else
		{
			
		}
	}
}
