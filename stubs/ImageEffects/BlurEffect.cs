// Stand-in for Unity's Standard Assets image effect BlurEffect (a camera component): not the vendor's script, only
// what the game's scripts use of it. Nothing is rendered here, so the blur is only switched on and off (enabled).
using UnityEngine;

public class BlurEffect : MonoBehaviour
{
}
