/*
 * Plays the menu scene's sounds, each method one clip as a one-shot on audioSource. Awake stores
 * the instance in gameSoundRes, which GameR.gameSoundRes also returns, so the source and clips
 * must be set before anything calls it.
 */
using UnityEngine;

/// <summary>
/// The menu scene's sounds.
/// </summary>
public class GameSoundResR : MonoBehaviour {
	public static GameSoundResR gameSoundRes;
	public AudioSource audioSource;
	public AudioClip buttonClickClip;
	public AudioClip backClip;
	public AudioClip clickClip;
	public AudioClip equipClip;
	public AudioClip buyBulletClip;

	void Awake()
	{
		gameSoundRes = this;
	}

	public void PlayButtonClick()
	{
		audioSource.PlayOneShot(buttonClickClip);
	}

	public void PlayBack()
	{
		audioSource.PlayOneShot(backClip);
	}

	public void ButtonClick()
	{
		audioSource.PlayOneShot(clickClip);
	}

	public void PlayEquip()
	{
		audioSource.PlayOneShot(equipClip);
	}

	public void PlayBuyBullet()
	{
		audioSource.PlayOneShot(buyBulletClip);
	}
}
