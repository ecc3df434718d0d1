/*
 * Runs the shop screen. Create instantiates the store prefab next to the PanelRoot object, Init
 * fills four scroll pages with goods cards from ShopInfoModel and wires each tab to a handler, and
 * Back restores the level and car views before removing the screen. The tab can change in two
 * ways. A tab click calls an OnTo handler, which stores iTabIndex and recentres the scroll view. A
 * horizontal swipe, detected in Update, selects the neighbouring tab. StoreEnum values,
 * arrayOfTabNameIds positions and the view's tab and page arrays all share the same 0 to 3 order.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreController : AbstractController
{
    /// <summary>
    /// Localized text ids for the tab labels, in StoreEnum order. StoreView.Awake reads one per
    /// tab, and the array's length also limits swipe navigation to indexes 0 to 3.
    /// </summary>
    public static int[] arrayOfTabNameIds = {
		11, 12, 13, 14
	};

    /// <summary>
    /// These values double as positions in the view's tab and scroll-page arrays, so reordering
    /// them changes which page each handler shows.
    /// </summary>
    public enum StoreEnum
    {
        DIAMOND = 0,
        EXCHANGE = 1,
        CAR_PACK = 2,
        ITEM = 3,
        DEFAULT = DIAMOND
    };

    private StoreView viewStore;
    private CommonController controllerCar;

    private AbstractController parentController;

    private List<ItemStoreGoodsWidget> m_ListForStore;
    private List<ItemStoreGoodsWidget> m_ListForExchange;
    private List<ItemStoreGoodsWidget> m_ListForCarPack;
    private List<ItemStoreGoodsWidget> m_ListForItem;

    private float maxClickSpace;

    /// <summary>
    /// Start and end x of the current swipe, where zero means not recorded yet; because of this a
    /// press starting exactly at x = 0 never counts as a swipe start.
    /// </summary>
    private float fFirstClickX, fTouchEndX;

    private int iTabIndex;

    /// <summary>
    /// When false, set through IsSwitchSceneView, swipe tracking stops and Update clears both
    /// recorded positions every frame, so no swipe can complete across the switch.
    /// </summary>
    private bool flagOfUpdate = true;

    private void Awake()
    {
        // Awake runs during Instantiate, so viewStore is already set when Create calls Init right
        // afterwards.
        viewStore = GetComponent<StoreView>();
        // Only positions below about 76% of the screen height, measured from the bottom, start a
        // swipe; on a 1080-pixel-high screen that limit is 820 pixels.
        maxClickSpace = 0.7592593f * Screen.height;
    }

    private void Start()
    {
        // When the store was built through Create, Init has already run by the time Start runs, so
        // controllerCar is set here.
        if(null != controllerCar)
        {
            controllerCar.HideCarView();
        }
    }

    public override void Update()
    {
        if (flagOfUpdate)
            UpdateSwitch();
        else
        {
            fFirstClickX = 0;
            fTouchEndX = 0;
        }
    }

    /// <summary>
    /// Records a swipe's start and end from one finger or the left mouse button, and once both are
    /// known moves one tab toward the swipe. A swipe to the right selects the previous tab and a
    /// swipe to the left selects the next one, with no wrap at either end.
    /// </summary>
    private void UpdateSwitch()
    {
        if (Input.touchCount == 1)          //click on the screen
        {
            if (Input.GetTouch(0).position.y < maxClickSpace)   //because up the y is have button, block it
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)      //Began Touch and record begin the X array
                {
                    fTouchEndX = 0;
                    fFirstClickX = Input.GetTouch(0).position.x;
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Canceled)   //Canceled touch, record end the X array
                {
                    // For touches the end x is taken only in the Canceled phase; other phases
                    // leave it unchanged.
                    fTouchEndX = Input.GetTouch(0).position.x;
                }
            }
        }

        if (Input.GetMouseButton(0) && Input.mousePosition.y < maxClickSpace)            //PC test based on left clicked mouse.
        {
            if (Input.GetMouseButtonDown(0))
            {
                fTouchEndX = 0;
                fFirstClickX = Input.mousePosition.x;
            }
        }
        else
        {
            // This branch runs on the release frame because GetMouseButton is already false then,
            // so the end x is recorded wherever the button comes up, even above maxClickSpace.
            if (Input.GetMouseButtonUp(0))
            {
                fTouchEndX = Input.mousePosition.x;
            }
        }

        // Example with RATE_DEVICES 1: a start of 500 and an end of 350 give a distance of 150,
        // which is over 100, so the swipe is leftward and tab iTabIndex + 1 is selected if it
        // exists.
        if (fFirstClickX != 0 && fTouchEndX != 0)
        {
            float fSpaceOfX = Mathf.Abs(fTouchEndX - fFirstClickX);

            if (fSpaceOfX > 100 * Constant.RATE_DEVICES)
            {
                if (fTouchEndX > fFirstClickX)
                {
                    if (iTabIndex > 0)
                    {
                        // SetSelected only switches the tab's toggle on; iTabIndex itself changes
                        // when the tab's OnChange calls the OnTo delegate that Init registered.
                        viewStore.SetSelected(iTabIndex - 1);
                    }
                }
                else
                {
                    if (iTabIndex < arrayOfTabNameIds.Length - 1)
                    {
                        viewStore.SetSelected(iTabIndex + 1);
                    }
                }
            }

            // Both positions are cleared even when the distance was too short, so each press
            // produces at most one tab change.
            fFirstClickX = 0;
            fTouchEndX = 0;
        }
    }

    /// <summary>
    /// Each tab handler runs its first-visit analytics check, records the tab index and centres the
    /// scroll view on the matching page. The GameObject argument is not read, and
    /// ItemStoreTabWidget passes null.
    /// </summary>
    private void OnToDiamond(GameObject go)
    {
        //埋点：进入商店钻石页面（新手引导）
        UMengConstant.CheckFirstStoreTab01();

        iTabIndex = (int)StoreEnum.DIAMOND;
        viewStore.SwitchStorePage(iTabIndex);
    }
    private void OnToExchange(GameObject go)
    {
        //埋点：进入商店硬币页面（新手引导）
        UMengConstant.CheckFirstStoreTab02();

        iTabIndex = (int)StoreEnum.EXCHANGE;
        viewStore.SwitchStorePage(iTabIndex);
    }
    private void OnToExperiment(GameObject go)
    {
        //埋点：进入商店车辆页面（新手引导）
        UMengConstant.CheckFirstStoreTab03();

        iTabIndex = (int)StoreEnum.CAR_PACK;
        viewStore.SwitchStorePage(iTabIndex);
    }
    private void OnToSpecial(GameObject go)
    {
        //埋点：进入商店道具页面（新手引导）
        UMengConstant.CheckFirstStoreTab04();

        iTabIndex = (int)StoreEnum.ITEM;
        viewStore.SwitchStorePage(iTabIndex);
    }

    /// <summary>
    /// Hides every card in whichever of the four lists is non-null and skips any list that is null.
    /// </summary>
    private void HideItemAll()
    {
        if (null != m_ListForStore)
        {
            foreach (var vGo in m_ListForStore)
            {
                vGo.Hide();
            }
        }

        if (null != m_ListForExchange)
        {
            foreach (var vGo in m_ListForExchange)
            {
                vGo.Hide();
            }
        }

        if (null != m_ListForCarPack)
        {
            foreach (var vGo in m_ListForCarPack)
            {
                vGo.Hide();
            }
        }

        if (null != m_ListForItem)
        {
            foreach (var vGo in m_ListForItem)
            {
                vGo.Hide();
            }
        }
    }

    /// <summary>
    /// index must be 0 to 3 because it indexes the view's tab array. Init depends on Awake having
    /// set viewStore, and it must finish before tab selection can reach the handlers.
    /// </summary>
    public void Init(AbstractController aParent, int index, CommonController aCarController)
    {
        HideLevelView();

        parentController = aParent;
        iTabIndex = index;

        controllerCar = aCarController;

        viewStore.SetNeededController(aParent, aCarController);

        // The card list is static, so it is replaced here; this keeps corner marks from an earlier
        // store instance out of later refreshes.
        ItemStoreGoodsWidget.ListOfItems = new BetterList<ItemStoreGoodsWidget>();

        // Page i receives the entries of the type matching StoreEnum value i. An unknown type name
        // yields an empty array, which leaves that page empty.
        ShopInfo[] aInfos = ShopInfoModel.GetShopInfoArray(ShopInfo.TypeEnum.diamond.ToString());
        for (int i = 0; i < aInfos.Length; i++)
        {
            ItemStoreGoodsWidget.Create4Scroll(parentController, viewStore.viewScroolWidget[0], aInfos[i], i, aInfos.Length);
        }

        aInfos = ShopInfoModel.GetShopInfoArray(ShopInfo.TypeEnum.exchange.ToString());
        for (int i = 0; i < aInfos.Length; i++)
        {
            ItemStoreGoodsWidget.Create4Scroll(parentController, viewStore.viewScroolWidget[1], aInfos[i], i, aInfos.Length);
        }

        aInfos = ShopInfoModel.GetShopInfoArray(ShopInfo.TypeEnum.carpack.ToString());
        for (int i = 0; i < aInfos.Length; i++)
        {
            ItemStoreGoodsWidget.Create4Scroll(parentController, viewStore.viewScroolWidget[2], aInfos[i], i, aInfos.Length);
        }

        aInfos = ShopInfoModel.GetShopInfoArray(ShopInfo.TypeEnum.item.ToString());
        for (int i = 0; i < aInfos.Length; i++)
        {
            ItemStoreGoodsWidget.Create4Scroll(parentController, viewStore.viewScroolWidget[3], aInfos[i], i, aInfos.Length);
        }

        // The delegates are registered before SetSelected so that the initial selection can reach
        // its OnTo handler and recentre the scroll view.
        viewStore.SetDelegate((int)StoreEnum.DIAMOND, OnToDiamond);
        viewStore.SetDelegate((int)StoreEnum.EXCHANGE, OnToExchange);
        viewStore.SetDelegate((int)StoreEnum.CAR_PACK, OnToExperiment);
        viewStore.SetDelegate((int)StoreEnum.ITEM, OnToSpecial);

        viewStore.SetSelected(index);
    }

    public override void Back(GameObject go)
    {
        ShowLevelView();

        GameObject goRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if(null != goRoot && null != goRoot.GetComponent<PrimaryView>())
        {
            goRoot.GetComponent<PrimaryView>().UpdateBtnCharge(go);
        }

        // Every object tagged TitleBarInfo must carry a TitleBarInfoWidget, otherwise the
        // RefreshGas call throws.
        GameObject[] goTiles = GameObject.FindGameObjectsWithTag("TitleBarInfo");
        if (goTiles != null && goTiles.Length > 0)
        {
            foreach (var vGo in goTiles)
            {
                vGo.GetComponent<TitleBarInfoWidget>().RefreshGas();
            }
        }

        // The car view is re-enabled in every case but shown again only when IsNeedSwitchCarView
        // says so; Remove comes last, after all the refreshes.
        if(null != controllerCar)
        {
            controllerCar.EnableView();
            if(IsNeedSwitchCarView())
            {
                controllerCar.ShowCarView();
            }
        }

        Remove();
    }

    /// <summary>
    /// Requires an object tagged PanelRoot. The store is placed under that object's parent with its
    /// local position, scale and rotation copied, so it covers the same spot. Init runs before
    /// PushView, so the controller is filled in before the parent tracks it.
    /// </summary>
    public static StoreController Create(AbstractController aParent, int index, CommonController aCarController)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewStore"));

        GameObject goPanelRoot = GameObject.FindGameObjectWithTag("PanelRoot");

        go.transform.parent = goPanelRoot.transform.parent;

        go.transform.localPosition = goPanelRoot.transform.localPosition;

        go.transform.localScale = goPanelRoot.transform.localScale;

        go.transform.localEulerAngles = goPanelRoot.transform.localEulerAngles;

        go.GetComponent<StoreController>().Init(aParent, index, aCarController);

        aParent.PushView(go.GetComponent<StoreController>());

        return go.GetComponent<StoreController>();
    }

    /// <summary>
    /// Write-only switch for swipe tracking; see flagOfUpdate.
    /// </summary>
    public bool IsSwitchSceneView
    {
        set
        {
            flagOfUpdate = value;
        }
    }
}
