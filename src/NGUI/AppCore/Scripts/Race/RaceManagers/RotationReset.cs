/*
 * Zeroes the transform's local rotation on each enable, then spins it about Z at -90 degrees per
 * second.
 */
using UnityEngine;

public class RotationReset : MonoBehaviour 
{
	public Transform myTransform;//旋转角度为0
	void OnEnable()
    {
		myTransform.localEulerAngles = Vector3.zero;
	}
	void Update () {
		myTransform.Rotate(0, 0, -90f * Time.deltaTime);
	}
}
