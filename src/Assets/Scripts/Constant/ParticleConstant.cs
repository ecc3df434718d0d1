/*
 * Creates UI light effects from prefabs under Prefab/Particle/, with one helper per effect name.
 * Every helper goes through ShowEffect, which instantiates the prefab, or makes an empty object of
 * that name when there is none. ShowEffect then puts the effect under the parent at the offset and
 * attaches a ParticleWidget holding the owner, target, offset and widget. The helpers differ only
 * in the target transform and the offset they pass, and the button scan also rescales the result.
 */
using UnityEngine;

/**
 * 界面光效: 光效预设的路径和创建
 */
public class ParticleConstant
{
    public const string PATH = "Prefab/Particle/";
    public const string EFFECT_FOCUS = "EffectFocus";
    public const string EFFECT_PROP_BG01 = "EffectPropBG01";
    public const string EFFECT_PROP_BG03 = "EffectPropBG03";
    public const string EFFECT_UPGRADE_ASSISTANT = "EffectUpgradeAssistant";
    public const string EFFECT_BTN_SCAN = "EffectBtnScan";
    public const string EFFECT_LINE = "EffectLine";
    public const string EFFECT_UPGRADE_PERFORMANCE01 = "EffectUpgradePerformance01";
    public const string EFFECT_UPGRADE_PERFORMANCE02 = "EffectUpgradePerformance02";
    public const string EFFECT_HALO_NEW = "EffectHaloNew";

    /**
     * 创建光效, 没有光效预设时是一个空的占位物体
     *
     * @param name   光效名
     * @param owner  光效所属的物体, 删除时光效一起删除
     * @param parent 光效的父节点
     * @param target 光效跟随的位置, null 时在父节点原点
     * @param widget 光效显示在该控件之上
     * @param offset 相对目标的偏移
     */
    public static GameObject ShowEffect(string name, GameObject owner, Transform parent, Transform target, UIWidget widget, Vector3 offset) {
        // Resources.Load returns null for a missing path, and the as cast also gives null when the
        // asset is not a GameObject; both cases lead to the empty object.
        GameObject prefab = Resources.Load(PATH + name) as GameObject;
        GameObject effect = null == prefab ? new GameObject(name) : (GameObject)Object.Instantiate(prefab);
        // Instantiate adds a clone suffix to the name, so the plain effect name is set again.
        effect.name = name;
        // Assigning the parent keeps the world transform, so the local position, scale and
        // rotation are reset afterwards. This places the effect at the offset in the parent's
        // space, whatever the prefab's own transform was.
        effect.transform.parent = parent;
        effect.transform.localPosition = offset;
        effect.transform.localScale = Vector3.one;
        effect.transform.localEulerAngles = Vector3.zero;
        ParticleWidget particle = effect.AddComponent<ParticleWidget>();
        particle.owner = owner;
        particle.target = target;
        particle.offset = offset;
        particle.widget = widget;
        return effect;
    }

    public static GameObject ShowEffectFocus(GameObject owner, Transform parent, UIWidget widget, Vector3? offset) {
        // widget must not be null, because its transform is read; a null offset becomes zero.
        return ShowEffect(EFFECT_FOCUS, owner, parent, widget.transform, widget, offset ?? Vector3.zero);
    }

    public static GameObject ShowEffectPropBG01(GameObject owner, Transform parent, GameObject icon, UIWidget widget) {
        return ShowEffect(EFFECT_PROP_BG01, owner, parent, icon.transform, widget, Vector3.zero);
    }

    public static GameObject ShowEffectPropBG03(GameObject owner, Transform parent, GameObject icon, UIWidget widget) {
        return ShowEffect(EFFECT_PROP_BG03, owner, parent, icon.transform, widget, Vector3.zero);
    }

    public static GameObject ShowEffectUpgradeAssistant(GameObject owner, Transform parent, UIWidget widget) {
        // Unlike the other helpers, this one accepts a null widget and then passes a null target.
        return ShowEffect(EFFECT_UPGRADE_ASSISTANT, owner, parent, null == widget ? null : widget.transform, widget, Vector3.zero);
    }

    /**
     * 按钮上的扫光
     *
     * @param scaleY 光效的高度缩放
     * @param z      光效在按钮前的距离
     * @param scaleX 光效的宽度缩放
     * @param offset 相对按钮的位置
     */
    public static GameObject ShowEffectBtnScan(GameObject owner, GameObject target, UIWidget widget, float scaleY, float z, float scaleX, Vector3 offset) {
        // The parent is the button itself and the target is null. z is added to the offset's z, so
        // an offset of (10,0,0) with z -5 becomes (10,0,-5).
        GameObject effect = ShowEffect(EFFECT_BTN_SCAN, owner, target.transform, null, widget, offset + new Vector3(0, 0, z));
        // The scale must be set after ShowEffect, which resets it to one.
        effect.transform.localScale = new Vector3(scaleX, scaleY, 1f);
        return effect;
    }

    public static GameObject ShowEffectLine(GameObject owner, Transform parent, UIWidget widget) {
        return ShowEffect(EFFECT_LINE, owner, parent, widget.transform, widget, Vector3.zero);
    }

    //重新播放光效
    public static void ResetEffectLine(GameObject owner, GameObject effect) {
        // Switching the object off and on again restarts it; a null effect is ignored.
        if (null != effect) {
            effect.SetActive(false);
            effect.SetActive(true);
        }
    }

    public static GameObject ShowEffectUpgradePerformance01(GameObject owner, Transform parent, UIWidget widget) {
        return ShowEffect(EFFECT_UPGRADE_PERFORMANCE01, owner, parent, widget.transform, widget, Vector3.zero);
    }

    public static GameObject ShowEffectUpgradePerformance02(GameObject owner, Transform parent, UIWidget widget) {
        return ShowEffect(EFFECT_UPGRADE_PERFORMANCE02, owner, parent, widget.transform, widget, Vector3.zero);
    }

    public static GameObject ShowEffectHaloNew(GameObject owner, Transform parent, GameObject icon, UIWidget widget) {
        // When there is no icon, the parent itself is the target.
        Transform target = null == icon ? parent : icon.transform;
        return ShowEffect(EFFECT_HALO_NEW, owner, parent, target, widget, Vector3.zero);
    }
}
