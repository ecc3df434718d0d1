using UnityEngine;

public class ReadyGo : MonoBehaviour
{
}
