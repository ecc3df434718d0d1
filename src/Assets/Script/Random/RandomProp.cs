/*
 * Base for timed props. FireProp spends one charge and starts a countdown only while charges
 * remain and no countdown is running; UpdateStatus counts down each frame; EndProp clears the
 * timer, runs the subclass stop hook and tells the car. For count 2 and duration 5, one fire
 * leaves count 1 and timeLeft 5, and further fires are ignored until the timer drops below zero.
 */
using UnityEngine;

public class RandomProp
{
	public RaceConst.RandomProperty propType;

	public bool isPlayer;

	public int count;

	public float duration;

	public float timeLeft;

	public WMCar car;

	public int keepTime { get { return count; } }

	public RandomProp(WMCar car, RaceConst.RandomProperty propType, int count, float duration, bool isPlayer)
	{
		this.propType = propType;
		this.car = car;
		timeLeft = 0f;
		this.count = count;
		this.duration = duration;
		this.isPlayer = isPlayer;
	}

	public virtual void Reset()
	{
		if (0f < timeLeft)
		{
			timeLeft = 0f;
			EndProp();
		}
	}

	public void Refresh(int count)
	{
		this.count = count;
	}

	public float GetProgress()
	{
		return timeLeft / duration;
	}

	public void UpdateStatus(float deltaTime)
	{
		if (0f < timeLeft)
		{
			timeLeft -= deltaTime;
			if (timeLeft < 0f)
			{
				EndProp();
			}
		}
	}

	public void FireProp()
	{
		if (0 < count && timeLeft <= 0f)
		{
			count--;
			timeLeft = duration;
			FirePropImp();
		}
	}

	public void EndProp()
	{
		timeLeft = 0f;
		EndPropImp();
		car.FinishedRandomProperty(this);
	}

	protected virtual void FirePropImp()
	{
		Debug.Log("FirePropImp");
	}

	protected virtual void EndPropImp()
	{
		Debug.Log("StopPropImp");
	}

	/// <summary>
	/// Clears the timer without running the stop hook or telling the car.
	/// </summary>
	public virtual void Interrupted()
	{
		timeLeft = 0f;
	}
}
