using UnityEngine;

/// <summary>
/// moves a transform from one position to another during a period of the mode info timer
/// </summary>
[System.Serializable]
public class AnimationTransform
{
    public delegate void AnimationHandler(GameObject go, bool finished);

    public Transform target;
    public Vector3 from;
    public Vector3 to;
    // seconds on the timer when the move starts and how long it lasts
    public float startTime;
    public float duration = 0.3f;

    /// <summary>
    /// called with false when the move starts, with true when it ends
    /// </summary>
    public AnimationHandler handler;

    private bool started;
    private bool finished;

    /// <summary>
    /// animate to the timer value
    /// </summary>
    public void Update(float time)
    {
        if (time < startTime)
        {
            return;
        }
        if (!started)
        {
            started = true;
            if (handler != null)
            {
                handler(target.gameObject, false);
            }
        }
        float t = duration > 0f ? Mathf.Clamp01((time - startTime) / duration) : 1f;
        target.localPosition = Vector3.Lerp(from, to, t);
        if (t >= 1f && !finished)
        {
            finished = true;
            if (handler != null)
            {
                handler(target.gameObject, true);
            }
        }
    }
}
