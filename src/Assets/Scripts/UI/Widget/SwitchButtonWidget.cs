using UnityEngine;

public class SwitchButtonWidget : AbstractWidget
{
}
