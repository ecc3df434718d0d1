using UnityEngine;

public class SwitchWidget : AbstractWidget
{
}
