using UnityEngine;
using ThinksquirrelSoftware.Utilities;

public class Test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Shake()
    {
        CameraShake.Shake();
    }
}
