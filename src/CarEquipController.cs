/*
 * Shows the equipment panel stacked over the garage. Create instantiates the prefab under the
 * PanelRoot-tagged object and copies that object's scale and rotation. It then gets CarController
 * and CarView from the UIRoot-tagged object, passes them to Init, and pushes the panel onto
 * CarController's view stack. Init slides the car page in and, 0.2 s later, adds an assistant and
 * then either a guide or the gift offer when some equipment is lacking. Back slides both pages
 * out, and 0.1 s later hides the equipment layout and removes the panel.
 */
using UnityEngine;

public class CarEquipController : AbstractController
{
    private AbstractController carController;
    
    private CarView carView;
    private CarEquipView carEquipView;

    private void Awake()
    {
        carEquipView = GetComponent<CarEquipView>();
        carEquipView.getMore = GetMore;
    }

    private void Start()
    {
        UMengConstant.CheckFirstCarEquipView();
    }
    
    private void GetMore(GameObject go)
    {
        // The dialog is hidden while the gift for id 0 is open at price 0. The success callback
        // refreshes the equipment list, and both callbacks show the dialog again.
        carEquipView.Show4Gift();
        GiftController.Create(null, carController, 
                              GiftInfoModel.GetGiftInfoById(0),
        	                  0, carEquipView.UpdateEquipInfo, carEquipView.Hide4Gift,
        	                  carEquipView.shopBtn.transform.localPosition);
    }

    private void Init(AbstractController control, CarView carControl, UIEventListener.VoidDelegate del)
    {
        carController = control;
        carView = carControl;
        
        carView.switchCarPage.GetComponent<SwitchWidget>().In();
        
        // Invoke calls InitInvoke by its name after 0.2 s.
        Invoke("InitInvoke", 0.2f);

        // These run before CarEquipView.Start, because Create calls Init right after Instantiate,
        // so Start binds the back delegate that is set here.
        carEquipView.onBackEquip = del;
        carEquipView.InitEquipList(carController);
    }

    protected void InitInvoke()
    {
        ItemAssistantWidget.Create(gameObject,
            (int)GameSettings.CarAssistMessageEnume.HELP_EQUIP,
            ItemAssistantWidget.btm);

        if (GuideConstant.NeedShowGuideSimpleCarEquip())
        {
            SimpleCarEquipGuide.Create(null, 0, carEquipView);
        }
        else if (EquipInfoModel.IsAnyEquipLack())
        {
            GetMore(null);
        }
    }
    
    public override void Back(GameObject del)
    {
        MoveOut4Car();
        
        Invoke("BackInvoke", 0.1f);
    }

    protected void BackInvoke()
    {
        GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().Hide4Equip();
        
        Remove();
    }

    public static GameObject Create(UIEventListener.VoidDelegate fun)
    {
        GameObject prefab = (GameObject) Instantiate(Resources.Load("Prefab/View/ViewCarEquip"));
        
        GameObject rootControl = GameObject.FindGameObjectWithTag("UIRoot");
        GameObject panelRootControl = GameObject.FindGameObjectWithTag("PanelRoot");
        prefab.transform.parent = panelRootControl.transform;
        SwitchWidget switchWidget = prefab.GetComponent<SwitchWidget>();
        // With no SwitchWidget the panel sits at the panel root's position. Otherwise it starts at
        // the widget's bottomPosition.
        if (null == switchWidget)
        {
            prefab.transform.localPosition = panelRootControl.transform.localPosition;
        }
        else
        {
            prefab.transform.localPosition = switchWidget.bottomPosition;
        }
        prefab.transform.localScale = panelRootControl.transform.localScale;
        prefab.transform.localEulerAngles = panelRootControl.transform.localEulerAngles;
        
        prefab.GetComponent<CarEquipController>().Init(rootControl.GetComponent<CarController>(),
                              rootControl.GetComponent<CarView>(),
                              fun);
        AbstractController con = prefab.GetComponent<CarEquipController>();
        rootControl.GetComponent<CarController>().PushView(con);
        return prefab;
    }
    
    public void MoveOut4Car()
    {
        carView.switchCarPage.GetComponent<SwitchWidget>().Out();
        GetComponent<SwitchWidget>().Out();
    }
}
