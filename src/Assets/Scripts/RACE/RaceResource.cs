/*
 * Sets up a race from the objects placed in the level. Its Awake instantiates the sound, camera
 * and manager prefabs and hands itself to RaceManager.Setup. It then shapes the prop and coin
 * containers from the static RaceManager.levelConfig, which must already be set. Later the manager
 * calls NewLap and Reset, which reset whichever containers survived, checking each one for null.
 */
using UnityEngine;

/// <summary>
/// Race resource.
/// </summary>
public class RaceResource : MonoBehaviour
{

    public float spaceWidth = 160.0f;
    public float topOffset = 733.0f;
    public float leftOffset = 790.0f;
    public float rightOffset = 367.0f;

    public float cameraFarClipping = 1000.0f;
    public Transform waypointContainer;
    public Transform waypointContainerReverse;
    public PropPointManager propPointContainer;
    public CoinPointManager coinPointContainer;
    public CoinPointManager coinPointContainer2;
    public GameObject lapPlane;
    public GameObject lapPlaneReverse;
    public CheckPointManager checkpoints;
    public TrafficManager traffic;
    public Texture mapTexture;
	public GameObject raceManager;
	public GameObject raceCamera;
	public GameObject raceSound;

    private AudioClip bgmClip;
    private static string[] raceBgmPath = new string[] {"Sounds/race_music1_bgm", "Sounds/race_music3_bgm", "Sounds/race_music5_bgm"};
    void Awake(){
        GameObject soundObject = Instantiate( raceSound, transform.position, transform.rotation) as GameObject;
        SoundController soundController = soundObject.GetComponent<SoundController>();

        // 加载BGM
        int index = Random.Range(0, raceBgmPath.Length);
        // Random.Range with int bounds excludes the maximum, so one of the three paths is picked.
        bgmClip = Resources.Load(raceBgmPath[index], typeof(AudioClip)) as AudioClip;

        // The camera is instantiated before the manager because RaceManager.Setup finds it by the
        // MainCamera tag.
        GameObject cameraObject = Instantiate(raceCamera, transform.position, transform.rotation) as GameObject;
        GameObject raceObject = Instantiate( raceManager, transform.position, transform.rotation) as GameObject;
        RaceManager race = raceObject.GetComponent<RaceManager>();
        race.Setup(this,soundController);
        
        // A propButton of 0 hides the prop points; any other value is passed on as the probability
        // setting.
        if (RaceManager.levelConfig.propButton == 0)
        {
            propPointContainer.gameObject.SetActive(false);
        }
        else
        {
            propPointContainer.SetPropertiesProbilities(RaceManager.levelConfig.propButton);
        }
        Debug.Log("RaceManager.levelConfig.coinId:"+RaceManager.levelConfig.coinId);
		// At most one coin container survives. coinId 3 keeps coinPointContainer2, coinId 2 keeps
		// coinPointContainer, and any other id destroys both. The fields are nulled after
		// destruction, so the checks in NewLap, Reset and ChangeCoinpointColor skip them.
		if ( RaceManager.levelConfig.coinId!=3 )
		{
			DestroyImmediate(coinPointContainer2.gameObject);
			coinPointContainer2 = null;
		}else{
            coinPointContainer2.gameObject.SetActive(true);
        }
        if (RaceManager.levelConfig.coinId != 2)
        {
            DestroyImmediate(coinPointContainer.gameObject);
            coinPointContainer = null;
        }
        else
        {
            coinPointContainer.gameObject.SetActive(true);
        }
    }

    public void NewLap()
    {
        if (coinPointContainer)
        {
            coinPointContainer.Reset();
        }
        if (coinPointContainer2)
        {
            coinPointContainer2.Reset();
        }
		if(BarricadeManager.instance!=null){
			BarricadeManager.instance.Reset();
		}
    }

    public void Reset()
    {
        if (propPointContainer)
        {
            propPointContainer.Reset();
        }
        if (coinPointContainer)
        {
            coinPointContainer.Reset();
        }
        if (coinPointContainer2)
        {
            coinPointContainer2.Reset();
        }
        if (checkpoints != null)
        {
            checkpoints.Reset();
        }
		if(BarricadeManager.instance!=null){
			BarricadeManager.instance.Reset();
		}
        // Reset and OnDestroy both set the coin color back to white, undoing any tint applied
        // through ChangeCoinpointColor.
        ChangeCoinpointColor(Color.white);
    }
    public void ChangeCoinpointColor(Color color)
    {
        if (coinPointContainer != null)
        {
            coinPointContainer.SetMaterialColor(color);
        }
        if (coinPointContainer2 != null)
        {
            coinPointContainer2.SetMaterialColor(color);
        }
    }
    void OnDestroy()
    {
        ChangeCoinpointColor(Color.white);
    }

    public AudioClip RaceBgm
    {
        get { return bgmClip; }
    }
	#region for quest
	public void ShowPropManager(bool show){
		propPointContainer.gameObject.SetActive(show);
	}
    /// <summary>
    /// Prefers coinPointContainer. Returns null when coinId caused both containers to be destroyed.
    /// </summary>
    public CoinPointManager CurrentCoinPointContainer()
    {
        CoinPointManager p;
        if (coinPointContainer != null)
        {
            p = coinPointContainer;
        }
        else
        {
            p = coinPointContainer2;
        }
        return p;
    }
	#endregion
}
