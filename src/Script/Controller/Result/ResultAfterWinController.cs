/*
 * Controls the screen shown after a won race. Create instantiates it and calls Init, which adds
 * the assistant button bar, fills the view and may start one result guide; Start later pushes the
 * controller onto its UI stack. Buttons lead to level select, to a restart, or to a paid opening
 * of the special treasure, whose reward text goes back to the view.
 */
using System;
using UnityEngine;

public class ResultAfterWinController : AbstractController
{
    private ResultAfterWinView view;
    private UIEventListener.VoidDelegate itemDelegate;
	public ResultAfterWinController()
	{
	}
    
    private void Awake ()
    {
        view = GetComponent<ResultAfterWinView>();
        view.ButtonLevelSelectDelegate = new UIEventListener.VoidDelegate (OnGotoLevelSelect);
        view.ButtonRestartDelegate = new UIEventListener.VoidDelegate (OnGotoRestart);
        view.ButtonTreasureImportantDelegate = new UIEventListener.VoidDelegate (OnOpenTreasureImportant);
    }

    private void Start ()
    {
        //这个Controller生成的时候，需要把自己算在UIStack里。
        PushView(this);
    }

        public override void Update ()
        {
            base.Update ();
        }

		private void Init(ResultInfo ri) {
            //创建动态按钮条
            ItemAssistantWidget.Create(view.buttonParent, 100, ItemAssistantWidget.btm, null, false, null);
			view.Init(ri);
            itemDelegate = new UIEventListener.VoidDelegate (OnGotoRestart);
            // Only the first matching guide is shown, checked in this order.
            if (GuideConstant.NeedShowGuideOne ())
            {
                view.ShowGuideResultReward ("ShowGuideResultRewardInvoke");
            }
            else if(GuideConstant.NeedShowGuideSimpleResultWin()) {
                view.ShowGuideResultReward ("ShowGuideSimpleResultWinInvoke");
            }
            else if (GuideConstant.NeedShowGuideThree () && LevelInfoModel.IsAssistantGuideLevel (LevelInfoModel.GetSelected ())) {
                view.ShowGuideResultReward ("ShowGuideResultReward4AssistantInvoke");
            }
        }

        private void OnGotoLevelSelect(GameObject gameObject) {
            SceneConstant.ShowCommonScene(0);
        }

        private void OnGotoRestart(GameObject gameObject) {
            SceneConstant.ShowCommonScene(1);
        }

        // 用钻石开启紫色宝箱
        private void OnOpenTreasureImportant(GameObject gameObject) {
            // The purchase is owned by this controller and has no failure callback; on success the
            // reward text is passed to view.OpenTreasureImportant.
            BuyInfoModel.Buy(view.importantBuyId, null, this, new Constant.VoidStringDelegate(view.OpenTreasureImportant), null);
        }

        public override void Back(GameObject gameObject) {
			// Back does nothing until every treasure is open; after that it restarts like the
			// restart button, since itemDelegate points at OnGotoRestart.
			if (view.IsTreasureAllOpened()) {
                itemDelegate.Invoke(gameObject);
            }
        }

        public static AbstractController Create(ResultInfo ri) {
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/View/ViewResultAfterWin"));
            // Init runs right after instantiation, before Start has pushed the controller, so
            // itemDelegate is set before the controller joins the UI stack.
            go.GetComponent<ResultAfterWinController>().Init(ri);
            return go.GetComponent<ResultAfterWinController>();
        }
}
