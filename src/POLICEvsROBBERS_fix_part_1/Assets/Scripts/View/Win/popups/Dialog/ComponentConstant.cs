/*
 * Builds popup dialogs from prefabs under Resources and removes them by tag. Each Create method
 * instantiates a prefab and makes it a sibling of a container, by default the PanelRoot-tagged
 * object, by copying that container's parent and local transform. It then initialises the popup's
 * view and pushes its controller onto the given AbstractController. The Remove methods find the
 * popup by its tag and destroy the object directly.
 */
using UnityEngine;

public class ComponentConstant:MonoBehaviour
{
    // 公共场景中助理的提示消息
    public GameObject robotMessage;

    public ComponentConstant()
    {
    }

    public static DialogCommonController CreateDialog(CommonController delClose, AbstractController controller, string contentText, UIEventListener.VoidDelegate delOK, UIEventListener.VoidDelegate delCancel)
    {
        // This overload always places the dialog beside the PanelRoot-tagged object.
        return CreateDialog(delClose, GameObject.FindGameObjectWithTag("PanelRoot"), controller, contentText, delOK, delCancel);
    }
    
    public static DialogCommonController CreateDialog(CommonController delClose, GameObject forbitContainer, AbstractController controller, string contentText, UIEventListener.VoidDelegate delOK, UIEventListener.VoidDelegate delCancel)
    {
        GameObject moveWidget = GameObject.Instantiate(Resources.Load("Prefab/Component/DialogCommon")) as GameObject;
        // A null container falls back to PanelRoot. If no object carries that tag, the transform
        // copy below fails on null.
        if(null == forbitContainer)
        {
            forbitContainer = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        moveWidget.transform.parent           = forbitContainer.transform.parent;
        moveWidget.transform.localPosition    = forbitContainer.transform.localPosition;
        moveWidget.transform.localScale       = forbitContainer.transform.localScale;
        moveWidget.transform.localEulerAngles = forbitContainer.transform.localEulerAngles;
        moveWidget.GetComponent<DialogCommonView>().InitDialog(delClose, contentText, delOK, delCancel);
        // With a null controller the dialog still appears but is not pushed onto any controller.
        if(null != controller)
        {
            controller.PushView(moveWidget.GetComponent<DialogCommonController>());
        }
        return moveWidget.GetComponent<DialogCommonController>();
    }

    public static AbstractController CreateAlert(CommonController delClose, AbstractController controller, string contentText, UIEventListener.VoidDelegate delOK, UIEventListener.VoidDelegate delCancel)
    {
        GameObject moveWidget = GameObject.Instantiate(Resources.Load("Prefab/Component/DialogCommon")) as GameObject;
        GameObject panelRoot  = GameObject.FindGameObjectWithTag("PanelRoot");
        moveWidget.transform.parent           = panelRoot.transform.parent;
        moveWidget.transform.localPosition    = panelRoot.transform.localPosition;
        moveWidget.transform.localScale       = panelRoot.transform.localScale;
        moveWidget.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
        moveWidget.GetComponent<DialogCommonView>().InitAlert(delClose, contentText, delOK, delCancel);
        // Unlike CreateDialog, this method has no null check, so controller must be supplied.
        controller.PushView(moveWidget.GetComponent<DialogCommonController>());
        return moveWidget.GetComponent<DialogCommonController>();
    }

    public static DialogLoadingController CreateDialogLoading(CommonController delClose, GameObject forbitContainer, AbstractController controller, string loadingText)
    {
        GameObject moveWidget = GameObject.Instantiate(Resources.Load("Prefab/Component/DialogLoading")) as GameObject;
        if (null == forbitContainer)
        {
            forbitContainer = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        moveWidget.transform.parent = forbitContainer.transform.parent;
        moveWidget.transform.localPosition = forbitContainer.transform.localPosition;
        moveWidget.transform.localScale = forbitContainer.transform.localScale;
        moveWidget.transform.localEulerAngles = forbitContainer.transform.localEulerAngles;
        moveWidget.GetComponent<DialogLoadingView>().Init(delClose, loadingText);
        // Retain is called on the loading controller before it is pushed.
        moveWidget.GetComponent<DialogLoadingController>().Retain();
        if (null != controller)
        {
            controller.PushView(moveWidget.GetComponent<DialogLoadingController>());
        }
        return moveWidget.GetComponent<DialogLoadingController>();
    }

    public static bool RemoveDialog()
    {
        // Each call finds only one DialogCommon-tagged object, so with several open only one is
        // destroyed. Destroying it here bypasses DialogCommonController's close handlers, so its
        // callbacks and the store and level re-enable calls are not made.
        GameObject dialog = GameObject.FindGameObjectWithTag("DialogCommon");
        if (null != dialog)
        {
            Destroy(dialog);
            return true;
        }
        return false;
    }

    public static bool RemoveDialogLoading()
    {
        // Works the same way for the loading popup. The Enable calls in
        // DialogLoadingController.CloseInvoke are not made on this path.
        GameObject dialog = GameObject.FindGameObjectWithTag("DialogLoading");
        if (null != dialog)
        {
            Destroy(dialog);
            return true;
        }
        return false;
    }
}
