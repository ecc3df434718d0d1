using UnityEngine;

public class AdapterScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		this.camera.aspect = (float)(16F/9F);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
