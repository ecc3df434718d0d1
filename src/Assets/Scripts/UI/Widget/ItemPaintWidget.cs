/*
 * A list item that shows one paint of the selected car. Create loads the prefab, places it under
 * the parent with the parent's scale and rotation, then calls Init, which stores the index,
 * callback and level info and tints the icons. When the toggle turns on, OnChange shows the paint
 * on the car view, saves it unless it is a try paint, calls the reset callback and shows the
 * localized name.
 */
using UnityEngine;


public class ItemPaintWidget : AbstractWidget 
{
	int		index;
	public UIToggle ipActive ;
	LevelInfo levelInfo;
	CarPaintController.DelResetBtnBuy onReset;
	public UISprite icon;
	public UISprite iconTry;
	public UILabel nameTitle;
	public override void Start () {
			base.Start ();
	}


	public void Selected(){
		ipActive.value = true;
	}
	
	
	
	public void OnChange()
	{	
		if (ipActive.value) {
						CarInfo carInfo = CarInfoModel.GetSelected ();
						 // The paint is read again from the car selected now, so index must stay
						 // in range of that car's paints.
						 PaintInfo paintInfo = carInfo.paints [index];
						GameObject.FindGameObjectWithTag ("UIRoot").GetComponent<CarView> ().UpdateCarPaint (paintInfo);
						if (!paintInfo.isTry) {
								GameSettings.SetIndexCarPaint (carInfo, index);							
						}
						if (levelInfo.isClickToChangePaint) {
								carInfo.UpdatePaintCurrent (index);
						
						}
						
						// Init must run first, since onReset and levelInfo are only set there.
						onReset (paintInfo, this.index, this.transform.localPosition.x);
		
						nameTitle.gameObject.SetActive (true);
						// A negative nameKeyId means the paint has no name, so the title stays
						// hidden.
						if (paintInfo.nameKeyId >= 0) {
								nameTitle.text = i18n.GetString (paintInfo.nameKeyId);
				
						} else {
								nameTitle.gameObject.SetActive (false);
								
						}
		
				} else {
						nameTitle.gameObject.SetActive (false);
						
				}
	}
	
	
	public void Init(int index,CarPaintController.DelResetBtnBuy onReset,LevelInfo levelInfo){
		this.index = index;
		this.levelInfo = levelInfo;
		this.onReset = onReset;

		{
			PaintInfo paintInfo=CarInfoModel.GetSelected ().paints [index];
			// With the button disabled, its disabledColor, set to the paint's background colour,
			// is the colour it shows.
			GetComponent<UIButton>().enabled=false;
			GetComponent<UIButton>().disabledColor=paintInfo.colBg;
			icon.color=paintInfo.colBg;
			iconTry.color=paintInfo.colIcon;

		}
		
	}
	
	
	
	public static  ItemPaintWidget Create(GameObject parent,int index,int col,CarPaintController.DelResetBtnBuy onReset,LevelInfo levelInfo){
		GameObject obj = (GameObject) GameObject.Instantiate (Resources.Load ("Prefab/Component/ItemPaint"));
		obj.transform.parent = parent.transform;
		obj.transform.localPosition = new Vector3 (Utils.GetPositionOfList (index, col, 80), 0, 0);
		obj.transform.localScale = parent.transform.localScale;
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		obj.GetComponent<ItemPaintWidget> ().Init(index ,onReset,levelInfo);
		
		return obj.GetComponent<ItemPaintWidget> ();
	}
}
