/// <summary>
/// Holds one assistant chat line: an id, a scene and a method kept as plain strings that are
/// matched against the enum names, and text_id, the key passed to i18n.GetString.
/// </summary>
public class AssistantChatInfo{

	public enum MethodEnum{ random, time, rank, impact, survivor, coin, drift, general }

    public enum SceneEnum { main, upgrade, coup }

	public AssistantChatInfo(int id,string scene,string method,int text_id){
		this.id = id;
		this.scene = scene;
		this.method = method;
		this.text_id = text_id;
	}

	public int id { get{ return this._id; } set{ this._id = value; } }
	public string scene { get{ return this._scene; } set{ this._scene = value; } }
	public string method { get{ return this._method; } set{ this._method = value; } }
	public int text_id { get{ return this._text_id; } set{ this._text_id = value; } }

	private int _id;
	private string _scene, _method;
	private int _text_id;
}
