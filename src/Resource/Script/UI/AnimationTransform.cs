using UnityEngine;

public class AnimationTransform : MonoBehaviour
{
}
