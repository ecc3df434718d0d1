/*
 * One level tile in a chapter page's three-by-three grid. Init stores the level, its slot and the
 * callback, then Render fits the tile to the level's mode and lock state by editing or destroying
 * child objects. Clicking an unlocked tile hides the main panel and opens the level detail after a
 * short delay. Unlock and HighLight add the marks for newly opened levels.
 */
using UnityEngine;

public class ItemLevelWidget : AbstractWidget {
    private LevelInfo _data;
    private int _index;
    private UIEventListener.VoidDelegate delegateObject;
    private UITexture _shineTex;

    public UISprite bg, bgLevel, levelName, tagMode;
    public UILabel labelLevelName;
    public GameObject disableBg;
    public ItemMedalListWidget itemMedalList;

    private static Color BG_LEVEL_SELECTED_COLOR = new Color(0, 1.0f, 1.0f);
    private static Color BG_LEVEL_SPECIAL_COLOR = new Color(1, 1, 0f, 0.8f);

    private void Awake() {
        SetDelegate(OnLevelClick);
    }

    public override void Start() {
    }

    /// <summary>
    /// Career tiles show the level and chapter names, while special tiles are restyled as a
    /// centered banner using the career level's name. Unlocked levels then get Unlock and their
    /// medal count; locked levels lose the medal row.
    /// </summary>
    private void Render(LevelInfo data) {
        if (data != null) {
            bg.spriteName = data.bg;
            if (data.career) {
                labelLevelName.text = data.name + " " + i18n.GetString(data.chapter.nameID);
                bgLevel.width = labelLevelName.width + 16;
                levelName.spriteName = data.chapter.icon;
                // The mode tag stays only on the currently selected level; other career tiles
                // destroy it.
                if (LevelInfoModel.selectedLevelInfo == null || data.index != LevelInfoModel.selectedLevelInfo.index) {
                    Destroy(tagMode.gameObject);
                } else {
                    tagMode.gameObject.SetActive(true);
                }
            } else if (data.special) {
                bgLevel.gameObject.SetActive(true);
                bgLevel.pivot = UIWidget.Pivot.Center;
                bgLevel.transform.localPosition = new Vector3(0, 0, 0);
                bgLevel.spriteName = "bg_pure";
                bgLevel.width = bg.width;
                bgLevel.color = BG_LEVEL_SPECIAL_COLOR;
                Destroy(tagMode.gameObject);
                labelLevelName.color = new Color(0, 0, 0);
                labelLevelName.pivot = UIWidget.Pivot.Center;
                labelLevelName.transform.localPosition = new Vector3(0, -2, 0);
                labelLevelName.text = i18n.GetString(_data.careerLevel.nameID);
                Destroy(levelName.gameObject);
            }

            if (!data.locked) {
                Unlock();
                itemMedalList.SetMedal(data.medal);
            } else {
                Destroy(itemMedalList.gameObject);
            }
        } else {
            bg.alpha = 0;
            // Empty slot: the background is hidden and every transform returned from index 2 on is
            // destroyed, so the first two entries survive.
            Transform[] tts = gameObject.GetComponentsInChildren<Transform>();
            for (int i = 2; i < tts.Length; i++) {
                Destroy(tts[i].gameObject);
            }
        }
    }

    private void OnLevelClick(GameObject go) {
        if (_data != null && !_data.locked)
        {
            GameObject.FindGameObjectWithTag("UIRoot").GetComponent<LevelView>().HidePanMain();
            GameSettings.curLevelInPage = _index;
            // The detail opens 0.1 s later, after the main panel has been told to hide.
            this.Invoke("ShowDetailInvoke", 0.1f);
        }
    }

    protected void ShowDetailInvoke() {
        LevelDetailController.Create(_data, delegateObject);
    }

    public void Unlock() {
        Destroy(disableBg.gameObject);
        // Modes are compared as enum names in string form. A newly unlocked career level gets the
        // selected tint and extra text from strings 496, 130 and 497. An unlocked special level
        // gets a scan effect sized from bgLevel's width.
        if (_data.levelMode.Equals(LevelInfo.LevelModeEnum.career.ToString())) {
            if (!_data.locked) {
                if (_data.newUnlock) {
                    bgLevel.color = BG_LEVEL_SELECTED_COLOR;
                    labelLevelName.text += i18n.GetString(496) + i18n.GetString(130) + i18n.GetString(497);
                }
            }
        } else if (_data.levelMode.Equals(LevelInfo.LevelModeEnum.special.ToString())) {
            if (!_data.locked) {
                ParticleConstant.ShowEffectBtnScan(gameObject, bgLevel.gameObject, labelLevelName, 0.1f, -0.2f,
                    bgLevel.width/100f*1.59f, new Vector3(-bg.width/2, 0, 0));
            }
        }
    }

    public void HighLight() {
        if (_data.levelMode.Equals(LevelInfo.LevelModeEnum.special.ToString())) {
            if (!_data.locked) {
                if (_data.newUnlock) {
                    // Clearing the new-unlock flag first makes the shine play only once per level.
                    GameSettings.SetLevelNewUnlock(_data, false);
                    _shineTex = NGUITools.AddWidget<UITexture>(gameObject);
                    _shineTex.depth = 12;
                    _shineTex.width = 280;
                    _shineTex.height = 120;
                    _shineTex.color = new Color(1f, 1f, 1f, 1f);
                    TweenAlpha tweenAlpha = _shineTex.gameObject.AddComponent<TweenAlpha>();
                    tweenAlpha.from = 1f;
                    tweenAlpha.to = 0;
                    tweenAlpha.method = UITweener.Method.EaseInOut; //EaseInOut
                    tweenAlpha.delay = 0.1f;
                    tweenAlpha.duration = 0.5f;
                    // The shine texture is removed once the fade has run: 0.1 s delay + 0.5 s
                    // duration = 0.6 s.
                    Invoke("HighLightInvoke", tweenAlpha.duration + tweenAlpha.delay);
                }
            }
        }
    }

    protected void HighLightInvoke() {
        Destroy(_shineTex.gameObject);
    }

    public ItemLevelWidget Init(LevelInfo data, int index, UIEventListener.VoidDelegate del) {
        _data = data;
        _index = index;
        delegateObject = del;
        AdaptView();
        Render(data);

        return this;
    }

    public static ItemLevelWidget Create(GameObject parent, int index, LevelInfo levelInfo, UIEventListener.VoidDelegate del) {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemLevel")) as GameObject;
        p.transform.parent = parent.transform;
        // The grid has three columns 300 apart and rows 146 apart; slot 4 sits at (0, -36) and
        // slot 8 at (300, -182).
        p.transform.localPosition = new Vector3(-300 + 300*(index%3), 
            110 - 146*(index/3), 0);
        p.transform.localScale = parent.transform.localScale;
        p.transform.localEulerAngles = parent.transform.localEulerAngles;

        return p.GetComponent<ItemLevelWidget>().Init(levelInfo, index, del);
    }
}
