using UnityEngine;

public class RaceStatusRaceing : RaceStatusItem
{
}
