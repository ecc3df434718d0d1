using UnityEngine;

public class ProgressDisperseWidget : AbstractWidget
{
}
