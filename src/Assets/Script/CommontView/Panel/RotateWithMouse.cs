/*
 * Orbits, tilts and zooms a car camera around this object's position and keeps a second light
 * camera's field of view equal to it. Update dispatches on mode flags: operate mode turns
 * one-finger or mouse drags into orbit and tilt with coasting inertia, and two-finger pinches into
 * zoom. Background mode animates the camera on its own, re-randomizing the motion through Invoke
 * callbacks, and falls back to manual input while touched. FixedUpdate separately eases the field
 * of view toward any target assigned through distortFieldOfView.
 */
using UnityEngine;

public class RotateWithMouse : MonoBehaviour {
    private float mRotSpeed = 3.0f;
    private float mFovSpeed = 5.0f;
    private float mTouchZoomSpeed = 0.1f;
    /// <summary>
    /// Previous and current phase of the single touch: a Moved or Stationary phase is shifted in,
    /// and any other phase resets both entries to Began.
    /// </summary>
    private TouchPhase[] mTouchPhaseList = new TouchPhase[2];
    /// <summary>
    /// Elevation limits in degrees, measured as asin(camera height / distance to pivot); drags and
    /// background tilt are kept between them.
    /// </summary>
    private float mAngleLow = 7.0f;
    private float mAngleHigh = 45.0f;
    /// <summary>
    /// Pinch distance in pixels from the previous frame; -1 means no sample yet, so the first
    /// two-finger frame only records a baseline.
    /// </summary>
    private float mOldTouchDistance = -1.0f;
    /// <summary>
    /// Field-of-view bounds, divided by Constant.stMoveTimeFactor in Start and in
    /// ResetFieldOfViewRange.
    /// </summary>
    private float mViewAngleMin = 16;
    private float mViewAngleMax = 25;
    private float mViewAngleLerpTime = 0.2f;
    /// <summary>
    /// Drags register only between these heights. For example, Screen.height 1080 gives a band of
    /// 120 to 960 pixels, which excludes the top and bottom ninths.
    /// </summary>
    private float mScreenTop;
    private float mScreenBottom;
    /// <summary>
    /// Signed orbit step in degrees per frame, set while dragging and then decayed frame by frame
    /// as inertia.
    /// </summary>
    private float mInertiaFactor;
    private float mBackgroundViewRotSpeed;
    private bool mIsBackgroundViewFront = true;
    private float mBackgroundViewUpDownAngle;
    private float mBackgroundViewFront;
    private float mBackgroundViewLeft;
    private float mBackgroundViewRight;
    private bool IsOperateEnable = true;
    private bool IsOperateShow;
    private bool IsBackgroundShow;
    private bool IsUpgradeShow;
    public Camera carCamera;
    public Camera lightCamera;
    private bool IsRandomBackgroundView;
    private Constant.FloatIntDelegate BackgroundViewTimeFunc;
    /// <summary>
    /// Seconds of idle background animation; after ten a new random view is chosen.
    /// </summary>
    private float mTurnTime;
    private float mDragUrot;
    /// <summary>
    /// Base local pose restored before each random view; Vector3.zero until InitBackgroundView is
    /// called.
    /// </summary>
    private Vector3 mEvePosition;
    private Vector3 mEveEulerRotation;
    private float mDistortLastTime;
    /// <summary>
    /// Easing state for FixedUpdate; a null target means no transition is running.
    /// </summary>
    private float? mFieldOfViewTargetValue;
    private float? mFieldOfViewBeginValue;
    private float mFieldOfViewOffsetValue;
    // Use this for initialization
    void Start () {
        mScreenBottom = 0.1111111f*Screen.height;
        mScreenTop = 0.8888889f*Screen.height;
        mViewAngleMin /= Constant.stMoveTimeFactor;
        mViewAngleMax /= Constant.stMoveTimeFactor;
    }
    
    // Update is called once per frame
    void Update () {
        if(IsOperateEnable)
        {
            if (IsOperateShow)
            {
                OperateView();
            }
            else if (IsBackgroundShow)
            {
                BackgroundView();
            }
            else if (IsUpgradeShow)
            {
            }
        }
    }

    void FixedUpdate()
    {
        if (mFieldOfViewTargetValue != null)
        {
            mDistortLastTime += Time.deltaTime;
            if (mDistortLastTime < mViewAngleLerpTime)
            {
                // Passes elapsed time, start value, total change and duration. For example, going
                // from 20 to 16 passes a change of -4 over 0.2 s.
                carCamera.GetComponent<Camera>().fieldOfView = Easing.OutCubic(mDistortLastTime, mFieldOfViewBeginValue.Value,
                    mFieldOfViewOffsetValue, mViewAngleLerpTime);
                lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
            }
            else
            {
                // Snaps to the exact target and clears the state so that easing stops.
                carCamera.GetComponent<Camera>().fieldOfView = (float)mFieldOfViewTargetValue;
                lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
                mDistortLastTime = 0.0f;
                mFieldOfViewTargetValue = null;
                mFieldOfViewBeginValue = null;
            }
        }
    }

    void OperateView()
    {
        float y = 0;
        int count = Input.touchCount;
        // With fewer than two touches, single drags and inertia are handled; with two or more,
        // only a pinch is handled.
        if (count < 2)
        {
            if (count == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    mTouchPhaseList[0] = mTouchPhaseList[1];
                    mTouchPhaseList[1] = Input.GetTouch(0).phase;
                    y = Input.GetTouch(0).position.y;
                    if (y >= mScreenBottom && y <= mScreenTop)
                    {
                        // The horizontal axis becomes the orbit step, and the value is kept so the
                        // last drag step carries into coasting once input stops. The return skips
                        // both the inertia and the pinch reset.
                        mInertiaFactor = -Input.GetAxis("Mouse X")*mRotSpeed;
                        mDragUrot = Input.GetAxis("Mouse Y")*mFovSpeed;
                        DragView();
                        return;
                    }
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Stationary)
                {
                    mTouchPhaseList[0] = mTouchPhaseList[1];
                    mTouchPhaseList[1] = Input.GetTouch(0).phase;
                }
                else
                {
                    mTouchPhaseList[0] = TouchPhase.Began;
                    mTouchPhaseList[1] = TouchPhase.Began;
                }
            }
            else if (Input.GetMouseButton(0))
            {
                y = Input.mousePosition.y;
                if (y >= mScreenBottom && y <= mScreenTop)
                {
                    mInertiaFactor = -Input.GetAxis("Mouse X")*mRotSpeed;
                    mDragUrot = Input.GetAxis("Mouse Y")*mFovSpeed;
                    DragView();
                    return;
                }
            }

            if ((mTouchPhaseList[0] != TouchPhase.Ended) && (mTouchPhaseList[1] == TouchPhase.Ended))
            {
                    mInertiaFactor *= 10;
            }

            // Coasting runs only when nothing touches the screen, including while the mouse is
            // held outside the band.
            if (Input.touchCount == 0 && mInertiaFactor != 0)
            {
                        if (mInertiaFactor > 5)
                        {
                            mInertiaFactor = 5;
                        }
                        if (mInertiaFactor < -5)
                        {
                            mInertiaFactor = -5;
                        }
                        var asw = mInertiaFactor;

                        // The divisions cancel, since |f| / 0.1 / 10 = |f|. The magnitude
                        // therefore shrinks by 7% per frame above 1 and by 3% below. For example,
                        // 5 becomes 4.65 and 0.5 becomes 0.485.
                        var iff = Mathf.Abs(mInertiaFactor/mTouchZoomSpeed/10);
                        var lossCoefficient = 0.07f;
                        if (Mathf.Abs(mInertiaFactor) < 1)
                        {
                            lossCoefficient = 0.03f;
                        }
                        if (mInertiaFactor > 0)
                        {
                            mInertiaFactor -= lossCoefficient*iff;
                        }
                        else
                        {
                            mInertiaFactor += lossCoefficient*iff;
                        }
                        // The camera rotates only while the sign is kept and the step is nonzero;
                        // otherwise inertia stops.
                        if (asw*mInertiaFactor > 0 && iff > 0)
                        {
                            carCamera.transform.RotateAround(transform.position, Vector3.up, -mInertiaFactor);
                        }
                        else
                        {
                            mInertiaFactor = 0;
                        }
                    
            }

            // Clears the pinch baseline so that a later pinch does not jump.
            mOldTouchDistance = -1;
        }
        else
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                Vector2 p_1 = Input.GetTouch(0).position;
                Vector2 p_2 = Input.GetTouch(1).position;

                float currentDistance = Vector2.Distance(p_1, p_2);

                if (mOldTouchDistance > 0)
                {
                    // The ratio of old to new distance scales the field of view, so spreading the
                    // fingers narrows it. For example, 200 to 250 pixels gives 0.8, which takes 20
                    // to 16, clamped to the bounds.
                    float zoomFactor = mOldTouchDistance/currentDistance;
                    if (carCamera.GetComponent<Camera>().fieldOfView*zoomFactor < mViewAngleMin)
                    {
                        zoomFactor = mViewAngleMin/carCamera.GetComponent<Camera>().fieldOfView;
                    }
                    else if (carCamera.GetComponent<Camera>().fieldOfView*zoomFactor > mViewAngleMax)
                    {
                        zoomFactor = mViewAngleMax/carCamera.GetComponent<Camera>().fieldOfView;
                    }
                    carCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView*zoomFactor;
                    lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
                }
                mOldTouchDistance = currentDistance;
            }
        }
    }

    void BackgroundView()
    {
        // The auto-animation runs only without touches or a held mouse button; a single touch or
        // mouse drag falls through to OperateView.
        if (Input.touchCount == 0 && !Input.GetMouseButton(0))
        {
            // The animation pauses while a timed random transition is pending.
            if (!IsRandomBackgroundView)
            {
                if (mIsBackgroundViewFront)
                {
                    // If all three rates are zero, a slow orbit is forced so that the camera never
                    // stands still.
                    if (mBackgroundViewRotSpeed.CompareTo(0) == 0 && mBackgroundViewUpDownAngle.CompareTo(0) == 0 &&
                        mBackgroundViewFront.CompareTo(0) == 0)
                    {
                        mBackgroundViewRotSpeed = 1;
                    }
                    // Orbits at 2 × rate degrees per second around the pivot.
                    carCamera.transform.RotateAround(transform.position, Vector3.up,
                        Time.deltaTime*2.0f*mBackgroundViewRotSpeed);
                    carCamera.GetComponent<Camera>().fieldOfView += Time.deltaTime*mBackgroundViewFront;
                    // The field of view drifts at mBackgroundViewFront per second and stops
                    // drifting once it passes either bound.
                    if (carCamera.GetComponent<Camera>().fieldOfView <= mViewAngleMin)
                    {
                        mBackgroundViewFront = 0;
                    }
                    else if (carCamera.GetComponent<Camera>().fieldOfView >= mViewAngleMax)
                    {
                        mBackgroundViewFront = 0;
                    }
                    lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
                    // For example, a camera height of 5 at a distance of 10 gives 30 degrees.
                    float upDownAngle = Mathf.Asin(carCamera.transform.position.y/
                                                   Vector3.Distance(carCamera.transform.position, transform.position))
                                             *Mathf.Rad2Deg;
                    // Tilts about the camera's right axis through a point 1.5 units above the
                    // pivot; the checks below bounce the direction at the elevation limits.
                    carCamera.transform.RotateAround(transform.position + new Vector3(0, 1.5f, 0),
                        carCamera.transform.right, Time.deltaTime*2.0f*mBackgroundViewUpDownAngle);
                    if (upDownAngle <= mAngleLow)
                    {
                        mBackgroundViewUpDownAngle = Mathf.Abs(mBackgroundViewUpDownAngle);
                    }
                    else if (upDownAngle >= mAngleHigh)
                    {
                        mBackgroundViewUpDownAngle = -Mathf.Abs(mBackgroundViewUpDownAngle);
                    }
                }
                else
                {
                    // If both pan rates are zero, sideways panning is forced.
                    if (mBackgroundViewLeft == 0 && mBackgroundViewRight == 0)
                    {
                        mBackgroundViewLeft = 1;
                    }
                    // Because Lerp(a, a + d, t) equals a + d·t, this moves 0.08 × left units per
                    // second sideways and 0.04 × right units per second upward.
                    carCamera.transform.localPosition = Vector3.Lerp(carCamera.transform.localPosition,
                        carCamera.transform.localPosition +
                        new Vector3(0.08f*mBackgroundViewLeft, 0.04f*mBackgroundViewRight, 0), Time.deltaTime);
                }
                mTurnTime += Time.deltaTime;
                if (mTurnTime > 10)
                {
                    mTurnTime = 0;
                    RandomBackgroundView();
                }
            }
        }
        else if (Input.touchCount < 2)
        {
            OperateView();
        }
    }

    void RandomBackgroundView()
    {
        mTurnTime = 0;
        // Defaults to 1 second; only a supplied delegate sets the pending flag that pauses the
        // animation.
        float tt = 1;
        if(BackgroundViewTimeFunc != null)
        {
            tt = BackgroundViewTimeFunc(0);
            IsRandomBackgroundView = true;
        }
        // Invoke takes method names as strings, so renaming either target breaks scheduling. The
        // pose jump happens halfway and the new motion starts at the end.
        Invoke("RandomBackgroundViewHalfInvoke", (tt/2));
        Invoke("RandomBackgroundViewInvoke", tt);
    }

    protected void RandomBackgroundViewHalfInvoke()
    {
        carCamera.transform.localPosition = mEvePosition;
        carCamera.transform.localEulerAngles = mEveEulerRotation;
        // The integer Range excludes its maximum, so this picks 0 or 1 with equal odds.
        int dir = Random.Range(0, 2);
        if (dir == 0)
        {
            carCamera.transform.RotateAround(transform.position, Vector3.up, Random.Range(0f, 360f));
        }
        else
        {
            carCamera.transform.RotateAround(transform.position + new Vector3(0, 1.5f, 0),
                carCamera.transform.right,
                Random.Range(13f, 37f));
        }
        // The float Range includes both ends.
        carCamera.GetComponent<Camera>().fieldOfView = Random.Range(mViewAngleMin, mViewAngleMax);
        lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
    }

    protected void RandomBackgroundViewInvoke()
    {
        IsRandomBackgroundView = false;

        // Returns 1 to 5, so orbit motion is chosen 60% of the time and panning 40%.
        int rr = Random.Range(1, 6);
        if (rr <= 3)
        {
            mIsBackgroundViewFront = true;
            // Range(-1, 2) yields -1, 0 or 1, which sets the direction, scaled by the shared time
            // factor.
            mBackgroundViewRotSpeed = Random.Range(-1, 2)* Constant.stMoveTimeFactor;
            mBackgroundViewUpDownAngle = Random.Range(-1, 2)* Constant.stMoveTimeFactor;
            mBackgroundViewFront = Random.Range(-1, 2)* Constant.stMoveTimeFactor;
        }
        else
        {
            mIsBackgroundViewFront = false;
            mBackgroundViewLeft = Random.Range(-1, 2)* Constant.stMoveTimeFactor;
            mBackgroundViewRight = Random.Range(-1, 2)* Constant.stMoveTimeFactor;
        }
        // Removes the first object tagged ItemMask, if one exists.
        GameObject obj = GameObject.FindGameObjectWithTag("ItemMask");
        if (null != obj)
        {
            Destroy(obj);
        }
    }

    /// <summary>
    /// Must be called before background mode jumps, or the halfway reset places the camera at its
    /// parent's local origin.
    /// </summary>
    public void InitBackgroundView(Vector3 position, Vector3 eulerAngle)
    {
        mEvePosition = position;
        mEveEulerRotation = eulerAngle;
    }

    void DragView()
    {
        carCamera.transform.RotateAround(transform.position, Vector3.up, -mInertiaFactor);
        // Tilt is applied only for strong vertical drags or weak horizontal ones, so mostly
        // horizontal swipes just orbit.
        if (Mathf.Abs(mDragUrot) > 2 || Mathf.Abs(mInertiaFactor) < 0.1f)
        {
            float uDrot = mDragUrot/2.0f;
            float upDownAngle = Mathf.Asin(carCamera.transform.position.y/
                                           Vector3.Distance(carCamera.transform.position, transform.position))
                                     *Mathf.Rad2Deg;
            // Clamps the resulting elevation. For example, at 10 degrees with a low limit of 7 and
            // uDrot 5, uDrot becomes 3.
            if (upDownAngle - uDrot < mAngleLow)
            {
                uDrot = upDownAngle - mAngleLow;
            }
            else if (upDownAngle - uDrot > mAngleHigh)
            {
                uDrot = upDownAngle - mAngleHigh;
            }
            carCamera.transform.RotateAround(transform.position + new Vector3(0, 1.5f, 0), carCamera.transform.right,
                -uDrot);
        }
    }

    /// <summary>
    /// Stops input handling but keeps the mode flags for Enabled.
    /// </summary>
    public void Disabled()
    {
        IsOperateEnable = false;
    }

    /// <summary>
    /// Leaves exactly one mode set, with priority upgrade, then operate, then background; if none
    /// was set, operate is chosen.
    /// </summary>
    public void Enabled()
    {
        IsOperateEnable = true;
        if (IsUpgradeShow)
        {
            IsOperateShow = false;
            IsBackgroundShow = false;
            IsUpgradeShow = true;
        }
        else if (IsOperateShow)
        {
            IsOperateShow = true;
            IsBackgroundShow = false;
            IsUpgradeShow = false;
        }
        else if (IsBackgroundShow)
        {
            IsOperateShow = false;
            IsBackgroundShow = true;
            IsUpgradeShow = false;
        }
        else
        {
            IsOperateShow = true;
            IsBackgroundShow = false;
            IsUpgradeShow = false;
        }
    }

    /// <summary>
    /// Halts coasting immediately.
    /// </summary>
    public void StopView()
    {
        mInertiaFactor = 0;
    }

    public void ShowOperateView()
    {
        IsOperateEnable = true;
        IsOperateShow = true;
        IsBackgroundShow = false;
        IsUpgradeShow = false;
    }

    /// <summary>
    /// The delegate supplies each transition's duration; a zero-delay Invoke picks the first random
    /// motion.
    /// </summary>
    public void ShowBackgroundView(Constant.FloatIntDelegate func)
    {
        BackgroundViewTimeFunc = func;
        IsOperateEnable = true;
        IsOperateShow = false;
        IsBackgroundShow = true;
        IsUpgradeShow = false;
        mTurnTime = 0;

        Invoke("RandomBackgroundViewInvoke", 0);
    }

    public void ShowUpgradeView()
    {
        IsOperateEnable = true;
        IsOperateShow = false;
        IsBackgroundShow = false;
        IsUpgradeShow = true;
    }

    /// <summary>
    /// Direct read and write access to the orbit step behind inertia.
    /// </summary>
    public float xiao
    {
        set
        {
            mInertiaFactor = value;
        }
        get
        {
            return mInertiaFactor;
        }
    }

    public bool isUpgradeView
    {
        set
        {
            IsUpgradeShow = value;
        }
        get
        {
            return IsUpgradeShow;
        }
    }

    /// <summary>
    /// Applies the same scaling as Start, so callers pass unscaled angles.
    /// </summary>
    public void ResetFieldOfViewRange(float minAngle, float maxAngle)
    {
        mViewAngleMin = minAngle/Constant.stMoveTimeFactor;
        mViewAngleMax = maxAngle/Constant.stMoveTimeFactor;
    }

    public void ResetAngleRange(float minAngle, float maxAngle)
    {
        mAngleLow = minAngle;
        mAngleHigh = maxAngle;
    }

    /// <summary>
    /// Reports whether input handling is enabled.
    /// </summary>
    public bool isInit
    {
        get
        {
            return IsOperateEnable;
        }
    }

    /// <summary>
    /// Captures the current field of view as the start and the difference as the change for
    /// FixedUpdate. Assigning null throws from .Value.
    /// </summary>
    public float? distortFieldOfView
    {
        set
        {
            mFieldOfViewTargetValue = value;
            mFieldOfViewBeginValue = carCamera.GetComponent<Camera>().fieldOfView;
            mFieldOfViewOffsetValue = mFieldOfViewTargetValue.Value - mFieldOfViewBeginValue.Value;
        }
    }

    public void ShowMaxView()
    {
        // Eases to the narrowest allowed field of view.
        distortFieldOfView = mViewAngleMin;
    }

    public void ShowMiddleView()
    {
        // Eases to the midpoint of the bounds.
        distortFieldOfView = (mViewAngleMax + mViewAngleMin)/2;
    }
}
