using UnityEngine;

public class BaseController : AbstractController {

	// Use this for initialization
	void Awake () {
	
	}
	
	void Start () {
	
	}

}
