/*
 * Shows an assistant portrait with a chat bubble that types its text out over time. Create
 * instantiates the ItemAssistant prefab under a parent, or under the object tagged PanelRoot if
 * none is given. Init then sizes the background, raises the depths by the given offset and picks a
 * layout from the start position. PrintChat stores the text, resets cur_index and starts a
 * repeating PrintChatInvoke timer that reveals more of it on each tick. PrintChatImmediately
 * cancels that timer and shows the whole text, so str_chat and cur_index are state shared by all
 * three.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class ItemAssistantWidget : AbstractWidget {

	private const int WIDTH = 320;
	private const int HEIGHT = 380;

	public static Vector3 POS_INTRU_LEFT = new Vector3(-510, -160, 0);
	public static Vector3 POS_INTRU_DOWN = new Vector3(-120, -80, 0);
	public static Vector3 POS_INTRU_RIGHT = new Vector3(190, -160, 0);
	public static Vector3 LEFT { get { return POS_INTRU_LEFT; } }
	public static Vector3 btm { get { return POS_INTRU_DOWN; } }
	public static Vector3 RIGHT { get { return POS_INTRU_RIGHT; } }
	public static Vector3 right { get { return POS_INTRU_RIGHT; } }
	public static Vector3 in_time { get { return POS_INTRU_LEFT; } }
	public static float TIME_WRITE_SPLIT = 0.05f;
	
	public UISprite sp_bg;
	public GameObject photoObject;
	public UISprite sp_jiantou;
	public UILabel label_chat;
	public UIWidget anchor;		//升级光效跟随的控件
	private string str_chat;

	private int cur_index = 0;  //当前截取长度


	// Use this for initialization
	public override void Start () 
	{
		base.Start();
	}
	
	Vector3 offset = new Vector3(-19, 0, 0);
	public ItemAssistantWidget Init(int depth, Vector3 vec3Pos, string str_photoName, bool ifShowArrow, UIEventListener.VoidDelegate fClickCallback)
	{
		sp_bg.width = WIDTH;
		sp_bg.height = HEIGHT;
		sp_bg.depth += depth;

		if(null != str_photoName)
		{
			label_chat.text = str_photoName;
			photoObject.GetComponent<UISprite>().depth += depth;
			sp_jiantou.depth += depth;
			label_chat.depth += depth;
			
			if(ifShowArrow)
			{
				sp_jiantou.gameObject.SetActive(true);
			}
			else
			{
				sp_jiantou.gameObject.SetActive(false);
			}
		}
		else
		{
			Destroy(photoObject);
		}

		// This is exact vector equality, so only a position equal to one of the preset static
		// positions picks a special layout; any other position keeps the prefab layout.
		if(vec3Pos.Equals(POS_INTRU_DOWN))
		{
			int iHeightHalf = sp_bg.height / 2;
			sp_bg.pivot = UIWidget.Pivot.BottomLeft;
			sp_bg.transform.localPosition = sp_bg.transform.localPosition + new Vector3(0, iHeightHalf, 0);
			photoObject.transform.localPosition = photoObject.transform.localPosition + new Vector3(0, iHeightHalf, 0);
			this.GetComponent<BoxCollider>().center += new Vector3(0, iHeightHalf, 0);
			// The background, photo and collider centre are raised by half the height (190) and
			// the root is lowered by the same amount, which cancels out for those children.
			this.transform.localPosition = this.transform.localPosition - new Vector3(0, iHeightHalf, 0);
			this.GetComponent<BoxCollider>().enabled = false;
		}
		else if(vec3Pos.Equals(POS_INTRU_LEFT))
		{
			SwitchWidget sw = this.gameObject.AddComponent<SwitchWidget>();
			// The adapt flag is handed to the SwitchWidget and cleared on this widget.
			sw.needAdapt = this.needAdapt;
			if(this.needAdapt)
			{
				this.needAdapt = false;
			}
			// 打开动画
			sw.switchType = true;
			// 打开屏幕坐标（屏幕左下角坐标）
			sw.to = POS_INTRU_LEFT;
			// 在关闭状态时，屏幕坐标左上角
			sw.from = new Vector3(-1200, this.transform.localPosition.y, 0);
		}

		sp_bg.transform.localPosition = sp_bg.transform.localPosition + offset;

		SetDelegate(fClickCallback);

		if(null == fClickCallback)
		{
			// Without a callback the collider is switched off, so the widget takes no clicks.
			this.GetComponent<BoxCollider>().enabled = false;
		}
		
		return this;
	}
	
	public static ItemAssistantWidget Create(GameObject goParent, int depth, Vector3 vec3Pos, string str_photoName = null, bool ifShowArrow = false, UIEventListener.VoidDelegate fClickCallback = null)
	{
		// 生成界面
		GameObject widget = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemAssistant"));
		if (null == goParent) {
			goParent = GameObject.FindGameObjectWithTag("PanelRoot");
		}
		widget.transform.parent = goParent.transform;		
		widget.transform.localPosition = vec3Pos;	
		widget.transform.localScale = goParent.transform.localScale;
		widget.transform.localEulerAngles = goParent.transform.localEulerAngles;
		return widget.GetComponent<ItemAssistantWidget>().Init(depth, vec3Pos, str_photoName, ifShowArrow, fClickCallback);
	}

	/// <summary>
	/// 打印聊天信息
	/// </summary>
	/// <param name="str_chat">聊天信息</param>
	/// <param name="ifHideArrow">是否隐藏箭头</param>
	/// <returns>打印完成时间</returns>
	public float PrintChat(string str_chat, bool ifHideArrow)
	{		
		label_chat.text = string.Empty;
		if(!photoObject.activeSelf)
		{
			photoObject.SetActive(true);
		}
		if(ifHideArrow)
		{
			sp_jiantou.gameObject.SetActive(true);
		}
		else
		{
			sp_jiantou.gameObject.SetActive(false);
		}
		this.str_chat = str_chat;
		cur_index = 0;
		float time;
		string[] arrStr = Regex.Split(this.str_chat, "[-]", RegexOptions.IgnoreCase);
		// The pattern is a character class that matches a single hyphen, so 11 characters are
		// taken off for each '-' in the text. The duration is the remaining count times 0.05 s: 40
		// characters with two hyphens give 18 × 0.05 = 0.9 s.
		int iChatLen = this.str_chat.Length - (arrStr.Length-1)*11;
		time = iChatLen * TIME_WRITE_SPLIT;
		InvokeRepeating("PrintChatInvoke", 0.03f, TIME_WRITE_SPLIT);
		return time;
	}

	protected void PrintChatInvoke()
	{
		cur_index++;
		if(cur_index > str_chat.Length)
		{
			CancelInvoke("PrintChatInvoke");
		}
		else
		{
			// A '[' just revealed with ']' two places on is treated as a three-character tag, and
			// one with ']' seven places on as an eight-character tag, and the tag is revealed
			// whole. For "[-]ab" the first tick moves cur_index from 1 to 4 and shows "[-]a".
			if(str_chat.Substring(cur_index - 1, 1).Equals("[")
				&& str_chat.Substring(cur_index + 1, 1).Equals("]"))
			{
				cur_index = cur_index + 3;
			}
			else if(str_chat.Substring(cur_index - 1, 1).Equals("[") 
				&& str_chat.Substring(cur_index + 6, 1).Equals("]"))
			{
				cur_index = cur_index + 8;
			}
			label_chat.text = str_chat.Substring(0, Mathf.Min(cur_index, str_chat.Length));
		}
	}

	/// <summary>
	/// 立即显示所有聊天信息
	/// </summary>
	public void PrintChatImmediately()
	{
		CancelInvoke("PrintChatInvoke");
		label_chat.text = str_chat;
	}

	/// <summary>
	/// 隐藏聊天小窗口
	/// </summary>
	public void HideChat()
	{
		photoObject.SetActive(false);
	}

	/// <summary>
	/// 设置聊天信息
	/// </summary>
	/// <param name="chat">Chat.</param>
	public void SetChat(string chat)
	{
		label_chat.text = chat;
	}
}
