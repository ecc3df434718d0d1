/*
 * Task list view. Awake adapts the content panel to the screen scale and sets the title, and Init
 * adds one item widget per TaskInfoData row. Start hooks the mask and back button to DelBack,
 * which TaskController sets in its own Awake.
 */
using UnityEngine;

public class TaskView: AbstractView 
{
    public GameObject _mask;
    public UILabel _title;
    public ImageButtonWidget _btnBack;
    public UIPanel _contentPanel;
    public GameObject _grid;
    public SwitchScaleWidget[] _down;

    public UIEventListener.VoidDelegate DelBack;

    void Awake()
    {
        // The y position and clip height are multiplied by Constant.yScaleInverse. For example,
        // with a factor of 0.8 a clip 500 high becomes 400.
        _contentPanel.transform.localPosition = Vector3.Scale(_contentPanel.transform.localPosition, new Vector3(1, Constant.yScaleInverse, 1));
        _contentPanel.clipRange = Vector4.Scale(_contentPanel.clipRange, new Vector4(1, 1, 1, Constant.yScaleInverse));
        _title.text = i18n.GetString(618);
    }

	// Use this for initialization
    void Start()
    {
        UIEventListener.Get(_mask).onClick = DelBack;
        _btnBack.SetDelegate(DelBack);
    }

    public void Init(Constant.VoidVoidDelegate delClose)
    {
        for (int i = 0; i < TaskInfoData.Data.Length; i++)
        {
            ItemTaskWidget.Create(_grid, i, delClose);
        }
    }

    public void MoveOut()
    {
        foreach (var down in _down)
        {
            down.Out();
        }
        TweenAlpha tween = base.gameObject.AddComponent<TweenAlpha>();
        tween.from = 1;
        tween.to = 0;
        tween.duration = 0.2f;
        tween.method = UITweener.Method.EaseOut;
    }
}
