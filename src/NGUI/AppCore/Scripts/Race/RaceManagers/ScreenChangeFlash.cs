/*
 * Fades the UITexture up from 0.1 alpha, back down again, and then deactivates its object; it uses
 * realtimeSinceStartup, so the flash is unaffected by timeScale.
 */
using UnityEngine;

public class ScreenChange : MonoBehaviour
{
    private UITexture texture;
    private float lastTime;
    private float speed = 6;
    private void Awake()
    {
        texture = gameObject.GetComponent<UITexture>();
    }
    private void OnEnable()
    {
        lastTime = Time.realtimeSinceStartup;
        texture.alpha = 0.1f;
        // Speed is reset to 4 per second on each enable, so the rise from 0.1 to 1 takes about
        // 0.225 s; the initializer of 6 is overwritten.
        speed = 4;
    }
    private void Update()
    {
        float now = Time.realtimeSinceStartup;
        float detal = now - lastTime;
        texture.alpha += detal * speed;
        // The sign of speed is checked, so direction flips only once per flash; the object is
        // deactivated on the way down, once alpha drops below zero.
        if (texture.alpha >= 1 && speed > 0)
        {
            speed = -speed;
        }
        else if (texture.alpha < 0 && speed < 0)
        {
            texture.cachedGameObject.SetActive(false);
        }
        lastTime = now;
    }
	
	public void ShowScreenFlash()
	{
		gameObject.SetActive(true);
	}
}
