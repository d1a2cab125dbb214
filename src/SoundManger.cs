/*
 * Plays game sound effects, one AudioSource per effect, through a static instance that stays null
 * until Start runs. Every play method first checks that the PlayerPrefs string "SOUND" equals
 * "ON". Stopping the background loop skips that check.
 */
using UnityEngine;

public class SoundManger : MonoBehaviour
{
	public static SoundManger instance;
	public AudioSource engineSound, crackSound, crowdSound, hitSound, coinSound, starsSound, checkPointSound, tireLandSound, bgLoop;

	void Start()
	{
		instance = this;
	}

	void Update()
	{

	}
	public void bgloopPlay()
	{
		if (PlayerPrefs.GetString("SOUND") == "ON")
		{
			bgLoop.loop = true;
			bgLoop.Play();
		}
	}
	public void bgloopStop()
	{
		if (bgLoop.isPlaying)
		{
			bgLoop.loop = false;
			bgLoop.Stop();
		}
	}
	public void EngineSound()
	{
		if (PlayerPrefs.GetString("SOUND") == "ON")
		{
			engineSound.Play();
		}
	}
	public void GameOverSound()
	{
		if (PlayerPrefs.GetString("SOUND") == "ON")
		{
			crackSound.Play();
			crowdSound.Play();
			hitSound.Play();
			// The engine is stopped only when sound is on, because this stop sits inside the same
			// check.
			engineSound.Stop();
		}
	}
	public void CoinSound()
	{
		if (PlayerPrefs.GetString("SOUND") == "ON")
		{
			coinSound.Play();
		}
	}
	public void StarSound()
	{
		if (PlayerPrefs.GetString("SOUND") == "ON")
		{
			starsSound.Play();
			// As in GameOverSound, the engine keeps running when sound is off.
			engineSound.Stop();
		}
	}
	public void PlayCheckPointSound()
	{
		if (PlayerPrefs.GetString("SOUND") == "ON")
		{
			checkPointSound.Play();
		}
	}
	public void PlayTireLandSound()
	{
		if (PlayerPrefs.GetString("SOUND") == "ON")
		{
			tireLandSound.Play();
		}
	}
}
