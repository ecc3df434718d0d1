/*
 * Treats every transform under this object as a barricade and records its start pose so that Reset
 * can restore it. Strike starts a half-second countdown on one barricade. Update counts the
 * running timers down, and when a timer passes below zero it stops that barricade's rigidbody and
 * hides it. Start sets the static instance and OnDestroy clears it.
 */
using UnityEngine;

public class BarricadeManager : MonoBehaviour {

    Transform[] barricades;
    Vector3[] barricadeDefaultPos;
    Vector3[] barricadeDefaultRotation;
    float[] barricadeTimes;
    int currenOpeningBarricade;
    public static BarricadeManager instance;
    void Start() {
        instance = this;
        // GetComponentsInChildren returns this object's own transform as well as its descendants.
        barricades = gameObject.GetComponentsInChildren<Transform>();
        barricadeDefaultPos = new Vector3[barricades.Length];
        barricadeDefaultRotation = new Vector3[barricades.Length];
        barricadeTimes = new float[barricades.Length];
        for (int i = 0; i < barricades.Length; i++) {
            // The name is set to the array index, so a barricade's name maps back to its slot in
            // these parallel arrays.
            barricades[i].name = i.ToString();
            barricadeDefaultPos[i] = barricades[i].position;
            barricadeDefaultRotation[i] = barricades[i].localEulerAngles;
        }
    }

    void Update() {
        // The timer scan is skipped until some Strike has started a countdown.
        if (currenOpeningBarricade <= 0) { 
            return; 
        }
        float deltaTime = Time.deltaTime;
        for (int i = 0; i < barricades.Length; i++) {
            if (barricadeTimes[i] > 0) {
                barricadeTimes[i] -= deltaTime;
                if (barricadeTimes[i] < 0) {
                    Rigidbody r = barricades[i].rigidbody;
                    Vector3 vr = Vector3.zero;
                    barricades[i].rigidbody.velocity = vr;
                    r.angularVelocity = vr;
                    barricades[i].gameObject.SetActive(false);
                }
            }
        }
    }

    void OnDestroy() {
        instance = null;
    }
    //***********************reset
    public void Reset() {
        for (int i = 0; i < barricades.Length; i++) {
            barricades[i].gameObject.SetActive(true);
            barricades[i].position = barricadeDefaultPos[i];
            barricades[i].localEulerAngles = barricadeDefaultRotation[i];
            barricadeTimes[i] = 0;
        }
        currenOpeningBarricade = 0;
    }
    //***********************features

    public void Strike(int index) {
        // A barricade counts as opening only on its first strike; striking it again while its
        // timer runs just restarts the timer at 0.5 s.
        if (barricadeTimes[index] <= 0) {
            currenOpeningBarricade++;
        }
        barricadeTimes[index] = 0.5f;
    }
}
