/*
 * A singleton that keeps the current menu state and routes sound requests to SoundManager. The
 * two-argument ChangeState records the state first, then plays the sound.
 */
using UnityEngine;

public class GameManager : SingeltonBase<GameManager>
{
	public enum GameState { LEVELSELECTIONMENU, STORE }

	public enum SoundState { NONE, MENUSOUND, BUTTONCLICKSOUND, THUNDERSOUND }

	GameState currentGameState;


	public GameState GetCurrentGameState ()
	{
		return currentGameState;
	}


	public void ChangeState (SoundState sound)
	{
		SoundManager.Instance.setGameLevelSounds (sound);
	}


	public void ChangeState (SoundState sound, GameState state)
	{
		currentGameState = state;
		ChangeState (sound);
	}
}
