/*
 * Start runs as a coroutine that waits on the stored async operation before it finishes.
 */
using UnityEngine;
using System.Collections;

public class LoadingScreen : MonoBehaviour
{
	AsyncOperation async;


	IEnumerator Start ()
	{
		yield return async;
	}
}
