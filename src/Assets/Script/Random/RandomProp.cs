using UnityEngine;

public class RandomProp
{
	public RaceConst.RandomProperty cnd;

	public bool ࢋ;

	public int count;

	public float cnf;

	public float cng;

	public WMCar cnh;

	public int keepTime { get { return count; } }

	public RandomProp(WMCar car, RaceConst.RandomProperty propType, int count, float duration, bool isPlayer)
	{
		cnd = propType;
		cnh = car;
		cng = 0f;
		this.count = count;
		cnf = duration;
		ࢋ = isPlayer;
	}

	public virtual void Reset()
	{
		if (0f < cng)
		{
			cng = 0f;
			EndProp();
		}
	}

	public void Refresh(int count)
	{
		this.count = count;
	}

	public float GetProgress()
	{
		return cng / cnf;
	}

	public void UpdateStatus(float deltaTime)
	{
		if (0f < cng)
		{
			cng -= deltaTime;
			if (cng < 0f)
			{
				EndProp();
			}
		}
	}

	public void FireProp()
	{
		if (0 < count && cng <= 0f)
		{
			count--;
			cng = cnf;
			FirePropImp();
		}
	}

	public void EndProp()
	{
		cng = 0f;
		EndPropImp();
		cnh.FinishedRandomProperty(this);
	}

	protected virtual void FirePropImp()
	{
		Debug.Log("FirePropImp");
	}

	protected virtual void EndPropImp()
	{
		Debug.Log("StopPropImp");
	}

	public virtual void Interrupted()
	{
		cng = 0f;
	}
}
