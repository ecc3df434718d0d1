/*
 * Exposes the car catalogue held in CarInfoData.RESULT, grouped per class, and manages which car
 * GameSettings has selected. Initialize must run first: it calls UpdateState on each matched car,
 * fills objs in GameData.CLASSES order, and seeds GameData's stat ceilings from US. Index-based
 * lookups read objs, while id, lock and bitmask searches scan RESULT directly. Selection is stored
 * as CLASS_INDEX and CAR_INDEX in GameSettings. A special level can override that selection with
 * its own car.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CarInfoModel {
	
	//============================ upper bound ============================
	private static CarInfo UpperBound = null;
	
	//============================ upper bound ============================
	private static List<List<CarInfo>> objs = new List<List<CarInfo>>();
	
	public static void Initialize() {
		for(int classIndex=0; classIndex < GameData.CLASSES.Length; classIndex++) {
			//---------- get data index match to GameData order ----------
			int dataSrcClassIndex = -1;
			for(int i=0; i < CarInfoData.RESULT.Length; i++) {
				// A RESULT row is matched by the classes value of its first car, so each row is
				// assumed to hold a single class.
				if(GameData.CLASSES[classIndex].Equals(CarInfoData.RESULT[i][0].classes)) {
					dataSrcClassIndex = i; break;
				}
			}
			
			if(dataSrcClassIndex >= 0) {
				List<CarInfo> subs = new List<CarInfo>();
					for(int subIndex=0; subIndex < CarInfoData.RESULT[dataSrcClassIndex].Length; subIndex++) {
					CarInfo obj = CarInfoData.RESULT[dataSrcClassIndex][subIndex];
					obj.UpdateState();
					subs.Add(obj);
				}
				objs.Add(subs);
			}
		}
		
		// US stores maxima in its min-named fields, so these assignments copy catalogue-wide
		// highest stats into GameData.
		GameData.maxMaxspeed = US.minMaxspeed;
		GameData.maxAccele   = US.minAccele;
		GameData.maxControl  = US.minControl;
		GameData.maxCrash    = US.maxCrash;
	}
	
	public static int GetClassCount() {
		return objs.Count;
	}
	
	public static int GetClassSubCount(int classIndex) {
		return objs[classIndex].Count;
	}
	
	public static CarInfo GetCarInfo(int classIndex, int subIndex) {
		return objs[classIndex][subIndex];
	}
	
	public static CarInfo GetCarInfo(int id) {
		for(int i=0; i<CarInfoData.RESULT.Length; i++) {
			for(int j=0; j<CarInfoData.RESULT[i].Length; j++) {
				if(id == CarInfoData.RESULT[i][j].idx)
					return CarInfoData.RESULT[i][j];
			}
		}
		// Returns null when no car has this id; callers such as NeedShowTestCar check for it.
		return null;
	}
	
	public static CarInfo GetUnlockedCarInfo() {
		CarInfo carInfo = GetSelected();
		if(carInfo.locked) {
			// Scans from the last class and last car backwards, so the latest unlocked car in data
			// order wins; if all are locked, the locked selection is returned.
			for(int i=CarInfoData.RESULT.Length-1; i>=0; i--) {
				for(int j=CarInfoData.RESULT[i].Length-1; j>=0; j--) {
					if(!CarInfoData.RESULT[i][j].locked) {
						return CarInfoData.RESULT[i][j];
					}
				}
			}
		}
		return carInfo;
	}
	
	public static List<CarInfo> GetLockedCarList() {
		List<CarInfo> carInfoList = new List<CarInfo>();
		for(int i=0; i<CarInfoData.RESULT.Length; i++) {
			for(int j=0; j<CarInfoData.RESULT[i].Length; j++) {
				if(CarInfoData.RESULT[i][j].locked) {
					carInfoList.Add(CarInfoData.RESULT[i][j]);
				}
			}
		}
		return carInfoList;
	}
	
	public static int GetCarClassIndex(CarInfo carInfo) {
		for(int i=0; i < GameData.CLASSES.Length; i++) {
			if(GameData.CLASSES[i].Equals(carInfo.classes))
				return i;
		}
		return GameSettings.CLASS_INDEX;
	}
	
	public static int GetCarItemIndex(int carId) {
		for(int i=0; i<CarInfoData.RESULT.Length; i++) {
			for(int j=0; j<CarInfoData.RESULT[i].Length; j++) {
				// Returns j, the car's position inside its class row, which is the form
				// GameSettings.CAR_INDEX uses.
				if(carId == CarInfoData.RESULT[i][j].idx)
					return j;
			}
		}
		return GameSettings.CAR_INDEX;
	}
	
	public static List<CarInfo> GetCarInfoListByItemId(int itemId) {
		List<CarInfo> carInfoList = new List<CarInfo>();
		for(int i=0; i<CarInfoData.RESULT.Length; i++) {
			for(int j=0; j<CarInfoData.RESULT[i].Length; j++) {
				// itemId is a bitmask over car ids: itemId 5 (binary 101) selects the cars with
				// idx 0 and 2.
				if((itemId & (1 << CarInfoData.RESULT[i][j].idx)) > 0){
					carInfoList.Add(CarInfoData.RESULT[i][j]);
				}
			}
		}
		return carInfoList;
	}
	
	public static CarInfo GetSelected() {
		LevelInfo levelInfo = LevelInfoModel.GetSelected();
		// Special levels force their own car regardless of the player's saved selection.
		if(levelInfo.special) {
			return levelInfo.carInfo;
		} else {
			return GetCarInfo(GameSettings.CLASS_INDEX, GameSettings.CAR_INDEX);
		}
	}
	
	public static CarInfo GetMainCarInfo() {
		CarInfo carInfo = GetSelected();
		// An unlocked selection becomes the remembered main car; a locked one falls back to that
		// remembered car and rewrites the class and car indexes to point at it.
		if(carInfo.locked == false) {
			GameSettings.MAIN_CAR_ID = carInfo.idx;
			return carInfo;
		} else {
			CarInfo mainCarInfo = GetCarInfo(GameSettings.MAIN_CAR_ID);
			GameSettings.CLASS_INDEX = GetCarClassIndex(mainCarInfo);
			GameSettings.CAR_INDEX = GetCarItemIndex(mainCarInfo.idx);
			return mainCarInfo;
		}
	}
	
	public static void ChooseTheMaxUnlockCar() {
		for(int i=CarInfoData.RESULT.Length-1; i>=0; i--) {
			for(int j=CarInfoData.RESULT[i].Length-1; j>=0; j--) {
				if(!CarInfoData.RESULT[i][j].locked) {
					GameSettings.CLASS_INDEX = GetCarClassIndex(CarInfoData.RESULT[i][j]);
					GameSettings.CAR_INDEX   = j;
					return;
				}
			}
		}
	}
	
	public static void ChooseTheCar(int? id) {
		if(id == null) {
			return;
		}
		
		for(int i=0; i<CarInfoData.RESULT.Length; i++) {
			for(int j=0; j<CarInfoData.RESULT[i].Length; j++) {
				if(CarInfoData.RESULT[i][j].idx == id.Value) {
					GameSettings.CLASS_INDEX = GetCarClassIndex(CarInfoData.RESULT[i][j]);
					GameSettings.CAR_INDEX   = j;
					break;
				}
			}
		}
	}
	
	public static void UnlockAll() {
		for(int i=0; i<CarInfoData.RESULT.Length; i++) {
			for(int j=0; j<CarInfoData.RESULT[i].Length; j++) {
				GameSettings.UnlockCar(CarInfoData.RESULT[i][j]);
			}
		}
	}
	
	//============================ upper bound ============================
	public static CarInfo US {
		get {
			if(UpperBound == null) {
				float maxMaxspeed = 0f;
				float maxAccele   = 0f;
				float maxControl  = 0f;
				int maxCrash      = 0;
				for(int i=0; i < CarInfoData.RESULT.Length; i++) {
					for(int j=0; j < CarInfoData.RESULT[i].Length; j++) {
						CarInfo temp = CarInfoData.RESULT[i][j];
						if(temp.maxMaxspeed> maxMaxspeed)maxMaxspeed= temp.maxMaxspeed;
						if(temp.maxAccele > maxAccele)   maxAccele  = temp.maxAccele;
						if(temp.maxControl> maxControl)  maxControl = temp.maxControl;
						if(temp.maxPerCrash > maxCrash)  maxCrash   = temp.maxPerCrash;
					}
				}
				UpperBound = new CarInfo();
				UpperBound.minMaxspeed= maxMaxspeed;
				UpperBound.minAccele  = maxAccele;
				UpperBound.minControl = maxControl;
				UpperBound.maxCrash   = maxCrash;
			}
			return UpperBound;
		}
	}
	//============================ upper bound ============================
	public static bool NeedShowTestCar() {
		if(GuideConstant.ENABLE) {
			CarInfo mainCarInfo = GetCarInfo(GameSettings.TEST_CAR_ID);
			if( mainCarInfo != null && !mainCarInfo.locked)
				return false;
			
			List<CarInfo> lockedCarList = GetLockedCarList();
			if(lockedCarList.Count > 0) {
				// FTS is set once, as seconds elapsed since DateTime.MinValue at the first check,
				// and is kept as a string.
				if(string.IsNullOrEmpty(GameSettings.FTS)) {
					GameSettings.FTS = new TimeSpan(DateTime.Now.Ticks).TotalSeconds.ToString();
				}
				
		        DateTime dateNow = DateTime.Now;
		        DateTime dateFTS = new DateTime(DateTime.MinValue.Ticks).AddSeconds(Convert.ToDouble(GameSettings.FTS));
				// Compares whole day counts rather than elapsed hours: a first check at 23:00 and
				// a call at 01:00 the next day give a difference of 1.
				int difference = (dateNow - new DateTime(DateTime.MinValue.Ticks)).Days - (dateFTS - new DateTime(DateTime.MinValue.Ticks)).Days;
				// The test car is offered only when it is missing or locked, at least one car is
				// still locked, a later calendar day has begun, and its gift has not ended.
				if(difference > 0) {
					GiftInfo giftInfo = GiftInfoModel.GetGiftInfoByCarId(GameSettings.TEST_CAR_ID);
					return !giftInfo.ending;
				}
			}
		}
		return false;
	}
}
