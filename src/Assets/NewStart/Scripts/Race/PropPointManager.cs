/*
 * Turns prop markers into pickup objects and respawns them after they are eaten. Awake replaces
 * each PropPointItem child with a prefab instance. Eat hides a pickup and stamps the time, Update
 * re-enables it once refreshTime has passed, and Reset re-enables all of them at once. Separately,
 * SetPropertiesProbilities builds a cumulative table shared by all instances, which the static
 * QueryRandomProperty samples.
 */
using System;
using UnityEngine;

public class PropPointManager : MonoBehaviour
{
    public float refreshTime = 3f;
    public GameObject[] prefabProperties;
    static float[] PropertyProb; //每一个小于指定的值都可以获取指定的道具   
    GameObject[] propertyObjs;//放在这里，防止反复创建
    /// <summary>
    /// Time each pickup was eaten, measured on lastTime; 0 means it is not waiting to respawn.
    /// </summary>
    float[] lastEatenTime;
    float livingTime;
    /// <summary>
    /// Clock that Update advances in batches of just over one second.
    /// </summary>
    float lastTime;

        void Awake()
        {
            Transform me = transform;
            PropPointItem[] items = gameObject.GetComponentsInChildren<PropPointItem>();
            int count = items.Length;
            propertyObjs = new GameObject[count];
            lastEatenTime = new float[count];
            for (int i = 0; i < count; i++)
            {
                if (items[i] != me)
                {
                    Vector3 v = items[i].transform.position;
                    v.y = v.y + 0.3f;
                    GameObject item;
                    // NITRO markers use prefabProperties[0] and every other type uses
                    // prefabProperties[1]; both are lifted 0.3 units.
                    if (items[i].propType == RaceConst.PropItemType.NITRO)
                        item = Instantiate(prefabProperties[0], v, items[i].transform.rotation) as GameObject;
                    else
                        item = Instantiate(prefabProperties[1], v, items[i].transform.rotation) as GameObject;

                    item.transform.parent = me;
                    // The marker is destroyed at once, and its pickup keeps the marker's index in
                    // propertyObjs.
                    DestroyImmediate(items[i].gameObject);
                    propertyObjs[i] = item;
                }
            }
        }

        void Update()
        {
            livingTime += Time.deltaTime;
            // Respawn checks run only about once a second; e.g. a pickup eaten at lastTime 5.1
            // with refreshTime 3 reappears on the first tick after lastTime passes 8.1.
            if (livingTime > 1f)
            {
                lastTime += livingTime;
                livingTime = 0f;
                for(int i=0;i<propertyObjs.Length;i++)
                {
                    if(lastEatenTime[i] > 0f && lastTime - lastEatenTime[i] > refreshTime)
                    {
                        propertyObjs[i].SetActive(true);
                        lastEatenTime[i] = 0f;
                    }
                }
            }
            
        }

        //产生随机道具的概率
        public float[] RandomPropProP
        {
            get
            {
                return PropertyProb;
            }
            set
            {
                PropertyProb = value;
            }
        }

        public void SetPropertiesProbilities(int chance)
        {
            PropItemInfo PropChanceInfo = PropItemInfoData.PropertyChance[chance];
            // Index order is nitro 0, speedup 1, showup 2, fieldpot 3.
            float[] prob = new float[4];
            prob[0] = PropChanceInfo.nitro;
            prob[2] = PropChanceInfo.showup;
            prob[1] = PropChanceInfo.speedup;
            prob[3] = PropChanceInfo.fieldpot;
            // Makes the values cumulative: 0.1, 0.2, 0.3, 0.4 become 0.1, 0.3, 0.6, 1.0.
            for (int i = 1; i < 4; i++)
            {
                prob[i] = prob[i] + prob[i - 1];
            }
            RandomPropProP = prob;
        }


        /// <summary>
        /// SetPropertiesProbilities must have run first. Returns the first index whose cumulative
        /// value exceeds a random number in [0, 1]; if the number is not below the last value, it
        /// returns 0.
        /// </summary>
        public static int QueryRandomProperty()
        {
            float v = UnityEngine.Random.value;
            for (int i = 0; i < PropertyProb.Length; i++)
            {
                if (v < PropertyProb[i])
                {
                    return i;
                }
            }
            return 0;
        }

        public void Eat(GameObject prop)
        {
            // Ignored until Awake has built the pickup list.
            if (propertyObjs == null)
            {
                return;
            }
            //使道具在一段时间后被吃后的道具消失,并在一定时间后重生
            for (int i = 0; i < propertyObjs.Length; i++)
            {
                if (prop == propertyObjs[i])
                {
                    lastEatenTime[i] = lastTime;
                }
            }
            // The object is hidden even when it is not one of this manager's pickups.
            prop.SetActive(false);
        }
        public void Reset()
        {
            if (propertyObjs == null)
            {
                return;
            }
            for (int i = 0; i < propertyObjs.Length; i++)
            {
                if (propertyObjs[i] != null)
                {
                    propertyObjs[i].SetActive(true);
                }
                lastEatenTime[i] = 0f;
            }
        }
}
