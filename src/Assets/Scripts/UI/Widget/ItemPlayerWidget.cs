using UnityEngine;

public class ItemPlayerWidget : AbstractWidget
{
}
