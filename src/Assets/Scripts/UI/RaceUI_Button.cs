using UnityEngine;

public class RaceUI_Button : MonoBehaviour
{
}
