/*
 * Plays the gameplay scenes' click sound as a one-shot; Awake stores the instance in
 * gameSoundResPlayR for other scripts to reach.
 */
using UnityEngine;

/// <summary>
/// The gameplay scenes' sounds.
/// </summary>
public class GameSoundResPlayR : MonoBehaviour {
	public static GameSoundResPlayR gameSoundResPlayR;
	public AudioSource audioSource;
	public AudioClip clickClip;

	void Awake()
	{
		gameSoundResPlayR = this;
	}

	public void ButtonClick()
	{
		audioSource.PlayOneShot(clickClip);
	}
}
