/*
 * Builds the pointing hand and hint label that sit beside a target UI object. Create instantiates
 * the ItemGuide prefab from Resources, makes it a sibling of the target, copies the parent's scale
 * and rotation, sets its depth and collider size, and then calls Init. Init keeps the hand and
 * label only when a text id is given. In that case it copies the target's click sound, adds a halo
 * effect, raises their depth, sets the text and places both according to a MASK_DIR side. The
 * global alias lets other files write MASK_DIR without the class prefix.
 */
global using MASK_DIR = ItemGuideWidget.MASK_DIR;
using UnityEngine;

public class ItemGuideWidget : AbstractWidget
{
    /// <summary>
    /// Values start at 1, so UP is 1, DOWN 2, LEFT 3 and RIGHT 4. Callers pass them cast to int,
    /// and any other int falls through to the centred default in Init.
    /// </summary>
    public enum MASK_DIR { UP = 1, DOWN, LEFT, RIGHT }

    /// <summary>
    ///  hand attach position
    /// </summary>
    public static Vector3 UP_HAND_ADD_POS = new Vector3(0f, 70f, 0f);
    /// <summary>
    /// hand rotation
    /// </summary>
    public static Vector3 UP_HAND_EULER = new Vector3(0f, 0f, 270);
    /// <summary>
    /// text attach pos
    /// </summary>
    public static Vector3 UP_TEXT_ADD_POS = new Vector3(0f, 97f, 0f);
    /// <summary>
    /// hand attach position
    /// </summary>
    public static Vector3 DOWN_HAND_ADD_POS = new Vector3(0f, -70f, 0f);
    /// <summary>
    /// hand rotation
    /// </summary>
    public static Vector3 DOWN_HAND_EULER = new Vector3(0f, 0f, 90f);
    /// <summary>
    /// text attach pos
    /// </summary>
    public static Vector3 DOWN_TEXT_ADD_POS = new Vector3(0f, -109f, 0f);

    /// <summary>
    /// hand attach position
    /// </summary>
    public static Vector3 LEFT_HAND_ADD_POS = new Vector3(-100f, 0f, 0f);
    /// <summary>
    /// hand rotation
    /// </summary>
    public static Vector3 LEFT_HAND_EULER = new Vector3(0f, 0f, 0);
    /// <summary>
    /// text attach pos
    /// </summary>
    public static Vector3 LEFT_TEXT_ADD_POS = new Vector3(-140f, -1f, 0f);

    /// <summary>
    ///  hand attach position
    /// </summary> 
    public static Vector3 RIGHT_HAND_ADD_POS = new Vector3(140f, 0f, 0f);
    /// <summary>
    ///  hand rotation
    /// </summary>
    public static Vector3 RIGHT_HAND_EULER = new Vector3(0f, 0f, 180f);
    /// <summary>
    /// text attach pos
    /// </summary>
    public static Vector3 RIGHT_TEXT_ADD_POS = new Vector3(170f, -1f, 0f);

    /// <summary>
    /// Both the hand and the label are destroyed in Init when no text id is given, so code running
    /// after Init must not rely on them.
    /// </summary>
    public GameObject hand;//手
    public UILabel textTips;//提示文字

    /// <summary>
    /// Target object passed to Init. It is exposed as parent, which returns this object rather than
    /// the transform parent.
    /// </summary>
    GameObject attach_Object;

    public override void Start()
    {
        // When the parent widget already has needScale set, this widget clears its own flag before
        // base.Start runs.
        AbstractWidget parent_widget = transform.parent.GetComponent<AbstractWidget>();
        if (null != parent_widget && parent_widget.needScale)
        {
            needScale = false;
        }
        base.Start();
    }

    public GameObject parent
    {
        get { return attach_Object; }
    }

    /// <summary>
    /// init param
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="_added_depth"></param>
    /// <param name="attach_item_effect"></param>
    /// <param name="dir"></param>
    /// <param name="text">null do not show</param>
    /// <param name="customEvent"></param>
    /// <returns></returns>
    public ItemGuideWidget Init(GameObject obj, int _added_depth = 0, UIWidget attach_item_effect = null,
        int dir = 1, int? text = null, UIEventListener.VoidDelegate customEvent = null)
    {
        this.attach_Object = obj;
        // Everything in this branch runs only when a text id is given. The click sound is copied
        // only if the target has a UIPlaySound, and the guide object must carry one itself. The
        // hand and label depths are raised by _added_depth above their prefab values.
        if (text.HasValue)
        {
            //set player sound
            if (obj.GetComponent<UIPlaySound>())
            {
                gameObject.GetComponent<UIPlaySound>().audioClip = obj.GetComponent<UIPlaySound>().audioClip;
            }

            //set have effect
            ParticleConstant.ShowEffectHaloNew(gameObject, obj.transform, null, attach_item_effect);

            //set depth
            hand.GetComponent<UIWidget>().depth += _added_depth;
            textTips.depth += _added_depth;

            //set text
            textTips.text = i18n.GetString(text.Value);

            // Each side sets the label pivot facing the target and places the hand and label at
            // fixed offsets. For RIGHT, the hand sits 140 units to the right, rotated 180 degrees.
            // The left-pivoted label starts at 170, so the text extends away from the target.
            switch (dir)
            {
                case (int)MASK_DIR.UP:
                    textTips.pivot = UIWidget.Pivot.Bottom;
                    hand.transform.localPosition = UP_HAND_ADD_POS;
                    hand.transform.localEulerAngles = UP_HAND_EULER;
                    textTips.transform.localPosition = UP_TEXT_ADD_POS;
                    break;
                case (int)MASK_DIR.DOWN:
                    textTips.pivot = UIWidget.Pivot.Top;
                    hand.transform.localPosition = DOWN_HAND_ADD_POS;
                    hand.transform.localEulerAngles = DOWN_HAND_EULER;
                    textTips.transform.localPosition = DOWN_TEXT_ADD_POS;
                    break;
                case (int)MASK_DIR.LEFT:
                    textTips.pivot = UIWidget.Pivot.Right;
                    hand.transform.localPosition = LEFT_HAND_ADD_POS;
                    hand.transform.localEulerAngles = LEFT_HAND_EULER;
                    textTips.transform.localPosition = LEFT_TEXT_ADD_POS;
                    break;
                case (int)MASK_DIR.RIGHT:
                    textTips.pivot = UIWidget.Pivot.Left;
                    hand.transform.localPosition = RIGHT_HAND_ADD_POS;
                    hand.transform.localEulerAngles = RIGHT_HAND_EULER;
                    textTips.transform.localPosition = RIGHT_TEXT_ADD_POS;
                    break;
                // Any other dir keeps the prefab's hand and label positions and only centres the
                // label pivot.
                default: //default show center
                    textTips.pivot = UIWidget.Pivot.Center;//default show center
                    break;
            }
            // customEvent is set only in the text branch, so a guide created without text gets no
            // click delegate from Init.
            SetDelegate(customEvent);
        }
        else
        {
            // Without a text id the hand and label are destroyed, and no sound, effect or delegate
            // is set.
            Destroy(hand.gameObject);
            Destroy(textTips.gameObject);
        }
        return this;
    }

    /// <summary>
    /// Adds ds_pos[0] to the hand and ds_pos[1] to the label, on top of the side offsets. It must
    /// therefore run after Init, and the array needs at least two entries. For example, a RIGHT
    /// hand at (140, 0, 0) shifted by (-60, 0, 0) ends at (80, 0, 0).
    /// </summary>
    public void AdjustPosition(Vector3[] ds_pos) {
        hand.transform.localPosition += ds_pos[0];
        textTips.transform.localPosition += ds_pos[1];
    }

    public static ItemGuideWidget Create(GameObject _attach_object,
        Vector3 _offset, int added_depth, Vector3 v3box_scale, UIWidget attach_item_effect = null,
        int _dir = (int)ItemGuideWidget.MASK_DIR.UP, int? text = null, UIEventListener.VoidDelegate customEvent = null)
    {
        GameObject guide_obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemGuide"));
        //set obj parent
        GameObject parent_gameObject = _attach_object.transform.parent.gameObject;
        // The guide becomes a sibling of the target, so _offset is in the same local space as the
        // target's own position.
        guide_obj.transform.parent = parent_gameObject.transform;
        //set pos
        guide_obj.transform.localPosition = _offset;
        //set obj scale
        guide_obj.transform.localScale = parent_gameObject.transform.localScale;
        //set obj euler
        guide_obj.transform.localEulerAngles = parent_gameObject.transform.localEulerAngles;
        //set obj depth
        guide_obj.GetComponent<UIWidget>().depth = added_depth;
        //set box collider scale, only USING IN UI
        guide_obj.GetComponent<BoxCollider>().size = v3box_scale;
        // Init receives the same added_depth that already set this widget's depth, so the hand and
        // label are raised by that amount too.
        return guide_obj.GetComponent<ItemGuideWidget>().Init(_attach_object, added_depth,
            attach_item_effect, _dir, text, customEvent);
    }
}
