using UnityEngine;

public class BaseView : AbstractView {

	// Use this for initialization
	void Awake () {
	
	}
	
	void Start () {
	
	}
}
