using UnityEngine;

public class AdapterAloneScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Vector3 pos = this.transform.localPosition;
		this.transform.localPosition = new Vector3(pos.x * Constant.RADIO, pos.y * Constant.RADIO_Y, pos.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
