using UnityEngine;

public class ItemUpgradeWidget : AbstractWidget
{
}
