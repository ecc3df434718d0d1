using UnityEngine;

/// <summary>
/// 人机交换输入
/// </summary>
public interface UserControlInput
{
    /// <summary>
    /// 左移动
    /// </summary>
    bool Left { get; }

    /// <summary>
    /// 右移动
    /// </summary>
    bool Right { get; }

    /// <summary>
    /// 速度
    /// </summary>
    bool Up { get; }

    /// <summary>
    /// 方向盘左右角度
    /// </summary>
    float Turn { get; }

    /// <summary>
    /// 刹车
    /// </summary>
    bool Brake { get; }

    /// <summary>
    /// 漂移
    /// </summary>
    bool Drift { get; }
}
