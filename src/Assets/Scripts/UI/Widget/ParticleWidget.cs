using UnityEngine;

public class ParticleWidget : AbstractWidget
{
}
