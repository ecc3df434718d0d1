/*
 * Orbits this camera around lookCar by touch drag, or by mouse drag when running on macOS. Update
 * turns drag deltas into yaw and pitch angles and records recent pointer positions in a five-slot
 * ring buffer. On release it derives a fling velocity from that buffer, and its x part keeps
 * spinning the yaw, decaying each frame, while no finger holds the view. LateUpdate wraps the yaw,
 * clamps the pitch to Ymin..Ymax and places the camera. Start must run first, because it captures
 * the starting angles and the distance to lookCar.
 */
using UnityEngine;

public class CarShow : MonoBehaviour
{
    public static bool isEnable = true;
    public Transform lookCar;  //看的是哪部车

    public float Ymin;
    public float Ymax;

    private readonly int fingerMax = 5;
    private readonly float fingerTimeout = 0.2f;//惯性滑动收手指最大时间

    Vector3 originalPos;
    Vector3 originalRot;
    Camera mCam;

    float yDegree;
    float xDegree;
    float zDegree;

 
    float distance;
    float distanceBase;

    int touchId =-1;//现在按屏幕的指头id

    int fingerStarIndex;//第一次挨着屏幕的下标
    Vector2 v;
    Vector2[] fingerPosition = new Vector2[5]; //存储触摸点
    float[] fingerTimes = new float[] { -1f, -1f, -1f, -1f, -1f }; //存储触摸时间   

    void Start()
    {
        originalPos = transform.position;
        originalRot = transform.eulerAngles;
        mCam = camera;

        yDegree = originalRot.y;
        xDegree = originalRot.x;
        zDegree = originalRot.z;

        // Start replaces any inspector values. With a starting pitch of 20, the pitch range
        // becomes 10..45 degrees.
        Ymin = 10f;

        Ymax = xDegree + 25f;

        distance = Vector3.Distance(transform.position, lookCar.position);
        // Update keeps distance within one unit of this starting value.
        distanceBase = distance;
    }

    /// <summary>
    /// Advances the ring index with wraparound (4 goes to 0) and stores the sample there. Because
    /// the index starts at 0, the first sample lands in slot 1.
    /// </summary>
    void TouchPush(Vector2 v)
    {
        int iPlace = fingerStarIndex;
        if ((fingerStarIndex + 1) <= (fingerMax - 1))
        {
            iPlace = fingerStarIndex + 1;
        }
        else 
        {
            iPlace = 0;
        }   //按顺序存储当前点的x，y坐标和当前的计时

        fingerPosition[iPlace] = v;
        fingerTimes[iPlace] = Time.time;
        fingerStarIndex = iPlace;
    }

    /// <summary>
    /// Walks backward from the newest sample while timestamps are within 0.2 s of it. Unused slots
    /// hold time -1, which stops the walk. Example: slot 2 at 5.0, slot 1 at 4.9 and slot 0 at 4.7
    /// give a limit of 4.8, so iStart is 1. That yields two samples and a velocity of (p2-p1)/0.1
    /// per second.
    /// </summary>
    Vector2 ScrollOutTouches()
    {
        int iEnd = fingerStarIndex;//最后一次手指触摸时的下标
        int iStart = fingerStarIndex;//第一次触摸时的下标
        //判断当前时间与最后按下手指的时间差是否在有效范围内
        float limit = fingerTimes[iEnd] - fingerTimeout;

        int iLeft;
        if ((iStart - 1) <= -1)
        {
            iLeft = this.fingerMax - 1;
        }
        else
        {
            iLeft = iStart - 1;
        }

        int end;
        for (int end1 = iLeft; fingerTimes[end1] >= limit && end1 != iEnd; end1 = end)
        {
            iStart = end1;
            if (iStart - 1 <= -1)
            {
                end = this.fingerMax - 1;
            }
            else
            {
                end = iStart - 1;
            }
        }//依次向前挪动

        int num = ((iEnd - iStart) + fingerMax) % fingerMax + 1;
        if (num < 2)
        {
            return Vector2.zero;
        }
        Vector2 a = fingerPosition[iEnd] - fingerPosition[iStart];

        return a / (fingerTimes[iEnd] - fingerTimes[iStart]);
    }
   
    /// <summary>
    /// True only when the ray from the screen point hits a collider on the camera's culling mask
    /// within the clip span. A touch therefore takes control only if it begins over such an object.
    /// </summary>
    bool TestInScreen(Vector3 v)
    {
        RaycastHit raycastHit;
        raycastHit = default(RaycastHit);
        Ray ray = mCam.ScreenPointToRay(v);

        return (Physics.Raycast(ray, out raycastHit, (mCam.farClipPlane - mCam.nearClipPlane), mCam.cullingMask)); 
    }
    void Update()
    {
        if (Input.touchCount > 0 && CarShow.isEnable)
        {
            Touch touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began && TestInScreen(touch.position))
            {
                touchId = touch.fingerId;
            }
            else if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
            {
                // A 500 px/s release becomes 0.5 degrees of yaw per frame.
                v = ScrollOutTouches();
                v *= 0.001f;
                touchId = -1;
            }
            else if (touchId != -1)
            {
                TouchPush(touch.position);
                // 0.1 degree per pixel dragged.
                yDegree += touch.deltaPosition.x * 0.1f;
                xDegree -= touch.deltaPosition.y * 0.1f;
            }
        }

        if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            if (Input.GetMouseButton(0))
            {
                yDegree += Input.GetAxis("Mouse X") * 1f;
                xDegree -= Input.GetAxis("Mouse Y") * 1f;
                TouchPush(Input.mousePosition);
                distance -= Input.GetAxis("Mouse Y") * 0.1f;
            }
            else if (Input.GetMouseButtonUp(0))
            {
                v = ScrollOutTouches();
                v *= 0.001f;
            }
        }
        if (touchId == -1)
        {
            yDegree += OverLitterGo();
        }

        distance = Mathf.Clamp(distance,distanceBase-1f, distanceBase+1f);
    }
    /// <summary>
    /// Shrinks v.x by 2% per call until its size is at most 0.1. Starting from 0.5, this lasts
    /// about 80 frames.
    /// </summary>
    float OverLitterGo()
    {
        if(Mathf.Abs(v.x)>0.1f)
        {
            v.x = v.x * 0.98f;
            return v.x;
        }

        return 0;
    }
    void LateUpdate()
    {
        if (lookCar != null)
        {
            // Wraps by only one turn per frame.
            if (yDegree < -360)
            {
                yDegree = yDegree + 360;
            }
            else if (yDegree > 360)
            {
                yDegree = yDegree - 360;
            }

            if (xDegree < Ymin)
            {
                xDegree = Ymin;
            }
            else if (xDegree > Ymax)
            {
                xDegree = Ymax;
            }

            Quaternion rot = Quaternion.Euler(xDegree, yDegree, zDegree);
            // Puts the camera distance units back along the rotated view direction from the
            // target, so it faces the target.
            Vector3 pos = rot * (new Vector3(0, 0, -distance)) + lookCar.position;

            transform.rotation = rot;
            transform.position = pos;
        }

    }

}
