/*
 * Shows the four stat upgrade rows, the upgrade-all button and the paint button. Awake sets the
 * texts and gives each row its click delegate. Start wires the two buttons, lays out each row by
 * its maximum level and fills in the values. Each Update method refreshes one row and then checks
 * whether the upgrade-all button should be removed.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarUpgradeView : AbstractView {
	/// <summary>
	/// Both values are passed to every row's ResetLayout, so changing them moves all four rows.
	/// </summary>
	private const int ROW_SPACE = 174;
	private const int COL_BASE  = -2;

	////////////////////////// data //////////////////////////
	private CarInfo carInfo;
	
	////////////////////////// display //////////////////////////
	public UILabel lblUpgradeTitle;

	////////////////////////// control //////////////////////////
	public ItemUpgradeWidget itemUpgradeMaxspeed;
	public ItemUpgradeWidget itemUpgradeAccele;
	public ItemUpgradeWidget itemUpgradeControl;
	public ItemUpgradeWidget itemUpgradeCrash;
	public LabelButtonWidget btnUpgradeAll;
	public LabelButtonWidget btnPaint;
	public UIEventListener.VoidDelegate onClickMaxspeedUpgrade;
	public UIEventListener.VoidDelegate onClickAcceleUpgrade;
	public UIEventListener.VoidDelegate onClickControlUpgrade;
	public UIEventListener.VoidDelegate onClickCrashUpgrade;
	public UIEventListener.VoidDelegate onClickAllUpgrade;
	public UIEventListener.VoidDelegate onClickPaint;

	////////////////////////// guide //////////////////////////
	public ItemUpgradeWidget enginePowerCell { get { return itemUpgradeAccele; } }
	public ItemUpgradeWidget tireGripCell { get { return itemUpgradeControl; } }
	public ItemUpgradeWidget mUpgradeWidget { get { return itemUpgradeAccele; } }
	
	/// <summary>
	/// Reads the onClick fields, so they must already be assigned, which CarUpgradeController.Awake
	/// does.
	/// </summary>
	private void Awake() {
		lblUpgradeTitle.text = i18n.GetString(StringData.UPGRADE_TITLE);
		itemUpgradeMaxspeed.Init(i18n.GetString(StringData.CAR_SPEED), i18n.GetString(StringData.UPGRADE_SPEED_DESC), onClickMaxspeedUpgrade);
		itemUpgradeAccele.Init(i18n.GetString(StringData.CAR_ACCELERATION), i18n.GetString(StringData.UPGRADE_ACCELERATION_DESC), onClickAcceleUpgrade);
		itemUpgradeControl.Init(i18n.GetString(StringData.CAR_CONTROL), i18n.GetString(StringData.UPGRADE_CONTROL_DESC), onClickControlUpgrade);
		itemUpgradeCrash.Init(i18n.GetString(StringData.CAR_CRASH), i18n.GetString(StringData.UPGRADE_CRASH_DESC), onClickCrashUpgrade);
		btnUpgradeAll.SetLabel(i18n.GetString(StringData.UPGRADE_ALL_MAX));
		btnPaint.SetLabel(StringData.CAR_CONTINUE);
	}
	
	private void Start() {
    	btnUpgradeAll.SetDelegate(onClickAllUpgrade);//put it at Start, because the system bug
    	btnPaint.SetDelegate(onClickPaint);
    	carInfo = CarInfoModel.GetSelected();
    	// A car that is already fully upgraded never shows the upgrade-all button.
    	if(carInfo.fullUpgrade) {
        	btnUpgradeAll.Remove();
    	}
        //------------------------- items -------------------------
        itemUpgradeMaxspeed.ResetLayout(carInfo.maxPerMaxspeed, COL_BASE, ROW_SPACE);
        UpdateMaxspeed(carInfo);
        
        itemUpgradeAccele.ResetLayout(carInfo.maxPerAccele, COL_BASE, ROW_SPACE);
        UpdateAccele(carInfo);
        
        itemUpgradeControl.ResetLayout(carInfo.maxPerControl, COL_BASE, ROW_SPACE);
        UpdateControl(carInfo);
        
        // Only the crash row passes an icon name to ResetLayout.
        itemUpgradeCrash.ResetLayout(carInfo.maxPerCrash, COL_BASE, ROW_SPACE, "ico_shield");
        UpdateCrash(carInfo);
    }

	/// <summary>
	/// Passes the current level, the base and extra values as strings, and the d-value the row uses
	/// for its price.
	/// </summary>
	public void UpdateMaxspeed(CarInfo carInfo) {
    	itemUpgradeMaxspeed.UpdateValue(carInfo.perMaxspeed,
    	                                carInfo.minMaxspeed.ToString(),
    	                                carInfo.extraMaxspeed.ToString(),
    	                                carInfo.dMaxspeed);
    	ResetButtonAll(carInfo);
	}
	
	public void UpdateAccele(CarInfo carInfo) {
		// The F1 format keeps one decimal place, so 12.35 shows as "12.3" or "12.4" depending on
		// rounding.
		itemUpgradeAccele.UpdateValue(carInfo.perAccele,
    	                              string.Format("{0:F1}", carInfo.minAccele),
    	                              string.Format("{0:F1}", carInfo.extraAccele),//extra
    	                              carInfo.dAccele);
    	ResetButtonAll(carInfo);
	}
	
	public void UpdateControl(CarInfo carInfo) {
    	itemUpgradeControl.UpdateValue(carInfo.perControl,
    	                               carInfo.minControl.ToString(),
    	                               carInfo.extraControl.ToString(),
    	                               carInfo.dControl);
    	ResetButtonAll(carInfo);
	}
	
	public void UpdateCrash(CarInfo carInfo) {
    	// The crash row takes sCrash and sExtraCrash as they are, with no formatting here.
    	itemUpgradeCrash.UpdateValue(carInfo.perCrash,
    	                             carInfo.sCrash,
    	                             carInfo.sExtraCrash,//extra
    	                             carInfo.dCrash);
    	ResetButtonAll(carInfo);
	}
	
	private void ResetButtonAll(CarInfo carInfo) {
		// Runs only while the button is visible and the car is fully upgraded, and the overall
		// car_upgrade task is completed together with the button's removal.
		if(btnUpgradeAll.visible && carInfo.fullUpgrade) {
			btnUpgradeAll.Remove();
			TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(), 
			                           TaskInfo.ConditionEnum.equal.ToString(), 
			                           TaskInfo.TypeEnum.car_upgrade.ToString(), null);
		}
	}
}
