using UnityEngine;

public class SceneConstant
{
}
