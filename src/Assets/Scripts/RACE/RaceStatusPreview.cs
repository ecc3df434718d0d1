using UnityEngine;

public class RaceStatusPreview : RaceStatusItem
{
}
