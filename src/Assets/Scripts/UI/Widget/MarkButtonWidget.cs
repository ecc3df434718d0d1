using UnityEngine;

public class MarkButtonWidget : AbstractWidget
{
}
