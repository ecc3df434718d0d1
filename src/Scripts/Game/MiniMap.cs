/*
 * Draws a minimap by scrolling and rotating a map texture under the hero car and placing markers
 * for the other cars. Setup works out the texture scale and world-to-texel offsets from
 * RaceResource, then puts one marker per non-hero player under the map child. Each frame, Update
 * shifts the texture offset to the hero position and turns the map by the hero's change in yaw. It
 * then shows or hides each marker by its distance. Setup must run before Update, which reads
 * raceManager and the fields Setup fills.
 */
using UnityEngine;

public class MiniMap : MonoBehaviour {
    /// <summary>
    /// Marker height above the map, also part of the scaleX divisor.
    /// </summary>
    private const float FINALY_AISIGN= 0.1f;
    /// <summary>
    /// Compared with the squared local distance, so markers show within a radius of 5 local units.
    /// </summary>
    private const float  AI_FADEIN_DISTANCE = 25;
    
    public GameObject aiObject;
    Texture			mapRes;
    Transform		transMap;

    float	resWidth;
    float	offsetX, offsetY;
    Vector2 mapOffset;
    Vector2 mapRect;

    Material	mapMat;
    RaceManager raceManager;
    Vector3		carAngle;
    /// <summary>
    /// Indexed by player index; the hero's slot stays null and every loop skips it.
    /// </summary>
    Transform[] aiSignArray;

    float    x2yUVOffset;
    float    scaleX;
    // Use this for initialization
    public void Setup(RaceResource raceRes, RaceManager pRaceManager)
    {
        raceManager = pRaceManager;
        resWidth = raceRes.spaceWidth;
        mapRes = raceRes.mapTexture;
        if (transMap == null)
            transMap = transform.GetChild(0);
        mapMat = transMap.renderer.sharedMaterial;

        if (mapRes)
        {            
            mapMat.mainTexture = mapRes;
            // The material shows a resWidth-sized window, e.g. 256 on a 1024-wide texture gives
            // scale 0.25.
            mapRect = new Vector2(resWidth / mapRes.width, resWidth / mapRes.height);
            mapMat.mainTextureScale = mapRect;

            // Texels per world unit, e.g. (1024 − 256) / 384 = 2. offsetX and offsetY are the
            // texel position of the world origin plus half the window.
            x2yUVOffset = (mapRes.width - resWidth) / (raceRes.leftOffset + raceRes.rightOffset);
            offsetX = resWidth / 2 + raceRes.leftOffset * x2yUVOffset;
            offsetY = resWidth / 2 + raceRes.topOffset * x2yUVOffset;
        }

        GameObject	goTmp;
        int	iPlayers = RaceManager.GetPlayerCount();
        aiSignArray	= new Transform[iPlayers];
        for (int i=0; i<iPlayers; ++i)
        {
            if (i != RaceManager.heroPosition)
            {
                goTmp	= Object.Instantiate(aiObject) as GameObject;
                goTmp.transform.parent	= transMap;
                goTmp.transform.localPosition = Vector3.zero;
                goTmp.transform.localEulerAngles = Vector3.zero;
                goTmp.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                aiSignArray[i] = goTmp.transform;
            }
        }

        // Converts world distance to marker local units, e.g. 2 / (256 × 0.1) ≈ 0.078.
        scaleX = x2yUVOffset / (resWidth*FINALY_AISIGN);
	}

    void OnDestroy()
    {
        // The texture is cleared on the shared material, which other renderers of that material
        // also see.
        transMap.renderer.sharedMaterial.mainTexture = null;
        mapRes = null;
	}

    void translate(Vector2 vecPos)
    {
        float x, y;
        x = offsetX + vecPos.x * x2yUVOffset;
        y = offsetY - vecPos.y * x2yUVOffset;
        Debug.Log("translate pos:" + vecPos + "=>" + x + "," + y);

        x = (offsetX + vecPos.x * x2yUVOffset - resWidth / 2) / mapRes.width;
        y = 1 - (offsetY - vecPos.y * x2yUVOffset + resWidth / 2) / mapRes.height;
        Debug.Log("translate pos2:" + vecPos + "=>" + x + "," + y);
    }

	// Update is called once per frame
	void Update ()
    {
        Vector3 angle = raceManager.heroCar.carTransform.eulerAngles;
        // Rotates by the yaw change since last frame; carAngle starts at zero, so the first frame
        // turns by the full yaw.
        transMap.Rotate(0,carAngle.y - angle.y, 0);
        carAngle	= angle;

        Vector3 vecPos = raceManager.heroCar.carTransform.position;
        if (mapRes)
        {
            mapOffset.x = (offsetX + vecPos.x * x2yUVOffset - resWidth / 2) / mapRes.width;
            // V is flipped because world z grows while the texel row from offsetY shrinks, and the
            // half window keeps the hero centred.
            mapOffset.y = 1 - (offsetY - vecPos.z * x2yUVOffset + resWidth / 2) / mapRes.height;
            mapMat.mainTextureOffset = mapOffset;
        }
		
		//AI sign position
        if(raceManager.raceStatus != RaceStatus.Stoped)
        {
            Vector3 vec;
            int iPlayers = RaceManager.GetPlayerCount();
            for (int i = 0; i < iPlayers; ++i)
            {
                if (i != RaceManager.heroPosition)
                {
                    vec = raceManager.allCars[i].carTransform.position;
                    // Hero minus other car, scaled to local units.
                    vec.x = (vecPos.x - vec.x) * scaleX;
                    vec.z = (vecPos.z - vec.z) * scaleX;
                    vec.y = FINALY_AISIGN;
                    // With scaleX 0.078, cars 20 units apart sit at about 1.56 local units,
                    // squared 2.4, so the marker shows; beyond about 64 units it hides.
                    if(vec.sqrMagnitude < AI_FADEIN_DISTANCE)
                    {
                        aiSignArray[i].gameObject.active = true;
                        aiSignArray[i].localPosition = vec;
                    }
                    else
                    {
                        aiSignArray[i].gameObject.active = false;
                    }
                }
            } 
        }
        else
        {
            // Once the race has stopped, all markers are hidden.
            int iPlayers = RaceManager.GetPlayerCount();
            for (int i = 0; i < iPlayers; ++i)
            {
                if (i != RaceManager.heroPosition)
                {
                    aiSignArray[i].gameObject.active = false;
                }
            }
        }
	}
}
