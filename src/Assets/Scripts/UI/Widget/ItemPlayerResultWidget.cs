using UnityEngine;

public class ItemPlayerResultWidget : AbstractWidget
{
}
