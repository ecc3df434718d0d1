/*
 * Drives an extended score readout with a factor sprite and two timed animations that Update
 * advances according to offsetMode. ShowFactor swaps the sprite and starts mode 2, which pops the
 * sprite from scale 2 down to about 1. AddScore stores a callback and a drift score and starts
 * mode 1, which shrinks the readout and slides it toward a target node. When that slide ends, Hide
 * restores position and scale, clears the factor, and fires the stored callback once.
 */
using UnityEngine;

public class RaceUI_NumEx : RaceUI_Num {
	private const int MODE_NONE = 0;
	private const int MODE_SHOW_SCORE = 1;
	private const int MODE_SHOW_FACTOR = 2;
	public GameObject containerNum;
	public GameObject containerFactor;
	public UISprite factorNum;
	public Transform factorOffsetNode;
	public float factorOffsetTime;
	public int offsetMode;
	/// <summary>
	/// Static, so every instance shares offsetTo and offsetFrom; the most recent Awake sets
	/// offsetFrom.
	/// </summary>
	private static Vector3 offsetTo;
	private int offsetDriftScores;
	private UIEventListener.FloatDelegate offsetNumChanged;
	private int lastFactor;
	private Vector3 v = Vector3.one;
	private static readonly Vector3 OFFSET_FACTOR = new Vector3(50f, 0f, 0f);
	private static Vector3 offsetFrom;
	private Transform cachedTransform;

	private void Awake() {
		cachedTransform = base.transform;
		offsetFrom = cachedTransform.localPosition;
	}

	
	
	private void Update() {
		if (this.offsetMode == 1) {
			this.factorOffsetTime += Time.deltaTime;
			// Mode 1 timeline: hold until 0.5 s, hide the factor visuals until 0.7 s, shrink and
			// slide until 1.0 s, then Hide.
			if (this.factorOffsetTime < 0.5f) {
			} else if (this.factorOffsetTime < 0.7f) {
				if (this.containerFactor.activeSelf) {
					this.containerFactor.SetActive(false);
					this.factorNum.cachedGameObject.SetActive(false);
				}
			} else if (this.factorOffsetTime < 1.0f) {
				// Scale (1.7 - t)^2 falls from 1.0 at t = 0.7 to 0.49 at t = 1.0; the lerp factor
				// (t - 0.7) * 3.5 reaches 1 near t = 0.986, and Lerp clamps past that.
				this.v.x = (v.y = (1.7f - factorOffsetTime) * (1.7f - factorOffsetTime));
				cachedTransform.localScale = v;
				cachedTransform.localPosition = Vector3.Lerp(offsetFrom, offsetTo, (this.factorOffsetTime - 0.7f) * 3.5f);
			} else {
				Hide();
			}
		} else if (this.offsetMode == 2) {
			
			this.factorOffsetTime += Time.deltaTime;
			if (this.factorOffsetTime < 0.3f) {
				// Scale (1 - t)^2 * 2 is 2 at t = 0 and about 0.98 at t = 0.3.
				this.v.x = (v.y = (1f - factorOffsetTime) * (1f - factorOffsetTime) * 2f);
				this.factorNum.cachedTransform.localScale = v;
			} else {
				this.offsetMode = 0;
			}
		}
	}
	
	public override void Show(int num, bool isAsyncHide) {
		// The readout stays frozen while the slide runs.
		if (this.offsetMode == 1) {
			return;
		}
		base.Show(num, isAsyncHide);
		if (this.factorNum != null && this.factorNum.cachedGameObject.activeSelf) {
			// Places the factor sprite 50 units to the right of numbers[numCount].
			this.factorNum.cachedTransform.localPosition = numbers[numCount].cachedTransform.localPosition +
			                                               OFFSET_FACTOR;
		}
	}
	
	public void ShowFactor(int triple) {
		// Repeating the same factor neither restarts the pop nor replays the sound.
		if (this.lastFactor == triple) {
			return;
		}
		this.lastFactor = triple;
		if (!this.factorNum.cachedGameObject.activeSelf) {
			this.factorNum.cachedGameObject.SetActive(true);
		}
		this.factorNum.spriteName = (IMG[triple]);
		this.factorNum.cachedTransform.localScale = new Vector3(2f, 2f, 2f);
		this.factorOffsetTime = 0f;
		this.offsetMode = 2;
		RaceManager.instance.raceSound.PlayToolSound(SoundController.SoundType.AUDIO_SCOREDOUBLE);
	}
	
	public void HideFactor() {
		this.factorNum.cachedGameObject.SetActive(false);
		this.containerFactor.SetActive(false);
		this.lastFactor = 0;
	}
	
	public override void Hide() {
		base.Hide();
		HideFactor();
		if (this.offsetMode != 0) {
			this.offsetMode = 0;
			this.cachedTransform.localScale = Vector3.one;
			this.cachedTransform.localPosition = offsetFrom;
		}
		// The callback is cleared after one call, so a later Hide won't report the drift score
		// again.
		if (this.offsetNumChanged != null) {
			this.offsetNumChanged(null, this.offsetDriftScores);
			this.offsetNumChanged = null;
		}
	}
	
	public void AddScore(UIEventListener.FloatDelegate change, int passType, int driftScores) {
		// With no callback this only hides the readout, and only when no animation is running.
		if (change == null) {
			if (this.offsetMode == 0) {
				Hide();
			}
			return;
		}
		if (this.cachedTransform == null) {
			return;
		}
		RaceManager.instance.raceSound.PlayToolSound(SoundController.SoundType.AUDIO_ADDTIME);
		this.factorNum.cachedTransform.localScale = Vector3.one;

		if (passType != 0 && this.factorNum.cachedGameObject.activeSelf) {
			this.containerFactor.SetActive(true);
			RaceManager.instance.raceSound.PlayToolSound(SoundController.SoundType.AUDIO_SCOREDOUBLEBREAK);
		}
		this.factorOffsetTime = 0f;
		this.offsetMode = 1;
		this.offsetDriftScores = driftScores;
		this.offsetNumChanged = change;

		// The target is read only while its y is below 1. The node is briefly reparented so its
		// localPosition is taken in the readout's parent space.
		if (offsetTo.y < 1.0f) {
			Transform parent = this.factorOffsetNode.parent;
			this.factorOffsetNode.parent = this.cachedTransform.parent;
			offsetTo = this.factorOffsetNode.localPosition;
			this.factorOffsetNode.parent = parent;
		}
	}

    public void AsyncHide() {
        // Cancelling first means each call restarts the full one-second delay.
        base.CancelInvoke("Hide");
        base.Invoke("Hide", 1f);
    }

}
