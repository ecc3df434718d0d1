/*
 * A medal slot with two child versions. Each state destroys one version and activates the other:
 * version2 for earned, version1 for empty.
 */
using UnityEngine;

//勋章
public class ItemMedalWidget : AbstractWidget {
    public GameObject version1;
    public GameObject version2;

    private void Awake() {
        AdaptView();
    }

    public override void Start() {
    }

    public void SetStateGetted() {
        Destroy(version1);
        version2.SetActive(true);
    }

    public void SetStateNull() {
        Destroy(version2);
        version1.SetActive(true);
    }
}
