/*
 * Acts as the scene-wide entry point for the car showroom. Awake caches the sibling CommonView,
 * CarShowWidget and ComponentConstant and publishes this object as SceneConstant.commonController.
 * Start then disables the car widget, starts background music, sets Time.timeScale back to 1 and
 * builds the scene for SceneConstant.sceneIndex. Most methods forward straight to CarShowWidget,
 * while the two view switches also choose a car and have CommonView swap the lightmaps.
 */
using UnityEngine;

public class CommonController : AbstractController
{
    public CommonView commonView;
    public CarShowWidget carShowWidget;
    public ComponentConstant popupConstant;

    public CommonController()
    {
    }

    void Awake()
    {
        commonView = GetComponent<CommonView>();
        carShowWidget = GetComponent<CarShowWidget>();
        popupConstant = GetComponent<ComponentConstant>();
        SceneConstant.commonController = this;
    }

    // Use this for initialization
    void Start()
    {
        DisableView();
        AudioUtil.PlayBackgroundMusic();
        Time.timeScale = 1.0f;
        SceneConstant.CreateScene(SceneConstant.sceneIndex);
    }

    public override void Update()
    {
        GameSettings.CheckGravitySensor();
    }

    public void EnableView()
    {
        carShowWidget.Enabled();
    }

    public void DisableView()
    {
        carShowWidget.Disabled();
    }

    public void HideCarView()
    {
        carShowWidget.Hide();
    }

    public void ShowCarView()
    {
        carShowWidget.Show();
    }

    public void CarOutView()
    {
        carShowWidget.OutView();
    }

    public void CarInView()
    {
        carShowWidget.InView();
    }

    /// <summary>
    /// Shows the selected car; ShowBackgroundView below shows the main car instead, and in both the
    /// camera is reset before the car is placed.
    /// </summary>
    public void ShowOperateView()
    {
        carShowWidget.ResetCarView4OperateView();
        carShowWidget.ShowCar(CarInfoModel.GetSelected());
        carShowWidget.ShowOperateView();
        commonView.ShowOperateView();
    }

    public void ResetFieldOfView4OperateView()
    {
        carShowWidget.ResetFieldOfView4OperateView();
    }

    public void ShowBackgroundView(Constant.FloatIntDelegate delegateAfterMove)
    {
        carShowWidget.ResetCarView4BackgroundView();
        carShowWidget.ShowCar(CarInfoModel.GetMainCarInfo());
        carShowWidget.ShowBackgroundView(delegateAfterMove);
        commonView.ShowBackgroundView();
    }

    public void ShowUpgradeView()
    {
        carShowWidget.ShowUpgradeView();
    }

    public override void Back(GameObject target)
    {
    }
}
