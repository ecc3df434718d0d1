/*
 * A row of medal slots. SetMedal marks the first medal slots as earned and the rest as empty, or
 * destroys the row when the count is zero or less.
 */
using UnityEngine;
using System.Collections.Generic;
public class ItemMedalListWidget : AbstractWidget {
    public List<ItemMedalWidget> medalList;

    private void Awake() {
        AdaptView();
    }

    public override void Start() {
    }

    public void SetMedal(int medal) {
        if (medal > 0) {
            // medal must not exceed the slot count; a value of 2 with 3 slots marks slots 0 and 1
            // earned and slot 2 empty.
            for (int i = 0; i < medal; i++) {
                medalList[i].SetStateGetted();
            }
            for (int i = medal; i < medalList.Count; i++) {
                medalList[i].SetStateNull();
            }
        } else {
            Destroy(gameObject);
        }
    }
}
