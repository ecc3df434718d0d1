/*
 * Shows one ItemPaintWidget per paint of the selected car and moves the buy button to follow the
 * item that reports itself through ResetBtnBuy. paintIndex holds the index that item last
 * reported, and -1 means none. UnlockPaint saves the bought paint and resets paintIndex to -1.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarPaintView : AbstractView {
	////////////////////////// data //////////////////////////
	private LevelInfo levelInfo;

	////////////////////////// control //////////////////////////
	public IconButtonWidget btnBuy;//return buy id
	
	////////////////////////// display //////////////////////////
	public GameObject itemPaint;
	
	////////////////////////// temp //////////////////////////
	private int paintIndex = -1;
	
	public UIEventListener.VoidDelegate onClickBuy;
	/// <summary>
	/// Kept so the next InitPaintList can destroy the old items before it builds new ones.
	/// </summary>
	private List<ItemPaintWidget> itemPaintWidgetList = new List<ItemPaintWidget>();
	
	private void Start() {
		// onClickBuy has already been set by CarPaintController.Awake by the time Start runs.
		btnBuy.SetDelegate(onClickBuy);
	}
	
	public void InitPaintList() {
		// Destroying the old items stops repeated Init calls from stacking duplicate paint items.
		foreach(ItemPaintWidget item in itemPaintWidgetList) {
			GameObject.Destroy(item.gameObject);
		}
		itemPaintWidgetList = new List<ItemPaintWidget>();
		
    	levelInfo = LevelInfoModel.GetSelected();
		CarInfo carInfo = CarInfoModel.GetSelected();
		for(int i=0, ilen=carInfo.paint.Length; i<ilen; i++) {
			ItemPaintWidget itemPaintWidget = ItemPaintWidget.Create(itemPaint, i, ilen, new CarPaintController.DelResetBtnBuy(ResetBtnBuy), levelInfo);
			itemPaintWidgetList.Add(itemPaintWidget);
		}
		// The saved paint index must be within 0 and paint.Length - 1, or this indexer throws.
		itemPaintWidgetList[GameSettings.GetIndexCarPaint(carInfo)].Selected();
	}
	
	public void ResetBtnBuy(PaintInfo paintInfo, int paintIndex, float posX) {
		this.paintIndex = paintIndex;
		int buyId = paintInfo.buyId;
		// The button shows only for an inscrutable paint with buyId >= 0, and a special level
		// hides it in every case.
		if(paintInfo.inscrutable && buyId >= 0){
			btnBuy.Show();
			btnBuy.ShowCurrencyContent(buyId);
			btnBuy.transform.localPosition = new Vector3(posX, btnBuy.transform.localPosition.y, btnBuy.transform.localPosition.z);
		}else{
			btnBuy.Hide();
		}
		if(levelInfo.special) {
			btnBuy.Hide();
		}
	}
	
	public int GetPaintBuyId() {
		CarInfo carInfo = CarInfoModel.GetSelected();
		// Relies on ResetBtnBuy having set paintIndex; at -1 the array access would throw.
		PaintInfo paintInfo = carInfo.paint[paintIndex];
		return paintInfo.buyId;
	}
	
	public void UnlockPaint() {
		// A -1 index means nothing is pending, so a purchase completion changes nothing.
		if(paintIndex >= 0) {
    		CarInfo carInfo = CarInfoModel.GetSelected();
    		PaintInfo paintInfo = carInfo.paint[paintIndex];
    		
    		GameSettings.UnlockPaint(paintInfo);
    		GameSettings.SetIndexCarPaint(carInfo, paintIndex);
			
			btnBuy.Hide();
			paintIndex = -1;
		}
	}
}
