// Stand-in for Thinksquirrel Software's Camera Shake (ThinksquirrelSoftware.Utilities.CameraShake): not the vendor's
// script, only what the game's scripts call. Nothing is rendered here, so a shake has nothing to move.
using UnityEngine;

namespace ThinksquirrelSoftware.Utilities
{
	public class CameraShake : MonoBehaviour
	{
		// Shakes every camera with the default settings.
		public static void Shake()
		{
		}
	}
}
