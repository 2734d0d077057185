// Stand-in for the Tapstream install-tracking SDK (not its code): it reaches no service and
// logs the session that it would open.
using UnityEngine;

public class Tapstream
{
	public class Config
	{
	}

	public static void Create (string accountName, string developerSecret, Config config)
	{
		Debug.Log ("[Tapstream] session opened for " + accountName);
	}
}
