/*
 * Moves the object from its starting position to destination along the curve chosen in
 * easing_option, after waiting delay seconds and over duration seconds. Start fixes start, change
 * and the curve, and Update applies the curve to each axis.
 */
using UnityEngine;
public class EasingDemo : MonoBehaviour {
	private delegate float EasingFunction(float t,float b,float c,float d);
	public Vector3 destination;
	public float duration=1f;
	public float delay=0f;
	private Vector3 start;
	private Vector3 change;
	private float passTime;
	public EasingOption easing_option;
	EasingFunction ef;
	// Use this for initialization
	void Start () {
		start=transform.position;
		change=destination-start;
		switch(easing_option){
		case EasingOption.Linear:
			ef=new EasingFunction(Easing.Linear);
			break;
		case EasingOption.OutCubic:
			ef=new EasingFunction(Easing.OutCubic);
			break;
		case EasingOption.Bounce:
			ef=new EasingFunction(Easing.Bounce);
			break;
		case EasingOption.Elastic:
			ef=new EasingFunction(Easing.Elastic);
			break;
		case EasingOption.OutBackCubic:
			ef=new EasingFunction(Easing.OutBackCubic);
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		passTime+=Time.deltaTime;
		// Position is written only strictly inside the window. For example, delay 0.5, duration 1
		// and passTime 1.0 give t 0.5, halfway along the curve.
		if(passTime>delay && passTime<(delay+duration)){
			Vector3 v;
			v=new Vector3();
			float currentPassTime=passTime-delay;
			v.x=ef(currentPassTime,start.x,change.x,duration);
			v.y=ef(currentPassTime,start.y,change.y,duration);
			v.z=ef(currentPassTime,start.z,change.z,duration);
			transform.position=v;
		}
	}
}
