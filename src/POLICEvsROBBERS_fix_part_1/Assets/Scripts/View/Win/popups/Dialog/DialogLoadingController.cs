/*
 * Controls the loading popup. It disables the store, level and car views on Start, re-enables them
 * in Close before removing itself, and Back only logs.
 */
using UnityEngine;

public class DialogLoadingController:AbstractController
{ 
    void Awake()
    {}

    // Use this for initialization
    void Start()
    {
        DisableStoreView();
        DisableLevelView();
        DisableCarView();
    }

    public void Close()
    {
        CloseInvoke();
    }

    protected void CloseInvoke()
    {
        EnableStoreView();
        EnableLevelView();
        EnableCarView();
        Remove();
    }

    public override void Back(GameObject back)
    {
        Debug.Log("back");
    }
}
