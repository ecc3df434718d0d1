/*
 * A texture mask that either stays at a fixed alpha or, when created without a close path, fades
 * up to full and back down, then calls Remove.
 */
using UnityEngine;

public class ItemMaskWidget : AbstractWidget
{
    private UITexture uiTexture;
    private bool hasCloseWay;  //否有关闭消失的方式,只能被展示

    private int way = 2;

    void Awake()
    {
        uiTexture = base.GetComponent<UITexture>();
    }

    // Use this for initialization
    public override void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (!hasCloseWay)
        {
            // way starts at 2, so alpha rises by 2 per second, flips direction once it reaches 1,
            // and Remove runs when it falls to 0; from 0 the cycle takes about one second.
            // Starting at 0 does not remove the mask at once, because alpha grows before the
            // check.
            uiTexture.alpha += Time.deltaTime * way;
            if (uiTexture.alpha >= 1)
            {
                way = -way;
            }
            else if (uiTexture.alpha <= 0)
            {
                Remove();
            }
        }
    }

    public ItemMaskWidget Init(float value, int? depth, bool _hasCloseWay)
    {
        hasCloseWay = _hasCloseWay;
        uiTexture.alpha = value;
        if (depth != null) {
            // A null depth keeps the prefab's depth.
            uiTexture.depth = (int)depth;
        }
        return this;
    }

    public static ItemMaskWidget Create(GameObject parent, float value, int? depth, bool _hasCloseWay)
    {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemMask")) as GameObject;
        p.transform.parent = parent.transform;
        p.transform.localPosition = new Vector3(0, 0, 0);
        p.transform.localScale = parent.transform.localScale;
        p.transform.localEulerAngles = parent.transform.localEulerAngles;

        return p.GetComponent<ItemMaskWidget>().Init(value, depth, _hasCloseWay);
    }

    public float WaitToDistroy {
        // Evaluates as (1 / way) * 2: 1 while way is 2, and -1 after it flips.
        get { return 1.0f / way*2; }
    }
}
