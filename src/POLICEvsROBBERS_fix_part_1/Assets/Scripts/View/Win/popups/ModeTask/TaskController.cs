/*
 * Shows the task list popup. Create instantiates the ViewTask prefab under PanelRoot, fills it and
 * pushes the controller. Back runs the stored callback, plays the view's exit animation, and
 * removes the popup 0.2 s later.
 */
using UnityEngine;

public class TaskController: AbstractController
{
    private TaskView _view;
    private Constant.VoidVoidDelegate _delClose;

    void Awake() 
    {
        _view = this.GetComponent<TaskView>();
        _view.DelBack = this.Back;
    }

	// Use this for initialization
	void Start () 
    {
        UMengConstant.CheckFirstTaskView();
	}
    private void Init(Constant.VoidVoidDelegate delClose, Constant.VoidVoidDelegate callbackFunc)
    {
        // Create passes its delClose here as callbackFunc, so that delegate is the one Back calls.
        // Create's callbackFunc reaches each task item through the view instead.
        _delClose = callbackFunc;
        _view.Init(delClose);
    }
    public override void Back(GameObject back)
    {
        if(_delClose != null)
        {
            _delClose();
        }
        _view.MoveOut();
        Invoke("BackInvoke", 0.2f);
    }
    protected void BackInvoke()
    {
        Remove();
    }
    public static AbstractController Create(AbstractController aController, Constant.VoidVoidDelegate callbackFunc, Constant.VoidVoidDelegate delClose)
    {
        GameObject moveWidget = GameObject.Instantiate(Resources.Load("Prefab/View/ViewTask")) as GameObject;
        GameObject panelRoot  = GameObject.FindGameObjectWithTag("PanelRoot");
        // Unlike the dialogs, this popup becomes a child of PanelRoot rather than its sibling.
        moveWidget.transform.parent           = panelRoot.transform;
        moveWidget.transform.localPosition    = panelRoot.transform.localPosition;
        moveWidget.transform.localScale       = panelRoot.transform.localScale;
        moveWidget.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
        moveWidget.GetComponent<TaskController>().Init(callbackFunc, delClose);
        AbstractController controller = moveWidget.GetComponent<TaskController>();
        aController.PushView(controller);
        return controller;
    }
}
