using UnityEngine;

public class CarFacotry
{
}
