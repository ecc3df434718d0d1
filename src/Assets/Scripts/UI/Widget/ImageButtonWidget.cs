using UnityEngine;

public class ImageButtonWidget : AbstractWidget
{
}
