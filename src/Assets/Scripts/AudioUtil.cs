/*
 * Static helpers that drive two tagged audio sources, one for background music and one for sound
 * effects, by the switches in GameSettings. Each call looks up its object by tag again and does
 * nothing when the object is missing.
 */
using UnityEngine;

public class AudioUtil {
	public AudioUtil() {
	}
	
	public static void PlayBackgroundMusic() {
		GameObject bgMusicObject = GameObject.FindGameObjectWithTag("SoundBackground");
		if (null != bgMusicObject) {
			// Music 1 starts playback, 0 stops it, and any other value leaves the source alone.
			switch (GameSettings.Music) {
			case 1:
	            {
	            	if (!bgMusicObject.audio.isPlaying && bgMusicObject.audio.enabled) {
	            		// A source whose volume is zero gets its TweenVolume component enabled
	            		// before it plays.
	            		if (bgMusicObject.GetComponent<AudioSource>().volume == 0) {
							bgMusicObject.GetComponent<TweenVolume>().enabled = true;
						}
	            		bgMusicObject.audio.Play();
	            	}
	            	
	            }
	            break;
	           case 0:
	            {
	            	 if (bgMusicObject.audio.isPlaying) {
	            		bgMusicObject.audio.Stop();
	             	}
	            }
	            break;
			}
		}
	}
	
	public static void StopBackgroundMusic() {
		GameObject bgMusicObject = GameObject.FindGameObjectWithTag("SoundBackground");
		if (null != bgMusicObject) {
			bgMusicObject.audio.Stop();
		}
	}
	
	public static void PlaySoundEffect(AudioClip clip) {
		// Only Sound 1 plays anything; the one shared source gets its clip replaced, so a new
		// effect cuts off the one before it.
		switch (GameSettings.Sound) {
			case 1:
	            {
            		GameObject soundEffectObject = GameObject.FindGameObjectWithTag("SoundEffect");
					if (null != soundEffectObject) {
						soundEffectObject.audio.clip = clip;
						soundEffectObject.audio.Play();
					}
	            }
	            break;
		}
	}
	
	public static void StopSoundEffect() {
		GameObject soundEffectObject = GameObject.FindGameObjectWithTag("SoundEffect");
		if (null != soundEffectObject) {
			soundEffectObject.audio.clip = null;
			soundEffectObject.audio.Stop();
		}
	}
}
