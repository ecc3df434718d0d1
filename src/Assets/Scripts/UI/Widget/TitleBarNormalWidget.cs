using UnityEngine;

public class TitleBarNormalWidget : AbstractWidget
{
}
