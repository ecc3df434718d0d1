/*
 * Tweening curves with one signature: t is elapsed time, b the start value, c the total change and
 * d the duration. Each curve returns b at t=0 and b+c at t=d.
 */
using UnityEngine;

public class Easing {
	public static float Linear(float t,float b,float c,float d){
		return c*(t/d)+b;
	}
	
	public static float OutCubic(float t, float b, float c, float d) {
		t /= d;
		t=t-1;
		// At half time t becomes -0.5, which gives c*0.875+b.
		return c * (t*t*t + 1) + b;
	}
	
	public static float Bounce(float t, float b, float c, float d) {
		if ((t /= d) < (1/2.75)) {
			return c*(7.5625F*t*t) + b;
		} else if (t < (2/2.75)) {
			return c*(7.5625F*(t-=(1.5F/2.75F))*t + 0.75F) + b;
		} else if (t < (2.5/2.75)) {
			return c*(7.5625F*(t-=(2.25F/2.75F))*t + 0.9375F) + b;
		} 
		return c*(7.5625F*(t-=(2.625F/2.75F))*t + 0.984375F) + b;
	}
	
	public static float Elastic(float t, float b, float c, float d) {
		t /= d;
		float ts = t*t;
		float tc = ts*t;
		return b+c*(56*tc*ts + -175*ts*ts + 200*tc + -100*ts + 20*t);
	}
	
	public static float OutBackCubic(float t, float b, float c, float d) {
		t /= d;
		float ts = t*t;
		float tc = ts*t;
		// Overshoots midway: t/d of 0.5 gives b+1.25c before the curve settles at b+c.
		return b+c*(4*tc + -9*ts + 6*t);
	}
}
