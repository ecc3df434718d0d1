/*
 * Holds the store screen's UI references and carries out controller requests. Tabs get their
 * labels, selection and click delegates by index, and SwitchStorePage centres the scroll view on
 * one page; both arrays follow StoreController.StoreEnum order.
 */
using UnityEngine;

public class StoreView : AbstractView
{
    public TitleBarInfoWidget viewTitle;
    public ItemStoreTabWidget[] viewTab;
    public GameObject viewScrollView;
    public GameObject viewPanal;

    public GameObject[] viewScroolWidget;

    public UICenterOnChild uiCenterOnChild;

    private void Awake()
    {
        for (int i = 0; i < viewTab.Length; i++)
        {
            // arrayOfTabNameIds holds four ids, so a prefab with more than four tabs would throw
            // here.
            viewTab[i].SetLabel(StoreController.arrayOfTabNameIds[i]);
        }
    }

    private void Start()
    {
        //埋点：进入商店页面（新手引导）
        UMengConstant.CheckFirstStoreView();
    }

    public void SetSelected(int index)
    {
        viewTab[index].Selected();
    }

    public void SetDelegate(int index, UIEventListener.VoidDelegate aDel)
    {
        viewTab[index].SetDelChange(aDel);
    }

    public void SetNeededController(AbstractController aController, CommonController aCarController)
    {
        viewTitle.SetNeededController(aController, aCarController);

        //当前为升级界面时，商店调整为最上层
        GameObject goTemp = GameObject.FindGameObjectWithTag("UIRoot");
        // The depth change happens only when the UIRoot object carries a ResultView; otherwise
        // both panels keep their prefab depth.
        if (null != goTemp && null != goTemp.GetComponent<ResultView>())
        {
            GetComponent<UIPanel>().depth = 1;
            viewPanal.GetComponent<UIPanel>().depth = 1;
        }
    }

    public void SwitchStorePage(int index)
    {
        // Recenter moves the scroll view so that this page's root becomes the centred child.
        uiCenterOnChild.closestObj = viewScroolWidget[index].transform;
        uiCenterOnChild.Recenter();
    }
}
