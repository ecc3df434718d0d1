using UnityEngine;

public class ToastWidget : AbstractWidget
{
}
