/*
 * Plays all race audio from sources added to this GameObject. Setup must run first: it creates the
 * engine loop, the brake loop, one shared one-shot source and the per-type arrays that the other
 * methods index. Update then drives engine volume and pitch from the car each frame. Short effects
 * go through MultiPlaySound on the shared source, optionally capped by a coroutine that counts
 * overlapping plays per type, while long loops such as the countdown and mode sounds get one
 * lazily created looping source per type through playStreamer. The pause, resume and stop methods
 * walk these sources, and background music runs on its own source gated by musicSwitch.
 */
using UnityEngine;
using System.Collections.Generic;
using Game;

public class SoundController : MonoBehaviour
{    
    /// <summary>
    /// The integer value of each member indexes raceSounds, cachedSources and istance, so
    /// raceSounds must be ordered to match; AUDIO_COUNT only sizes the arrays.
    /// </summary>
    public enum SoundType
    {
        AUDIO_ADDTIME, 
        AUDIO_BRAKELOOP, 
        AUDIO_CARCTR, 
        AUDIO_CARSPD, 
        AUDIO_COUNTDOWN, 
        AUDIO_CRASH, 
        AUDIO_CRASHIMPACT, 
        AUDIO_CRASHROADBLOCK, 
        AUDIO_DANGROUSLOOP, 
        AUDIO_EATBOX, 
        AUDIO_EATCOIN, 
        AUDIO_EATN2O, 
        AUDIO_MODEIMPACTKILL, 
        AUDIO_MODESURVIVOR, 
        AUDIO_MODETIME, 
        AUDIO_BIGCAR,     
        AUDIO_SMALLCAR,     
        AUDIO_CARMULTI,     
        AUDIO_CARSOLO,     
        AUDIO_READYGO,       
        AUDIO_USEDASH,
        AUDIO_USEMAGNET,
        AUDIO_USEN2O,
        AUDIO_CARIMP,
        AUDIO_USEGHOST,
        AUDIO_SHIELDBREAK,
        AUDIO_SCOREDOUBLE,
        AUDIO_SCOREDOUBLEBREAK,
        AUDIO_COUNT
    };

    public AudioClip[]  raceSounds;
    /// <summary>
    /// One looping source per SoundType, created on first use by playStreamer and null until then;
    /// the pause and stop loops skip the null slots.
    /// </summary>
    AudioSource[] istance;
    /// <summary>
    /// Number of one-shots of each type still sounding, raised and lowered by _MultiPlaySound_ so
    /// that MultiPlaySound can cap overlaps.
    /// </summary>
    int[] cachedSources;
    AudioClip			engineClip;
    AudioSource			carAudio;
    AudioSource			brakeAudio;
    AudioSource			backgroundAudio;
    AudioSource			toolAudio;      //one shot sounds except 10sCountDown use this source
    WMCar targetTransform;
    public float engineVolume		= 1.0f;
    public float crashVolume		= 1.0f;
    public float backgroundVolume = 0.6f;
    AudioSource cd10SSource			= null;     //10s countdown sound
    AudioSource modeSource			= null;     //mode warm sound

    float toolVolume = 1.0f;
    /// <summary>
    /// Real time of the last coin sound, used by PlayEatCoin to throttle repeats.
    /// </summary>
    float eatCoinSoundTime = 0;

    public void Setup(RaceResource rr, WMCar mainTransform)
    {
        targetTransform = mainTransform;
        engineClip      = rr.RaceBgm;

        engineVolume	= 1.0f;
        carAudio		= gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        carAudio.loop		= true;
        carAudio.clip		= getEngineSoundBySerieID();
        carAudio.volume		= engineVolume;
        carAudio.Stop();

        brakeAudio			= gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        brakeAudio.loop		= true;
        brakeAudio.clip		= getSound(SoundType.AUDIO_BRAKELOOP);
        // When sound is on, the brake loop plays at volume 0 from the start, so PlaySkid only has
        // to change its volume.
        brakeAudio.volume	= 0;
        if (GameSettings.soundSwitch == 1)
        {
            brakeAudio.Play();
        }

        toolAudio			= gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        toolAudio.loop		= false;
        toolAudio.playOnAwake = false;
        
        cachedSources   = new int[(int)SoundType.AUDIO_COUNT];
        istance         = new AudioSource[(int)SoundType.AUDIO_COUNT];
    }

    void Update()
    {
        //refresh current engine volume and pitch
        if ((targetTransform == null) || targetTransform.IsEngineStopped)
        {
            return;
        }

        carAudio.volume = 0.5f * targetTransform.shiftFactor;
        // For example, speed 50 with topSpeed 100 gives pitch 0.8 + 0.5 = 1.3, and top speed gives
        // 1.8.
        carAudio.pitch = 0.8f + targetTransform.speed / targetTransform.topSpeed;
    }

    //play sound one by one
    //@{
    AudioSource playStreamer(SoundType stype, float vloume)
    {
        // Returns null when sound is off or there is no running car, so callers storing the result
        // hold null.
        if ((targetTransform == null) || targetTransform.IsEngineStopped || GameSettings.soundSwitch == 0)
        {
            return null;
        }

        // A repeated call for the same type restarts its one source rather than stacking a second
        // loop.
        if (istance[(int)stype] == null)
        {
            istance[(int)stype] = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
            istance[(int)stype].playOnAwake = false;
            istance[(int)stype].loop = true;
        }
        AudioSource audio = istance[(int)stype];
        audio.clip		= getSound(stype);
        audio.volume	= vloume;
        audio.Play();

        return audio;
    }

    AudioSource MultiPlaySound(SoundType stype, float volume, int maxCount=0)
    {
        if ((targetTransform == null) || targetTransform.IsEngineStopped || GameSettings.soundSwitch == 0)
        {
            return null;
        }

        // With maxCount 0 the clip always plays; a positive maxCount drops the play while that
        // many are still sounding. Either way toolAudio is returned, even when nothing played.
        if (maxCount > 0)
        {
            if (cachedSources[(int)stype] < maxCount)
            {
                // The volume is passed through this shared field; StartCoroutine runs the
                // coroutine up to its first yield at once, so the field is read before any later
                // call can overwrite it.
                toolVolume = volume;
                StartCoroutine(_MultiPlaySound_(stype));
            }
        }
        else
        {
            toolAudio.PlayOneShot(getSound(stype), volume);
        }

        return toolAudio;
    }
	
	System.Collections.IEnumerator _MultiPlaySound_(SoundType stype )
	{
		AudioClip clip = getSound(stype);
		toolAudio.PlayOneShot(clip, toolVolume);
        cachedSources[(int)stype]++;
		// WaitForSeconds uses scaled time, so the slot is freed after the clip length in game
		// time.
		yield return new WaitForSeconds(clip.length);
		cachedSources[(int)stype]--;
	}

	AudioClip getSound(SoundType stype)
	{
		return raceSounds[(int)stype];
	}

    AudioClip getEngineSoundBySerieID()
    {
        // "SPD" and "IMP" pick their own engine clips; any other car name falls back to
        // AUDIO_CARCTR.
        if (targetTransform.carInfo.carName.Equals("SPD"))
        {
            return getSound(SoundType.AUDIO_CARSPD);
        }
        else if (targetTransform.carInfo.carName.Equals("IMP"))
        {
            return getSound(SoundType.AUDIO_CARIMP);
        }
        else
        {
            return getSound(SoundType.AUDIO_CARCTR);
        }
    }
    //@}
	
	public void PlaySkid(bool bShouldPlay, float power)
	{
        if ((targetTransform == null) || targetTransform.IsEngineStopped)
        {
            return;
        }

        if (brakeAudio)
            brakeAudio.volume = (bShouldPlay ? Mathf.Clamp01(power + 0.3f) : 0);
	}
	
	public void PlayCrash(int obsID, float fSpeed)
	{
		switch( obsID )
		{
		// Obstacle 27 plays the roadblock sound at full volume with no cap.
		case 27:		// natural obstacle
			{
				MultiPlaySound(SoundType.AUDIO_CRASHROADBLOCK, 1.0f);
				break;
			}
		default:
			{
				// Volume is fSpeed × crashVolume clamped to 0..1, so fSpeed 0.4 gives 0.4, with at
				// most 3 crash sounds overlapping.
				MultiPlaySound(SoundType.AUDIO_CRASH, Mathf.Clamp01(fSpeed*crashVolume), 3);
				break;
			}
		}
	}
	
	public void PlayEatCoin()
    {
        float nowAt = Time.realtimeSinceStartup;
        // Coin sounds less than 0.05 s apart in real time, which ignores timeScale, are skipped.
        if (nowAt - eatCoinSoundTime > 0.05f)
        {
            eatCoinSoundTime = nowAt;
            MultiPlaySound(SoundType.AUDIO_EATCOIN, 1.0f);
        }
	}

	public void Play10SCountDown()
    {
        cd10SSource = playStreamer(SoundType.AUDIO_COUNTDOWN, 1);
	}

	public void Stop10SCountDown()
    {
        if (cd10SSource != null)
        {
            cd10SSource.Stop();
        }
        // Cleared so that OnResumeGame does not restart the countdown.
        cd10SSource = null;
	}

	public void PlayModeSound()
	{
        // Mode 1 gets the time loop and mode 4 the survivor loop; any other mode plays nothing and
        // leaves modeSource as it was.
        switch (RaceManager.levelConfig.modeType)
        {
            case 1:
                modeSource = playStreamer(SoundType.AUDIO_MODETIME, 0.3f);
                break;
            case 4:
                modeSource = playStreamer(SoundType.AUDIO_MODESURVIVOR, 0.3f);
                break;
        }
	}

	public void PlayToolSound( SoundType sound )
    {
        MultiPlaySound(sound, 1.0f);
	}

	public void StopToolSound()
    {
        // This cuts every one-shot on the shared source, but cachedSources counts still fall only
        // when their coroutines finish.
        toolAudio.Stop();
	}

	public void PlayBackgroundMusic()
    {
        if (GameSettings.musicSwitch != 1)
            return;

		if (engineClip != null)
		{
			// Created once on first call and reused afterwards.
			if (backgroundAudio == null)
            {
                backgroundAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
                backgroundAudio.loop = true;
                backgroundAudio.clip = engineClip;
                backgroundAudio.volume = backgroundVolume;
			}

            // If the music is already playing it is rewound to the start instead of being started
            // twice.
            if (backgroundAudio.isPlaying)
            {
                backgroundAudio.time = 0;
            }
            else
            {
                backgroundAudio.Play();
            }
		}
	}

	public void PauseBackgroundMusic()
    {
        if (backgroundAudio != null)
        {
            backgroundAudio.Pause();
        }
	}

	public void ResumeBackgroundMusic()
	{
        if (GameSettings.musicSwitch != 1)
            return;

        if (backgroundAudio != null)
        {
            // Play after PauseBackgroundMusic continues from the paused position.
            backgroundAudio.Play();
        }
        else
        {
            // Without a source yet, this creates and starts one.
            PlayBackgroundMusic();
        }
	}

	public void StopBackgroundMusic()
    {
        if (backgroundAudio!=null)
        {
            backgroundAudio.Stop();
        }
	}
	
	public void OnPauseGame()
	{
        carAudio.Pause();
        brakeAudio.Pause();
		toolAudio.Pause();

        for (int i = 0; i < (int)SoundType.AUDIO_COUNT; ++i)
        {
            if (istance[i] != null)
            {
                istance[i].Pause();
            }
        }
	}

	public void OnResumeGame()
	{
        // Only the engine, brake and tool sources and the countdown and mode streamers are
        // restarted; other istance entries stay paused.
        if (GameSettings.soundSwitch == 1)
        {
            carAudio.Play();
            brakeAudio.Play();
            toolAudio.Play();
            if (cd10SSource != null)
            {
                cd10SSource.Play();
            }
            if (modeSource != null)
            {
                modeSource.Play();
            }
        }
        else
        {
            // With sound switched off, everything is stopped instead of resumed.
            StopAll();
        }
	}
	
	/// <summary>
	/// Background music is left alone here; StopBackgroundMusic handles it.
	/// </summary>
	public void StopAll()
    {
        carAudio.Stop();
        brakeAudio.Stop();
        toolAudio.Stop();

        for (int i = 0; i < (int)SoundType.AUDIO_COUNT; ++i)
        {
            if (istance[i] != null)
            {
                istance[i].Stop();
            }
        }
	}
}
