/*
 * Fades a car's front and rear light sprites by the angle the main camera views the car from, and
 * turns each light to face the camera. Start collects the children whose names begin with "LightF"
 * or "LightR" and turns the "WheelF" children. Update then measures the camera's horizontal angle
 * to the car every frame and feeds it to UpdateLightVisual. ShowUpView and BackShowView switch
 * between angle-based and full opacity, while Hide and Show turn the light objects off and on.
 */
using UnityEngine;

public class CarLightRotation : MonoBehaviour
{
    private const string TINT_COLOR = "_TintColor";
    private const float ANGLE_MIN = 45f;
    private const float ANGLE_MAX = 80f;

    private int _frontCount;
    private int _rearCount;

    private Transform _friction;
    private Transform _mainCameraTransform;

    // 前车灯
    private Transform[] _frontLights = new Transform[2];
    /// <summary>
    /// The front arrays hold two lights and the rear arrays four; _frontCount and _rearCount say
    /// how many slots are filled.
    /// </summary>
    private Material[] _frontMaterials = new Material[2];

    // 后车灯
    private Transform[] _rearLights = new Transform[4];
    private Material[] _rearMaterials = new Material[4];

    private bool isNormalShowView = true;

    private bool isShow = true;

    // Use this for initialization
    public void Start()
    {
        // Start is public, and this null check on _friction makes any later call do nothing.
        if (null == _friction)
        {
            _friction = transform;

            _mainCameraTransform = GameObject.FindGameObjectWithTag("MainCamera").transform;

            Transform[] children = gameObject.GetComponentsInChildren<Transform>();

            // Starts at 1 to skip the object's own Transform, which GetComponentsInChildren also
            // returns.
            for (int i = 1; i < children.Length; i++)
            {
                string childName = children[i].name;

                if (childName.StartsWith("LightF"))
                {
                    _frontMaterials[_frontCount] = children[i].gameObject.renderer.material;
                    // An angle of 180 gives alpha 0, so the lights start hidden until the first
                    // Update.
                    UpdateLightVisual(_frontMaterials[_frontCount], 180);
                    _frontLights[_frontCount++] = children[i];
                }
                else if (childName.StartsWith("LightR"))
                {
                    _rearMaterials[_rearCount] = children[i].gameObject.renderer.material;
                    UpdateLightVisual(_rearMaterials[_rearCount], 180);
                    _rearLights[_rearCount++] = children[i];
                }
                else if (childName.StartsWith("WheelF"))
                {
                    children[i].gameObject.transform.Rotate(new Vector3(0, 20, 0));
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 dirActor = _friction.InverseTransformDirection(_mainCameraTransform.forward);

        // Dropping y keeps only the camera's horizontal direction in the car's local space, so
        // camera pitch does not change the angle.
        dirActor.y = 0;

        // The angle lies in 0 to 180. At 0 the camera faces the same way as the car, so the rear
        // lights get 0 and show fully, while the front lights get 180 and fade out.
        float dotValue = Vector3.Angle(_friction.forward, _friction.TransformDirection(dirActor));

        for (int i = 0; i < _frontCount; i++)
        {
            _frontLights[i].LookAt(_mainCameraTransform);
            UpdateLightVisual(_frontMaterials[i], 180 - dotValue);
        }
        for (int i = 0; i < _rearCount; i++)
        {
            _rearLights[i].LookAt(_mainCameraTransform);
            UpdateLightVisual(_rearMaterials[i], dotValue);
        }

        // Hide only sets the flag, so the lights are deactivated here on every frame, after LookAt
        // has already run.
        if (!isShow) 
        {
            for (int i = 0; i < _frontCount; i++)
            {
                _frontLights[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < _rearCount; i++)
            {
                _rearLights[i].gameObject.SetActive(false);
            }
        }
    }

    private void UpdateLightVisual(Material material, float angle)
    {
        Color co = material.GetColor(TINT_COLOR);
        if (isNormalShowView)
        {
            // Alpha is 1 below 45 degrees, 0 above 80, and linear in between: 62.5 gives 1 -
            // 17.5/35 = 0.5.
            if (angle < ANGLE_MIN)
            {
                co.a = 1;
            }
            else if (angle > ANGLE_MAX)
            {
                co.a = 0;
            }
            else
            {
                co.a = 1 - (angle - ANGLE_MIN) / (ANGLE_MAX - ANGLE_MIN);
            }
        }
        else
        {
            co.a = 1;
        }

        material.SetColor(TINT_COLOR, co);
    }

    public void ShowUpView()
    {
        // Only the front lights are refreshed here; the rear lights get alpha 1 on the next Update
        // while the flag stays false.
        isNormalShowView = false;
        for (int i = 0; i < _frontCount; i++)
        {
            _frontLights[i].LookAt(_mainCameraTransform);
            UpdateLightVisual(_frontMaterials[i], 0);
        }
    }

    public void BackShowView()
    {
        isNormalShowView = true;
    }

    public void Hide()
    {
        isShow = false;
    }

    public void Show()
    {
        isShow = true;
        for (int i = 0; i < _frontCount; i++)
        {
            _frontLights[i].gameObject.SetActive(true);
        }
        for (int i = 0; i < _rearCount; i++)
        {
            _rearLights[i].gameObject.SetActive(true);
        }
    }
}
