using UnityEngine;

public class SwitchScaleWidget : AbstractWidget
{
}
