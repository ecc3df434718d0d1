/*
 * Shows one car in the garage and moves the garage camera. ShowCar swaps the model under carRoot
 * only when a different name is wanted, then paints it. The camera moves between operate,
 * background and upgrade poses, either at once or by a linear blend over moveTime driven from
 * Update. ViewUpgrade and ViewNormal use isUpgradeView and the move timer to refuse a switch that
 * is redundant or that would interrupt a running move.
 */
using UnityEngine;

/**
 * 车库中展示的车辆和镜头: 显示选中的车, 镜头在操作视角、背景视角、升级视角间切换
 */
public class CarShowWidget : AbstractWidget
{
    public RotateWithMouse cameraController;    //车库镜头的操作
    public Transform carRoot;                   //车辆模型的父节点
    public Vector3 operateViewPosition;         //操作视角镜头的位置
    public Vector3 operateViewEuler;
    public Vector3 backgroundViewPosition;      //背景视角镜头的位置
    public Vector3 backgroundViewEuler;
    public Vector3 upgradeViewPosition;         //升级视角镜头的位置
    public Vector3 upgradeViewEuler;
    public float moveTime = 0.5f;               //镜头切换的耗时(秒)

    private GameObject currentCar;
    private bool isUpgradeView = false;

    //镜头移动
    private float moveCost = -1f;
    private Vector3 moveFromPosition, moveFromEuler, moveToPosition, moveToEuler;

    public override void Start() {
    }

    void Update() {
        if (moveCost < 0f) {
            return;
        }
        moveCost += Time.deltaTime;
        // With moveTime 0.5 and 0.2 s elapsed, percent is 0.4 and the camera is 40% of the way.
        // Clamp01 makes the last frame land exactly on the target before the timer goes back to
        // -1.
        float percent = Mathf.Clamp01(moveCost / moveTime);
        Transform cameraTransform = cameraController.carCamera.transform;
        cameraTransform.localPosition = Vector3.Lerp(moveFromPosition, moveToPosition, percent);
        // The angles are blended per component, so a move from 350 to 10 degrees turns through 180
        // rather than the short way.
        cameraTransform.localEulerAngles = Vector3.Lerp(moveFromEuler, moveToEuler, percent);
        if (percent >= 1f) {
            moveCost = -1f;
        }
    }

    //显示车辆, 没有车辆模型时是一个空的占位物体
    public void ShowCar(CarInfo carInfo) {
        string carName = CarInfo.GetNameObj2Show(carInfo.carId);
        // The same car name keeps the existing model, and only the paint is reapplied.
        if (null == currentCar || currentCar.name != carName) {
            if (null != currentCar) {
                Destroy(currentCar);
            }
            GameObject prefab = Resources.Load(carInfo.GetResourcePath()) as GameObject;
            // A missing prefab gives an empty object named carName, so later calls match it by
            // name and do not load again.
            currentCar = null == prefab ? new GameObject(carName) : (GameObject)Instantiate(prefab);
            // The name is set after Instantiate because clones get a "(Clone)" suffix, which would
            // defeat the name comparison above.
            currentCar.name = carName;
            currentCar.transform.parent = carRoot;
            currentCar.transform.localPosition = Vector3.zero;
            currentCar.transform.localEulerAngles = Vector3.zero;
            currentCar.transform.localScale = Vector3.one;
        }
        UpdateCarPaint(carInfo.currentSelectedPaint);
    }

    //换车漆
    public void UpdateCarPaint(PaintInfo paintInfo) {
        // With no paint or no car, nothing changes.
        if (null == paintInfo || null == currentCar) {
            return;
        }
        Texture2D texture = Resources.Load<Texture2D>(paintInfo.ImgPath);
        foreach (Renderer rend in currentCar.GetComponentsInChildren<Renderer>()) {
            // Reading material gives each renderer its own instance, so the prefab's shared
            // material is left untouched.
            rend.material.mainTexture = texture;
        }
    }

    public override void Show() {
        carRoot.gameObject.SetActive(true);
    }

    public override void Hide() {
        carRoot.gameObject.SetActive(false);
    }

    //镜头可以操作
    public override void Enabled() {
        cameraController.Enabled();
    }

    public override void Disabled() {
        cameraController.Disabled();
    }

    public void ResetCarView4OperateView() {
        isUpgradeView = false;
        // This snaps at once and cancels any running move.
        MoveCamera(operateViewPosition, operateViewEuler, true);
    }

    public void ResetFieldOfView4OperateView() {
        cameraController.ShowMiddleView();
    }

    public void ShowOperateView() {
        cameraController.ShowOperateView();
    }

    public void ResetCarView4BackgroundView() {
        isUpgradeView = false;
        MoveCamera(backgroundViewPosition, backgroundViewEuler, true);
        // The camera controller is given the background pose after the snap, so its view starts
        // from where the camera now is.
        cameraController.InitBackgroundView(backgroundViewPosition, backgroundViewEuler);
    }

    public void ShowBackgroundView(Constant.FloatIntDelegate delegateAfterMove) {
        cameraController.ShowBackgroundView(delegateAfterMove);
    }

    public void ShowUpgradeView() {
        cameraController.ShowUpgradeView();
    }

    /**
     * 镜头移到升级视角
     *
     * @return 已在升级视角或镜头正在移动时不切换, 返回 false
     */
    public bool ViewUpgrade(bool isImmediately) {
        // Already in the upgrade view, or a move still running, means no change and false.
        if (isUpgradeView || moveCost >= 0f) {
            return false;
        }
        isUpgradeView = true;
        MoveCamera(upgradeViewPosition, upgradeViewEuler, isImmediately);
        cameraController.ShowUpgradeView();
        return true;
    }

    /**
     * 镜头从升级视角移回操作视角
     *
     * @return 不在升级视角或镜头正在移动时不切换, 返回 false
     */
    public bool ViewNormal() {
        if (!isUpgradeView || moveCost >= 0f) {
            return false;
        }
        isUpgradeView = false;
        // The way back to the operate view is always animated.
        MoveCamera(operateViewPosition, operateViewEuler, false);
        cameraController.ShowOperateView();
        return true;
    }

    private void MoveCamera(Vector3 position, Vector3 euler, bool isImmediately) {
        Transform cameraTransform = cameraController.carCamera.transform;
        if (isImmediately) {
            // Setting -1 stops Update from overwriting the snap with an older move.
            moveCost = -1f;
            cameraTransform.localPosition = position;
            cameraTransform.localEulerAngles = euler;
        } else {
            moveFromPosition = cameraTransform.localPosition;
            moveFromEuler = cameraTransform.localEulerAngles;
            moveToPosition = position;
            moveToEuler = euler;
            moveCost = 0f;
        }
    }
}
