using UnityEngine;

/// <summary>
/// The UnityWidgetBased system is a bit unnatural. Create a z-distance based on renderQ.
/// This component helps step a component up a given amount extra above it's current range.
/// </summary>
internal class SZUIRenderQueueToWidget : MonoBehaviour
{
	public UIWidget widget;
	public bool runOnlyOnce = false;		// utility not framework
	public int rendererQOffset = 3000;

	void Update ()
	{
		Renderer rend = renderer;
		
		if (widget == null) widget = GetComponent<UIWidget>();
		if (widget != null
			&& widget.drawCall != null
			&& rend != null)
		{
			int renderQ = widget.drawCall.renderQueue + rendererQOffset;
			if (renderQ > 0)
			{
				rend.sharedMaterial.renderQueue = renderQ;
			}
		}
		if (runOnlyOnce && Application.isPlaying )
		{
			this.enabled = false;
		}
	}
}
