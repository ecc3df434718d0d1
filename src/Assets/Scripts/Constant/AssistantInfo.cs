/*
 * Describes one assistant level: the extra time it gives three power-ups, a coin value, a times
 * value, and the purchase entry that unlocks the level.
 */
using UnityEngine;

public class AssistantInfo{

	public AssistantInfo(
		int id,
		float n2o_time,float dash_time,float magnet_time,float times,
		int? buy_id){
		// In the table constructor, coin always starts at 0, a null buy_id is stored as -1, and
		// buy_info is looked up from that stored id.
		this._id = id;
		this.n2o_time = n2o_time;
		this.dash_time = dash_time;
		this.magnet_time = magnet_time;
		this.coin = 0f;
		this.times = times;
		this.buy_id = buy_id??(-1);
		this.buy_info = BuyInfoModel.GetInfo (this.buy_id);
	}

	/// <summary>
	/// This constructor sets only the five values, so id and buy_id stay 0 and buy_info stays null.
	/// </summary>
	public AssistantInfo(float n2o_time,float dash_time,float magnet_time,float coin,float times){
		this.n2o_time = n2o_time;
		this.dash_time = dash_time;
		this.magnet_time = magnet_time;
		this.coin = coin;
		this.times = times;
	}

	/// <summary>
	/// Copies the five values from info but keeps this object's own id, buy_id and buy_info.
	/// </summary>
	public void Upgrade(AssistantInfo info){
		this.n2o_time = info.n2o_time;
		this.dash_time = info.dash_time;
		this.magnet_time = info.magnet_time;
		this.coin = info.coin;
		this.times = info.times;
	}

	public BuyInfo buy_info { get{ return this._buy_info; } private set{ this._buy_info = value; } }
	public int id { get{ return this._id; } set{ this._id = value; } }
	public float n2o_time{ get{ return this._n2o_time; } set{ this._n2o_time = value; } }
	public float dash_time{ get{ return this._dash_time; } set{ this._dash_time = value; } }
	public float magnet_time{ get{ return this._magnet_time; } set{ this._magnet_time = value; } }
	public float coin{ get{ return this._coin; } set{ this._coin = value; } }
	public float times{ get{ return this._times; } set{ this._times = value; } }
	public int buy_id{ get{ return this._buy_id; } set{ this._buy_id = value; } }
	/// <summary>
	/// These are read-only aliases of the three durations under other names.
	/// </summary>
	public float nitroPlusTime{ get{ return this._n2o_time; } }
	public float superPlayTime{ get{ return this._dash_time; } }
	public float magneticTime{ get{ return this._magnet_time; } }
	//助手不延长影子道具的时间
	public float spyPlayTime{ get{ return 0f; } }

	private int _id;
	private float _n2o_time,_dash_time,_magnet_time;
	private float _coin,_times;
	private int _buy_id;
	private BuyInfo _buy_info;
}
