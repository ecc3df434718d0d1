using UnityEngine;

public class DialogBaseWidget : AbstractWidget
{
}
