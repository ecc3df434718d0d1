/*
 * Help panel whose Start fills the grid with thirteen question-and-answer items, indexes 0 to 12,
 * through ItemQAWidget.Create. Init only adapts the layout.
 */
using UnityEngine;

public class ItemHelpWidget : AbstractWidget
{
	public GameObject grid;
	
	void Awake()
	{
	}

	public override void Start()
	{
		// 必须在Start中初始化
		UMengConstant.CheckFirstHelpView();
		for (int i = 0; i < 13; i++) {
			ItemQAWidget.Create(grid, i);
		}
	}

	public void Init()
	{
		AdaptView();
	}
	
	/// <summary>
	/// Places the panel under fathre at local origin with fathre's scale and rotation, then runs
	/// Init.
	/// </summary>
	public static ItemHelpWidget Create(GameObject fathre)
	{
		GameObject gameObj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemHelp"));
		gameObj.transform.parent = fathre.transform;
		gameObj.transform.localPosition = new Vector3(0, 0, 0);
		gameObj.transform.localScale = fathre.transform.localScale;
		gameObj.transform.localEulerAngles = fathre.transform.localEulerAngles;
		ItemHelpWidget created = gameObj.GetComponent<ItemHelpWidget>();
		created.Init();
		
		return created;
	}
}
