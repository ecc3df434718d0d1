using UnityEngine;

public class ItemQAWidget : AbstractWidget
{
}
