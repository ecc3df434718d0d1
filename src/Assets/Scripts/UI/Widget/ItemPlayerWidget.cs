/*
 * One competitor card in level details, placed WIDTH units to the right per index. For the hero,
 * the head and name come from GameSettings and the car from the selected CarInfo, and player is
 * not read. Others show the player's Description and car name. UpdateHeroInfo refreshes hero cards
 * only.
 */
using UnityEngine;

/**
 * 关卡详情中的一个参赛者: 头像、名字、车辆
 */
public class ItemPlayerWidget : AbstractWidget
{
    private const int WIDTH = 130;

    public UISprite spriteHead;
    public UILabel labelName;
    public UILabel labelCar;

    private bool isMe;

    public ItemPlayerWidget Init(bool isMe, PlayerInfo player) {
        // isMe is stored first because UpdateHeroInfo checks it.
        this.isMe = isMe;
        if (isMe) {
            UpdateHeroInfo();
            labelCar.text = i18n.GetString(CarInfoModel.GetSelected().nameIndex);
        } else {
            labelName.text = player.Description;
            labelCar.text = i18n.GetString(player.carInfo.nameIndex);
        }
        return this;
    }

    //刷新玩家自己的头像和名字
    public void UpdateHeroInfo() {
        if (isMe) {
            spriteHead.spriteName = GameSettings.HeroHead;
            labelName.text = GameSettings.HeroName;
        }
    }

    public static GameObject Create(GameObject parent, int index, bool isMe, PlayerInfo player) {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemPlayer")) as GameObject;
        p.transform.parent = parent.transform;
        // Cards step right by WIDTH: index 2 sits at x 260.
        p.transform.localPosition = new Vector3(WIDTH * index, 0, 0);
        p.transform.localScale = parent.transform.localScale;
        p.transform.localEulerAngles = parent.transform.localEulerAngles;
        p.GetComponent<ItemPlayerWidget>().Init(isMe, player);
        return p;
    }
}
