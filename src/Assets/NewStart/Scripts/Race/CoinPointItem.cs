/*
 * Places a row of coinNum coins along this object's forward axis and lets the player collect them.
 * CoinPointManager calls Setup first to spawn the coins, and Start then turns the row's centre
 * into a track distance. While racing, Update spins the coins. When the player car is the nearest
 * and within 50 units, each coin flies toward the car for up to half a second until it is close
 * enough to count as eaten. flyingCoin counts coins in flight so the move loop is skipped when
 * there are none.
 */
using UnityEngine;

public class CoinPointItem : ItemBase
{
#region Const Attributes
    const float validScope = 200f;  //路径点的有效范围
    /// <summary>
    /// Added to each coin's yaw in turn, so neighbouring coins start 90° apart.
    /// </summary>
    const float randomRot = 90f;    
    const float flySpeed = 3f;  //金币飞行的速度
    const float totalFlyTime = 50f;  //金币飞行的的总时间
    /// <summary>
    /// Serves both as the flight duration in seconds and as the half-span factor in Start.
    /// </summary>
    const float scale = 0.5f;
#endregion
    public int coinStart;
    public int coinEnd;
    public bool IsActive;
    public Transform point;  //要在的位置
    /// <summary>
    /// Track distance of the row's centre, set in Start.
    /// </summary>
    float progress;
    float deltaLength;
    CoinItem[] items;
    int flyingCoin;
    public int coinNum = 5;
    public float width = 25f;//金币的范围

    /// <summary>
    /// Wraps one spawned coin; its transform field is the coin's first child, which is what spins
    /// and moves, not the root object.
    /// </summary>
    private class CoinItem
        {
            public GameObject gameObject;
            public BoxCollider collider;
            public Transform transform;
            public float ScaleTime; //处理金币自动跑到车里头

            public CoinItem(GameObject go, Transform parent, Vector3 v)
            {
                gameObject = go;
                collider = go.GetComponent<BoxCollider>();
                transform = go.transform.GetChild(0);
                go.transform.parent = parent;
                transform.localEulerAngles =v;
            }

            public void Reset(Vector3 v)
            {
                gameObject.active = true;
                collider.enabled = true;
                transform.localPosition = Vector3.zero;
                transform.localEulerAngles = v;
                ScaleTime = 0f;
            }

            /// <summary>
            /// Disables the collider so the coin cannot also be picked up by contact, and counts it
            /// as flying.
            /// </summary>
            public void BeginMove(CoinPointItem coinPointItem)
            {
                ScaleTime = scale;
                collider.enabled = false;
                coinPointItem.flyingCoin++;
            }

            public bool IsScaling { get { return ScaleTime > 0f; } }

            /// <summary>
            /// Each frame lerps from the current position toward the target by 0.5 - ScaleTime, a
            /// fraction that grows as the half second runs out, so the coin closes in faster over
            /// time. Within about 2.83 units (squared distance 8) it is eaten and leaves the flying
            /// count.
            /// </summary>
            public void MoveCoin(CoinPointItem coinPointItem,float progress, Vector3 target)
            {
                ScaleTime -= progress;

                Vector3 pos = Vector3.Lerp(transform.position, target, scale - ScaleTime);
                if (Vector3.SqrMagnitude(target - pos) < 8f)
                {
                    OnOccupy();
                    coinPointItem.flyingCoin--;
                }
                else
                {
                    transform.position = pos;
                }
            }
            /// <summary>
            /// Hides the coin and credits one coin to the player car.
            /// </summary>
            void OnOccupy()
            {
                ScaleTime = 0f;
                gameObject.active = false;
                RaceManager.instance.status_car.EatACoin();
            }
        };

    void Start()
    {
        // On a non-positive road the row is measured from waypoint coinEnd instead of coinStart.
        int iStart = RaceManager.levelConfig.roadDirection == RaceConst.RoadDirection.Positive ? coinStart : coinEnd;
        WayPointItem startitem = RaceManager.instance.wayPointManager.GetWayPoint(iStart);
        Vector3 v1 = startitem.transform.InverseTransformPoint(point.position);
        // Distance is the point's local z offset from the waypoint, plus that waypoint's length
        // unless it is waypoint 0.
        this.progress = iStart == 0 ? v1.z : (startitem.length + v1.z);

        deltaLength = width / coinNum;
        if (Vector3.Dot(startitem.transform.forward, point.forward) < 0f)
        {
            deltaLength = -deltaLength;
        }//如果赛道逆向时，生成的金币也处理

        // Moves progress to the middle of the row: with width 25 and 5 coins the spacing is 5 and
        // the shift is 5 × 0.5 × 4 = 10, half of the 20-unit span.
        progress = progress + deltaLength * scale * (coinNum - 1);
        flyingCoin = 0;
    }

    public void Setup(CoinPointManager coinPointManager)
    {
        float deltaLength = width / coinNum;
        items = new CoinItem[coinNum];
        // point is reassigned to this transform, replacing any Inspector value.
        point = transform;
        Vector3 forward = point.forward * deltaLength;
        Vector3 pos = point.position;
        // Coins start one unit above the point.
        pos.y += 1f;

        Quaternion faceto = point.rotation;
        Vector3 randomTemplate = new Vector3(0f, 90f, 0f);
        for (int i = 0; i < coinNum; i++)
        {
            // Yaws run 180, 270, 360, 450 and so on across the row.
            randomTemplate.y += randomRot;
            items[i] = new CoinItem(Instantiate(coinPointManager.coinPrefab, pos, faceto) as GameObject, point, randomTemplate);
            pos += forward;
        }
    }


    public void Show(bool show)
    {
        // Every coin is reset to its start pose and yaw, even when the row is being hidden.
        Vector3 randomTemplate = new Vector3(0f, 90f, 0f);
        for (int i = 0; i < coinNum; i++)
        {
            randomTemplate.y += randomRot;
            items[i].Reset(randomTemplate);
        }
        flyingCoin = 0;
        gameObject.active = show;
    }


    void Update()
    {
        if (RaceManager.instance.raceStatus != RaceStatus.Racing)
        {
            return;
        }
        // This local holds the frame time and shadows the progress field.
        float progress = Time.deltaTime;

        if (flyingCoin > 0)
        {
            for (int i = 0; i < coinNum; i++)
            {
                if (items[i].IsScaling)
                {
                    // Coins home on a point one unit above the car along its up axis.
                    Vector3 target = RaceManager.instance.status_car.my_transform.position + RaceManager.instance.status_car.my_transform.up;
                    items[i].MoveCoin(this, progress, target);
                }
            }
        }
        //自动飞行
        bool bNearest = RaceManager.instance.status_car.isNearest;
        float playerProgress = RaceManager.instance.status_car.wayPointItem.progress;
        // Only rows within 200 units of track distance, ahead or behind, are checked; IsActive
        // records this for CoinPointManager.
        float distance = RaceManager.instance.wayPointManager.DiffDistance(playerProgress, this.progress);

        if (distance <= validScope && distance >= -validScope)//保证只能吃到可能吃到的金币
        {
            IsActive = true;

            // Gives a spin rate of 120 degrees per second.
            float angle = 120f * progress;
            for (int i = 0; i < coinNum; i++)
            {
                if (!items[i].gameObject.activeSelf)//吃了的金币不判断
                    continue;
                // When the player car is not the nearest, coins only spin.
                if (!bNearest)
                {
                    items[i].transform.Rotate(0, angle, 0);
                    continue;
                }

                if (items[i].IsScaling)//正在飞行的金币不判断
                    continue;



                // A coin starts flying only once the car is within 50 units (squared distance
                // 2500).
                if (Vector3.SqrMagnitude(RaceManager.instance.status_car.my_transform.position - items[i].transform.position) < Mathf.Pow(50f, 2f))//保证只有可以吃到才开始飞行
                {
                    items[i].BeginMove(this);

                }
                else
                {
                    items[i].transform.Rotate(0, angle, 0);
                }
            }
        }
        else
        {
            IsActive = false;
        }
    }


    void OnDrawGizmos()
    {
        // Editor-only preview of coin positions, without the one-unit lift used in Setup.
        if (!Application.isPlaying)
        {
            float deltaLength = width / coinNum;
            Vector3 forward = transform.forward * deltaLength;
            Vector3 pos = transform.position;

            for (int i = 0; i < coinNum; i++)
            {
                Gizmos.DrawIcon(pos, "ico_coin.png", false);
                pos += forward;
            }
        }
    }

    public float progressValue
    {
        get
        {
            return progress;
        }
    }
}
