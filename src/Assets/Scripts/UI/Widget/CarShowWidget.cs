using UnityEngine;

public class CarShowWidget : AbstractWidget
{
}
