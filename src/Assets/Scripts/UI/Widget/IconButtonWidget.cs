using UnityEngine;

public class IconButtonWidget : AbstractWidget
{
}
