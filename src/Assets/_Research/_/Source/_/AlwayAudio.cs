/// <summary>
/// Keeps its game object alive across scene loads, from its first frame.
/// </summary>
public class AlwayAudio : UnityEngine.MonoBehaviour
{
  

    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
}
