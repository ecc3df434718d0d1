using UnityEngine;

public class MaterialFactory
{
}
