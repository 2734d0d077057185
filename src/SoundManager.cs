/*
 * A singleton that plays clips on one AudioSource. Menu music replaces the source's clip and plays
 * it, while clicks, thunder and cat sounds play as one-shots over it. NONE plays nothing, and a
 * cat index outside the array throws.
 */
using UnityEngine;

public class SoundManager : SingeltonBase<SoundManager>
{
	public AudioSource audioSource;
	public AudioClip menuSound;
	public AudioClip buttonClickSound;
	public AudioClip thunderSound;
	public AudioClip[] catSounds;


	public void playCatSound (int index)
	{
		audioSource.PlayOneShot (catSounds [index]);
	}


	public void setGameLevelSounds (GameManager.SoundState state)
	{
		switch (state) {
		case GameManager.SoundState.MENUSOUND:
			audioSource.clip = menuSound;
			audioSource.Play ();
			break;
		case GameManager.SoundState.BUTTONCLICKSOUND:
			audioSource.PlayOneShot (buttonClickSound);
			break;
		case GameManager.SoundState.THUNDERSOUND:
			audioSource.PlayOneShot (thunderSound);
			break;
		}
	}
}
