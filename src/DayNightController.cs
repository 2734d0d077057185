/*
 * Switches the level to night: it records the phase and turns on the thunder object it was given.
 */
using UnityEngine;

public class DayNightController : MonoBehaviour
{
	public enum LevelPhase { Day, Night }

	public LevelPhase currentPhase;
	public ThunderRotation thunder;


	public void EnableNightEffect ()
	{
		currentPhase = LevelPhase.Night;
		thunder.setIsThunderActive (true);
	}
}
