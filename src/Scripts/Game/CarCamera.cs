using UnityEngine;

public class CarCamera : MonoBehaviour
{
	[System.Serializable]
	public class ViewPoint
	{
		public Vector3 position;
		public float distance;//the distance to the target on X-Z plane
		public float height;
		public float velocityDamping;//how fast the target's velocity damping
	}
	
	const float CAMERA_TRANSLATE_TIME 				= 1.0f;
	const float CAMERA_FIELDOFVIEW_CHANGE_TIME		= 1.0f;
	public Transform hostTransform;				//root transform
	
	WMCar targetCar;							//players' car
	Transform targetTransform;					//players' car's root transform
	public GameObject objWindy;					//windy particle obj
	ParticleSystem partWindy;					//windy works looper
	
	public ViewPoint thirdViewPoint;			//the third view point
	public ViewPoint ownerViewPoint;			//the owner view
	public BlurEffect blurEffect;				//blur effect
	ViewPoint lastViewPoint;					//the last view point
	public ViewPoint currentViewPoint;			//the current view point
	Vector3 translateDirection;
	Vector3 currentVelocityDirection;
	Vector3 targetPosition;
	float translateElapsetime;					//the elapsedtime of translate from lastViewPoint to currentViewPoint
	public LayerMask ignoreLayers = -1;			//what layers that gameCamera will ignore
	public float fieldOfViewMin	  = 34;			//field of view of normal mode
	public float fieldOfViewMax	  = 37;			//field of view of nOzz mode
	LayerMask layers = -1;
	RaycastHit hitInfo = new RaycastHit();
	Vector3 wantedVelocityDirection = Vector3.zero;
	Vector3 velocityDirection = Vector3.zero;
	float cameraTranslateTimeFactor = 1.0f;
	bool accelerationMode		= false;		//indicate whether carcamera is on accelerationMode
	float fieldOfViewUpdateTime =0;				//elapsedtime of the change of field of angle.
	bool stopTrackImmiediately		 = false;		//indicates whether stop track immediately
	
	void Awake ()
	{
		partWindy = objWindy.GetComponent<ParticleSystem>();
	}
	
	/// <summary>
	/// Static, so it is shared by every CarCamera. Indexed by layer number; an entry of 0 makes
	/// Unity use the far clip plane for that layer.
	/// </summary>
	static float[] layerCameraDistances = new float[32];
	public void Setup(RaceResource casRes)
	{
		Camera camera = GetComponent<Camera>();
		camera.farClipPlane = casRes.cameraFarClipping;
		layerCameraDistances[27] = 150.0f;
		layerCameraDistances[12] = 150.0f;	//ROAD1
		layerCameraDistances[13] = 150.0f;	//ROAD2
		layerCameraDistances[14] = 150.0f;	//ROAD3
		layerCameraDistances[16] = 150.0f;	//OBSTACLE
		layerCameraDistances[17] = 80.0f;	//BARRIORIGHT
		layerCameraDistances[18] = 30.0f;	//ROAD2BKSHADOW
		layerCameraDistances[19] = 50.0f;	//ROAD2BIGSHADOW
		layerCameraDistances[20] = 200.0f;	//TERRAIN
		camera.layerCullDistances = layerCameraDistances;
	}

	public void SetView(bool third)
	{
		ViewPoint newView;
		if (third)
		{
			newView = thirdViewPoint;
		}
		else
		{
			newView = ownerViewPoint;
		}
		Assign(newView);
	}

	public void SwitchView()
	{
		SetView(!isFrontView);
	}

	void Assign(ViewPoint newViewPoint)
	{
		// A view change is ignored while a transition is still running, and also when the
		// requested view is already current.
		if (currentViewPoint != newViewPoint && translateElapsetime <= 0.0f)
		{
			lastViewPoint = currentViewPoint;
			currentViewPoint = newViewPoint;
			translateDirection = currentViewPoint.position - lastViewPoint.position;
			// LateUpdate uses the remaining time directly as a Lerp factor, so this constant being
			// 1 makes the factor run from 1 (last view) to 0 (current view).
			translateElapsetime = CAMERA_TRANSLATE_TIME;
		}
	}
	
	public void SetTarget(WMCar lcth, Transform lctht)
	{
		targetCar = lcth;
		targetTransform = lctht;
		hostTransform = transform;
		
		layers = ignoreLayers;
		// Must be set before Reset, because Reset calls LateUpdate, which reads currentViewPoint.
		currentViewPoint = thirdViewPoint;
		Reset();
	}
	
	public void Reset ()
	{
		wantedVelocityDirection = velocityDirection = targetTransform.forward;
		translateElapsetime = 0.0f;
		lastViewPoint = null;
		// Places the camera at once instead of waiting for the next frame.
		LateUpdate();
		GetComponent<Camera>().fieldOfView = fieldOfViewMin;
		accelerationMode = false;
		fieldOfViewUpdateTime = 0;
		stopTrackImmiediately = false;

		EnableWindy(false, RaceConst.CAMERA_WINDY_DEFAULT_COLOR);
	}
	/// <summary>
	/// With velocityDamping 5 and a step of 0.02 s, the direction moves 10% of the way toward the
	/// car's forward vector each step.
	/// </summary>
	public void FixedUpdate ()
	{
		Vector3 nextTargetVelocityDirection = targetTransform.forward;
		
		//To avoid the drastic rotation on Y axis which may cause the sickness,so we slow it down
		velocityDirection = Vector3.Lerp(wantedVelocityDirection, nextTargetVelocityDirection, currentViewPoint.velocityDamping * Time.deltaTime);
		wantedVelocityDirection = velocityDirection;
	}

	void LateUpdate ()
	{
		if (stopTrackImmiediately)
		{
			return;
		}
		if (translateElapsetime > 0.0f)
		{
			translateElapsetime -= Time.deltaTime * cameraTranslateTimeFactor;
		}

		//update field of view
		if (targetCar != null)
		{
			if (accelerationMode != targetCar.nitroActive)
			{
				// Widening for nitro takes 1 s; narrowing back takes 2 s.
				fieldOfViewUpdateTime = targetCar.nitroActive ? CAMERA_FIELDOFVIEW_CHANGE_TIME : CAMERA_FIELDOFVIEW_CHANGE_TIME * 2;
				accelerationMode = targetCar.nitroActive;
			}
			
			if (fieldOfViewUpdateTime > 0.0f)
			{
				if (accelerationMode) //when changing from normal mode to nOzz mode
				{
					float oofv = Easing.OutCubic(CAMERA_FIELDOFVIEW_CHANGE_TIME - fieldOfViewUpdateTime, fieldOfViewMin, 
																								fieldOfViewMax - fieldOfViewMin, CAMERA_FIELDOFVIEW_CHANGE_TIME);
					// Only lets the view widen, so a mode switch mid-transition never makes it
					// jump back.
					if (oofv > camera.fieldOfView)
					{
						camera.fieldOfView = oofv;
					}
				}
				else //when change from nOzz mode to normal mode
				{
					float oofv = Easing.OutCubic(2 * CAMERA_FIELDOFVIEW_CHANGE_TIME - fieldOfViewUpdateTime, fieldOfViewMax, fieldOfViewMin - fieldOfViewMax, 2 * CAMERA_FIELDOFVIEW_CHANGE_TIME);
					// Only lets the view narrow during the return to normal.
					if (oofv < camera.fieldOfView)
					{
						camera.fieldOfView = oofv;
					}
				}
				fieldOfViewUpdateTime -= Time.deltaTime;
			}
		}
		else
		{
			// Without a WMCar the camera follows the transform's forward directly, with no
			// smoothing.
			velocityDirection = targetTransform.forward;
		}
		
		float distance, height;
		if (translateElapsetime > 0.0f && lastViewPoint != null)
		{
			// Halfway through a transition the factor is 0.5, so distance and height are the
			// average of both views.
			distance = Mathf.Lerp(currentViewPoint.distance, lastViewPoint.distance, translateElapsetime);
			height   = Mathf.Lerp(currentViewPoint.height, lastViewPoint.height, translateElapsetime);
			targetPosition = targetTransform.TransformPoint(currentViewPoint.position - translateDirection * translateElapsetime);
		}
		else
		{
			distance = currentViewPoint.distance;
			height   = currentViewPoint.height;
			targetPosition = targetTransform.TransformPoint(currentViewPoint.position);
		}
		// Camera sits distance units behind the target along the smoothed direction, raised by
		// height along the car's up axis.
		currentVelocityDirection = targetPosition - velocityDirection * distance + targetTransform.up * height;
		
		hostTransform.position = currentVelocityDirection;
		hostTransform.LookAt(targetPosition);
	}
	
	public void EnableWindy(bool isWindy, Color color)
	{
		// Removes live particles so turning the effect off takes effect at once.
		partWindy.Clear();
		partWindy.enableEmission = isWindy;
		partWindy.startColor = color;
	}

	public bool isFrontView
	{
		get
		{
			return currentViewPoint == thirdViewPoint;
		}
	}

	public Transform cameraTransform
	{
		get
		{
			return transform;
		}
	}

	protected void StopTrackImp()
	{
		stopTrackImmiediately = true;
	}

	public void StopTrack()
	{
		// Freezes tracking 0.5 s later. The method is invoked by name, so renaming StopTrackImp
		// breaks this.
		Invoke("StopTrackImp", 0.5f);
	}

	public void EnableBlurEffect(bool isEnable)
	{
		blurEffect.enabled = isEnable;
	}
}
