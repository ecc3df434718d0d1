/*
 * Adapts like any widget, then resets its parent's UIDraggablePanel, which the parent must have.
 */
using UnityEngine;

public abstract class AbstractGridWidget : AbstractWidget {
    public override void Start () {
		base.Start();
		this.transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
	}

}
