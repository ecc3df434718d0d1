/*
 * Prepares a car body for racing. It finds the first descendant named Body, gives its renderer
 * per-car copies of the shared materials (tinted when paint is given), and stores the object and
 * the copies on the car. getGhostMaterials returns a one-element array holding RaceManager's ghost
 * material.
 */
using UnityEngine;

public class MaterialFactory
{
	private const string BODY_NAME = "Body";

	// 比赛前给车身上涂装，并记下车身和它的材质（幽灵道具结束后还原）
	public static void SetupForRace(WMCar car, PaintInfo paint)
	{
		Transform[] children = car.GetComponentsInChildren<Transform>();
		// Starting at 1 skips the car's own transform, which GetComponentsInChildren includes and
		// lists first.
		for (int i = 1; i < children.Length; i++)
		{
			if (children[i].name.Equals(BODY_NAME))
			{
				Renderer body = children[i].renderer;
				Material[] materials = new Material[body.sharedMaterials.Length];
				for (int m = 0; m < materials.Length; m++)
				{
					// The copies keep the tint off other cars that share the same material asset.
					materials[m] = new Material(body.sharedMaterials[m]);
					if (paint != null)
					{
						materials[m].color = paint.ColotBegin;
					}
				}
				body.sharedMaterials = materials;
				car.carRoot = children[i].gameObject;
				car.bodyMaterials = materials;
				break;
			}
		}
	}

	// 幽灵道具时车身所用的材质
	public static Material[] getGhostMaterials()
	{
		return new Material[] { RaceManager.instance.matCarGhost };
	}
}
