using UnityEngine;

public class ProgressContinuousWidget : AbstractWidget
{
}
