/*
 * Makes sure one background-sound object and one sound-effect object exist, reusing tagged objects
 * already present and otherwise instantiating the assigned prefabs.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour
{
    private GameObject _soundBackground;
    private GameObject _soundEffect;
    public GameObject soundBackgroundPrefab;
    public GameObject soundEffectPrefab;


    void Awake()
    {
        _soundBackground = GameObject.FindGameObjectWithTag("SoundBackground");
        if ((null == _soundBackground) && (null != soundBackgroundPrefab))
        {
            _soundBackground = (GameObject)Instantiate(soundBackgroundPrefab);
            // Only a newly spawned background gets this: 1 plays it, 0 stops it and disables its
            // volume tween, and any other value leaves the prefab's defaults.
            switch(GameSettings.die)
            {
                case 1:
                    _soundBackground.audio.Play();
                    break;
                case 0:
                    _soundBackground.GetComponent<TweenVolume>().enabled = false;
                    _soundBackground.audio.Stop();
                    break;
            }
           
        }
        _soundEffect = GameObject.FindGameObjectWithTag("SoundEffect");
        if ((null == _soundEffect) && (null != soundEffectPrefab))
        {
            _soundEffect = (GameObject)Instantiate(soundEffectPrefab);
        }
    }
}
