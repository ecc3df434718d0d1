/*
 * On Start, resets the scroll position of the UIDraggablePanel on its parent, which must have one.
 */
using UnityEngine;

public class ItemHelpGridWidget : AbstractWidget
{
	public override void Start()
	{
		base.Start();
		transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
	}
}
