using UnityEngine;

public class RaceUI_Mode : MonoBehaviour
{
}
