/*
 * Swaps the scene's baked far lightmaps between two sets of three textures, one set for the
 * operate view and one for the background view, when CommonController switches views.
 */
using UnityEngine;

public class CommonView : AbstractView
{
    public Texture2D lightBackgroundTexture;
    public Texture2D lightBackgroundTextureL2;
    public Texture2D lightBackgroundTextureL3;

    public Texture2D lightOperatingTexture;
    public Texture2D lightOperatingTextureL2;
    public Texture2D lightOperatingTextureL3;

    // 车库镜头(拉近、还原视角), 即车辆展示的镜头
    public RotateWithMouse layerController
    {
        // Looked up on every access, so it needs a CarShowWidget on the same GameObject.
        get { return GetComponent<CarShowWidget>().cameraController; }
    }

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    public void ShowOperateView()
    {
        if (null != lightOperatingTexture && null != lightOperatingTextureL2)
        {
            // The array is edited and then assigned back, because the new textures apply only once
            // LightmapSettings.lightmaps is set; the scene needs at least three lightmap entries
            // or the indexing throws.
            LightmapData[] lightmaps = LightmapSettings.lightmaps;
            lightmaps[0].lightmapFar = lightOperatingTexture;
            lightmaps[1].lightmapFar = lightOperatingTextureL2;
            lightmaps[2].lightmapFar = lightOperatingTextureL3;
            LightmapSettings.lightmaps = lightmaps;
        }
    }

    public void ShowBackgroundView()
    {
        if (null != lightBackgroundTexture && null != lightBackgroundTextureL2)
        {
            LightmapData[] lightmaps = LightmapSettings.lightmaps;
            lightmaps[0].lightmapFar = lightBackgroundTexture;
            lightmaps[1].lightmapFar = lightBackgroundTextureL2;
            lightmaps[2].lightmapFar = lightBackgroundTextureL3;
            LightmapSettings.lightmaps = lightmaps;
        }
    }
}
