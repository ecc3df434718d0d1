/// <summary>
/// Holds one row of upgrade values as mutable fields, each exposed through a get/set property, and
/// stores a missing next id as -1. The lowercase increase… and exchange… properties are read-only
/// second names over the same six fields in declaration order, so writing ConvertSpeed also changes
/// what increaseMaxSpeed returns.
/// </summary>
public class UpgradeInfo
{
	int pid;					// 機体のID
	int level;					// 強化レベル

	float convertSpeed;			// 射撃変形速度
	float accelTime;			// 加速時間
	float limitSpeedRate;		// 制限速度の比率

	int phaseCount;				// 成長段階
	int crashLevel;				// 何時間で成長か（破損時）
	int nextId;					// 次の段階

	public UpgradeInfo(int pid, int level, float convertSpeed, float accelTime, float limitSpeedRate, int phaseCount, int crashLevel, int? nextId)
	{
		this.pid = pid;
		this.level = level;
		this.convertSpeed = convertSpeed;
		this.accelTime = accelTime;
		this.limitSpeedRate = limitSpeedRate;
		this.phaseCount = phaseCount;
		this.crashLevel = crashLevel;
		// A null nextId is stored as -1, so NextId never reports a missing value as null; for
		// example, passing null gives NextId == -1.
		this.nextId = nextId ?? -1;
	}

	// 機体のID
	public int Pid
	{
		get { return pid;  }
		set { pid = value; }
	}

	// 強化レベル
	public int Level
	{
		get { return level;  }
		set { level = value; }
	}

	// 射撃変形速度
	public float ConvertSpeed
	{
		get { return convertSpeed;  }
		set { convertSpeed = value; }
	}

	// 加速時間
	public float AccelTime
	{
		get { return accelTime;  }
		set { accelTime = value; }
	}

	// 制限速度の比率
	public float LimitSpeedRate
	{
		get { return limitSpeedRate;  }
		set { limitSpeedRate = value; }
	}

	// 成長段階
	public int PhaseCount
	{
		get { return phaseCount;  }
		set { phaseCount = value; }
	}

	// 何時間で成長か（破損時）
	public int CrashLevel
	{
		get { return crashLevel;  }
		set { crashLevel = value; }
	}

	// 次の段階
	public int NextId
	{
		get { return nextId;  }
		set { nextId = value; }
	}

	// 強化ごとの上昇値と購入情報ID
	public float increaseMaxSpeed { get { return convertSpeed; } }
	public float increaseAcceleration { get { return accelTime; } }
	public float increaseControl { get { return limitSpeedRate; } }
	public int increaseCrash { get { return phaseCount; } }
	/// <summary>
	/// exchangeInfo reads crashLevel and crashExchangeInfo reads nextId, so the latter is -1
	/// wherever the constructor got null.
	/// </summary>
	public int exchangeInfo { get { return crashLevel; } }
	public int crashExchangeInfo { get { return nextId; } }
}
