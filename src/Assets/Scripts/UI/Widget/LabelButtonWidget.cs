using UnityEngine;

public class LabelButtonWidget : AbstractWidget
{
}
