/*
 * Shows one chapter page of a horizontally scrolled list: a grid of level tiles and, for a locked
 * chapter, a buy button whose success unlocks every level. Create places the page and stores its
 * context through the four-argument Init. The page is filled only later, when Show calls the
 * parameterless Init, which relies on index, levelView and the delegate already being set. Each
 * frame, Update compares the page's x with the scrolled panel to decide whether this page is in
 * view.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemChapterWidget : AbstractWidget {
    public GameObject iconVs;
    public GameObject lockBg;

    public UILabel unlockTxt, unlockShowTxt;

    public IconButtonWidget iconButtonWidget;
    public ImageButtonWidget closeBtn;

    private GameObject chaptersPanel;
    private LevelView levelView;
    private List<ItemLevelWidget> levelWidgetList = new List<ItemLevelWidget>();
    private int index;
    private UIEventListener.VoidDelegate delegateObject;
    private bool init;
    private ChapterInfo chapterInfo;
    private bool isCurChapter;
    /// <summary>
    /// Counts tip refreshes while the page stays in view. Zero means the page has just come into
    /// view, and the count is reset when the page leaves.
    /// </summary>
    private int updateCount;

    public override void Start() {
        base.Start();
    }

    public void Init() {
        List<LevelInfo> chapter = LevelInfoModel.GetLevelPageList(index);
        int levelCount = chapter.Count;
        // At most nine slots are filled, matching the three-by-three grid of
        // ItemLevelWidget.Create; slots beyond the chapter's level count get no tile.
        for (int i = 0; i < 9; i++) {
            LevelInfo levelInfo = null;
            if (i < levelCount) {
                levelInfo = chapter[i];
                ItemLevelWidget itemLevelWidget = ItemLevelWidget.Create(gameObject, i, levelInfo, delegateObject);
                levelWidgetList.Add(itemLevelWidget);
            }
        }
        
        // The chapter is read from the first level, so the page list must hold at least one level.
        chapterInfo = chapter[0].chapter;
        int curChapterIndex = LevelInfoModel.GetLevelPageIndexByChapterId(chapterInfo.name);
        if (index == curChapterIndex) {
            isCurChapter = true;
        }
        if (chapterInfo.locked) {
            // A locked chapter widens the buy button's collider and the lock background by the
            // same width factor and fixes the background height at 700. A click then goes to
            // OnBuy.
            iconVs.GetComponent<BoxCollider>().size = Vector3.Scale(iconVs.GetComponent<BoxCollider>().size, new Vector3(Constant.BOX_WIDTH_SCALE, 1f, 1f));
            lockBg.GetComponent<UIWidget>().width = Mathf.RoundToInt(lockBg.GetComponent<UIWidget>().width*Constant.BOX_WIDTH_SCALE);
            lockBg.GetComponent<UIWidget>().height = 700;
            unlockTxt.text = i18n.GetString(137);
            unlockShowTxt.text = i18n.GetString(138);
            iconButtonWidget.ShowCurrencyContent(chapterInfo.vs);
            UIEventListener.Get(iconVs).onClick = OnBuy;
        } else {
            // An unlocked chapter needs no buy button, so it is removed at once.
            DestroyImmediate(iconVs);
        }

        init = true;
    }

    private void OnBuy(GameObject icoBtnGo) {
        BuyInfoModel.Buy(chapterInfo.vs, i18n.GetString(chapterInfo.name), levelView.GetComponent<LevelController>(), ShowSuccessToast, null);
    }

    /// <summary>
    /// Purchase callback. It logs the event with the chapter's position, unlocks every level of the
    /// chapter in settings, then hands the chapter name to the level view.
    /// </summary>
    private void ShowSuccessToast(string str) {
        UMengConstant.OnEvent("Exchange", string.Format("Chapter_{0}", Utils.FormatDoubleDigit(LevelInfoModel.chapters.IndexOf(chapterInfo.name))));
        LevelInfo[] chapter = LevelInfoModel.GetChapterArray(chapterInfo.name);
        foreach (LevelInfo levelInfo in chapter) {
            GameSettings.UnlockLevel(levelInfo);
        }
        levelView.UnlockChapter(chapterInfo.name);
    }

    public void Unlock() {
        DestroyImmediate(iconVs);
        foreach (ItemLevelWidget itemLevelWidget in levelWidgetList) {
            itemLevelWidget.Unlock();
        }
    }

    void Update() {
        float x1 = transform.localPosition.x;
        // The page counts as in view while the panel's negated x is within 500 of the page's x.
        // With the page at 960 and the panel at -900, 900 lies inside 460 to 1460.
        float limitMin = x1 - 500.0f;
        float limitMax = x1 + 500.0f;
        float x2 = -chaptersPanel.transform.localPosition.x;
        if (x2 >= limitMin && x2 <= limitMax) {
            GameSettings.priLevelCountIndex = index;
            // On the first in-view frame: the title effect plays only for the current chapter, the
            // tip is refreshed once, and levels are highlighted unless a recent level is
            // remembered or the view came from home.
            if (updateCount == 0) {
                if (isCurChapter) {
                    levelView.ShowTitleEffect();
                }
                levelView.UpdateIndexTip();
                if (string.IsNullOrEmpty(GameSettings.recentLevelName) && !levelView.fromHome) {
                    HighlightLevel();
                }
                updateCount++;
            }
            // Once the panel has settled within 5 units of the page, the tip is refreshed on later
            // frames until the counter passes 5.
            if (x2 >= x1 - 5f && x2 <= x1 + 5f && updateCount <= 5) {
                levelView.UpdateIndexTip();
                updateCount++;
            }
        } else {
            CancelInvoke("UpdatePageInfo");
            updateCount = 0;
        }
    }

    protected void UpdatePageInfo() {
        levelView.UpdateIndexTip();
        updateCount++;
    }

    public void HighlightLevel() {
        foreach (ItemLevelWidget itemLevelWidget in levelWidgetList) {
            itemLevelWidget.HighLight();
        }
    }

    public void OnFinished() {
        GameSettings.priLevelCountIndex = index;
        levelView.UpdateIndexTip();
    }

    public void OnDragFinished() {
        levelView.itemGrid.GetComponent<UICenterOnChild>().Recenter();
    }

    public override void Show() {
        if (!gameObject.activeSelf) {
            gameObject.SetActive(true);
        }
        if (!init) {
            Init();
        }
    }

    public void Init(GameObject chaptersPanel, LevelView levelView, int index, UIEventListener.VoidDelegate del) {
        this.chaptersPanel = chaptersPanel;
        this.levelView = levelView;
        this.index = index;
        delegateObject = del;
    }

    public static ItemChapterWidget Create(LevelView levelView, GameObject parent, int index, UIEventListener.VoidDelegate del) {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemChapter")) as GameObject;
        p.transform.parent = parent.transform;
        // Pages are laid out 960 units apart, scaled by the screen ratio.
        p.transform.localPosition = new Vector3(960 * index * Constant.SCALE_RATIO, 0, 0);
        p.transform.localScale = parent.transform.localScale;
        p.transform.localEulerAngles = parent.transform.localEulerAngles;
        // The scrolled panel is the parent's parent; Update reads its x.
        p.GetComponent<ItemChapterWidget>().Init(parent.transform.parent.gameObject, levelView, index, del);
        return p.GetComponent<ItemChapterWidget>();
    }

    public List<ItemLevelWidget> ItemLevelWidgetList {
        get { return levelWidgetList; }
    }

    public ChapterInfo ChapterInfo {
        get { return chapterInfo; }
    }
}
