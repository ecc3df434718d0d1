/*
 * A small count badge. SetValue writes a number, grays the background when the value is zero or
 * less, and resizes the background to follow the label.
 */
using UnityEngine;

public class ItemMarkCornerWidget : AbstractWidget {
    private const string GRAY_LEVEL_SPRITENAME = "bg_amount_gray";
    private const string LEVEL_SPRITENAME = "bg_amount";

    public UISprite bg;
    public UILabel levelInfo;

    private void Awake() {
        AdaptView();
    }

    public override void Start() {
    }

    public ItemMarkCornerWidget init(int baseDepth) {
        // Depths are added, not set, so each call raises them by baseDepth again.
        bg.depth += baseDepth;
        levelInfo.depth += baseDepth;
        return this;
    }

    public void SetValue(int value) {
        if (value <= 0) {
            bg.spriteName = GRAY_LEVEL_SPRITENAME;
        } else {
            bg.spriteName = LEVEL_SPRITENAME;
        }

        int old = levelInfo.width;
        levelInfo.text = value.ToString();
        int cur = levelInfo.width;
        // The background grows by the label's width change; a label going from 20 to 32 wide adds
        // 12.
        bg.width += cur - old;
    }

    public static ItemMarkCornerWidget Create(GameObject parent, Vector3 v3, int baseDepth) {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemMarkCorner")) as GameObject;
        p.transform.parent = parent.transform;
        p.transform.localPosition = v3;
        // Uses unit scale and zero rotation rather than copying the parent's, as the other Create
        // helpers do.
        p.transform.localScale = new Vector3(1f, 1f, 1f);
        p.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        return p.GetComponent<ItemMarkCornerWidget>().init(baseDepth);
    }
}
