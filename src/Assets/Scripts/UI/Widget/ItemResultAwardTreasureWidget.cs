using UnityEngine;

public class ItemResultAwardTreasureWidget : AbstractWidget
{
}
