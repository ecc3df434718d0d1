/*
 * Runs a traffic car in the opposite direction. It swaps the start indices and walks the waypoints
 * backward through GetPrevWaypoint, calling OnEndOfTheWay when none is left. It also plays a
 * single passing sound, picked by car size, once the player comes close.
 */
using UnityEngine;

public class TCar_R : TCar
{
	private bool hasPlayedCloseSound;

	protected override void FindStartLocation()
	{
		base.targetWaypointIndex = this.trafficInfo.wayPointIndex;
		// Reverses TCar's setup: the traffic info index is the target, and the next index,
		// wrapping to 0, is the current one.
		base.currentWaypointIndex = base.targetWaypointIndex + 1;
		if (base.currentWaypointIndex >= base.raceTrack.wayPointCount)
		{
			base.currentWaypointIndex = 0;
		}
	}

	protected override bool MoveNextWaypoint()
	{
		float sqrMagnitude = Vector3.SqrMagnitude(this.cachedTransform.position - base.targetWaypointPosition);
		bool result;
		if (sqrMagnitude <= 25f)
		{
			base.currentWaypointIndex = base.targetWaypointIndex;
			int prevWaypoint = base.raceTrack.GetPrevWaypoint(this);
			// The same index coming back means there is no earlier waypoint, so the route has
			// ended.
			if (prevWaypoint != base.targetWaypointIndex)
			{
				base.targetWaypointIndex = prevWaypoint;
				this.OnTargetWaypointChanged();
				result = true;
			}
			else
			{
				base.OnEndOfTheWay();
				result = false;
			}
		}
		else
		{
			result = false;
		}
		return result;
	}

	public override void Update()
	{
		base.Update();
		if (!this.hasPlayedCloseSound)
		{
			float sqrMagnitude = Vector3.SqrMagnitude(this.cachedTransform.position - base.raceMgr.playerCar.cachedTransform.position);
			// The distance threshold grows with the player's speed: at speed 50 it is 50*50*0.007
			// = 17.5 squared units, about 4.2 units.
			if (sqrMagnitude < base.raceMgr.playerCar.speed * base.raceMgr.playerCar.speed * 0.007f)
			{
				this.hasPlayedCloseSound = true;
				SoundController.SoundType type;
				if (this.IsSmallCar())
				{
					type = SoundController.SoundType.AUDIO_SMALLCAR;
				}
				else
				{
					type = SoundController.SoundType.AUDIO_BIGCAR;
				}
				base.raceMgr.raceSound.PlayToolSound(type);
			}
		}
	}

	private void OnDisable()
	{
	}
}
