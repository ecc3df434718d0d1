/*
 * Holds one racer's setup: ids, car level, description and driving stats. It also builds the
 * racer's CarInfo. The constructor passes CarInfoModel's entry for the car id to a new CarInfo,
 * then overwrites that object's acceleration, control, boost and price level with the given values
 * and sets its paint. UpdateCarPaint later replaces the paint with a random one for the car id.
 * The property setters change only this object's fields; none of them updates carInfo.
 */
using System;

public class PlayerInfo {
	
	private int m_nPlayerId;
	private int m_nOpponentId;
	private int m_nCarInfoId;
	
	private int m_carLevel;
	
	private string m_strDescription;
	
	private float m_fSpeed;
	private float m_fAccelerate;
	private float m_fControl;
	private float m_fBoost;
	
	private int m_nPriceLevel;
	private int m_nSpecificAbilityLevel;		// 特技等级
	
	//车辆信息
	private CarInfo m_carInfo;

	//构造函数
	public PlayerInfo( int nPlayerId, int nOpponentId, int nCarInfoId, int nCarLevel, 
	                  string strDescription, float fSpeed, float fAccelerate, float fControl, float fBoost, 
	                  int nPriceLevel,  Nullable< int > paintNum ) {
		m_nPlayerId = nPlayerId;
		m_nOpponentId = nOpponentId;
		m_nCarInfoId = nCarInfoId;
		m_carLevel = nCarLevel;
		m_strDescription = strDescription;
		m_fSpeed = fSpeed;
		m_fAccelerate = fAccelerate;
		m_fControl = fControl;
		m_fBoost = fBoost;
		m_nPriceLevel = nPriceLevel;
	
		m_carInfo = new CarInfo( CarInfoModel.GetCarInfo( nCarInfoId ) );
		// A null paintNum leaves the car unpainted; otherwise the paint is looked up by its value.
		m_carInfo.paintInfo = ( paintNum == null ) ? null : PaintInfoModel.GetPaintInfo( paintNum.Value );
		m_carInfo.acceleration = fAccelerate;
		m_carInfo.control = fControl;
		m_carInfo.boost = fBoost;
		m_carInfo.priceLevel = nPriceLevel;
	}

	public void UpdateCarPaint() {
		// Draws a random paint using the current m_nCarInfoId field.
		m_carInfo.paintInfo = PaintInfoModel.GetRandomPaint( m_nCarInfoId );
	}

	public CarInfo carInfo {
		get{ return m_carInfo; }
		set{ m_carInfo = value; }
	}

	public string Description { 
		get{ return m_strDescription; } 
		set{ m_strDescription = value; } 
	}
    
    public int PlayerId 
	{ 
		get{ return m_nPlayerId; } 
		set{ m_nPlayerId = value; } 
	}	
	
	public int OpponentId 
	{ 
		get{ return m_nOpponentId; } 
		set{ m_nOpponentId = value; } 
	}
	
	public int CarInfoId 
	{ 
		get{ return m_nCarInfoId; } 
		set{ m_nCarInfoId = value; } 
	}
	
	public int CarLevel 
	{ 
		get{ return m_carLevel; } 
		set{ m_carLevel = value; } 
	}
	
	public float Speed 
	{ 
		get{ return m_fSpeed; } 
		set{ m_fSpeed = value; } 
	}
	
	public float Acceleration		 
	{ 
		get{ return m_fAccelerate; } 
		set{ m_fAccelerate = value; } 
	}
	
	public float Control 
	{ 
		get{ return m_fControl; } 
		set{ m_fControl = value; } 
	}
	
	public float Boost 
	{ 
		get{ return m_fBoost; } 
		set{ m_fBoost = value; } 
	}

	public int PriceLevel 
	{ 
		get{ return m_nPriceLevel; } 
		set{ m_nPriceLevel = value; } 
	}

	// 对手的名字（文字ID）、头像和极速系数
	public int textId { get{ return m_carLevel; } }
	public string texScale { get{ return m_strDescription; } }
	public float ai_topSpeedScale { get{ return m_fSpeed; } }
	
}
