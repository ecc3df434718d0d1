using UnityEngine;

public class ItemSignInWidget : AbstractWidget
{
}
