using UnityEngine;

public class RaceUI_ButtonX : MonoBehaviour
{
}
