using UnityEngine;

public class RaceStatusStoped : RaceStatusItem
{
}
