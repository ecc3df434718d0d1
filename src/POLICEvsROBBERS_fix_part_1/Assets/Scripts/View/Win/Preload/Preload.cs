/*
 * Player data must be loaded before switching scenes, because later screens read it.
 */
using UnityEngine;

// 预载场景: 读入玩家数据和设置, 然后进入公共场景的主界面
public class Preload : MonoBehaviour 
{
    void Start()
    {
        GameSettings.LoadData();
        SceneConstant.ShowCommonScene((int)SceneConstant.SceneIndex.LOAD);
    }
}
