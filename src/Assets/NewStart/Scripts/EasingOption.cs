/// <summary>
/// Five easing curve choices, each pinned to a fixed integer value from 0 to 4.
/// </summary>
public enum EasingOption
{
    Linear = 0,
    OutCubic = 1,
    Bounce = 2,
    Elastic = 3,
    OutBackCubic = 4,
}
