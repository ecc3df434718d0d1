using UnityEngine;

public class TitleBarInfoWidget : AbstractWidget
{
}
