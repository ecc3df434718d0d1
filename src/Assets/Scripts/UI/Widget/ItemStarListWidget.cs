using UnityEngine;

public class ItemStarListWidget : AbstractWidget
{
}
