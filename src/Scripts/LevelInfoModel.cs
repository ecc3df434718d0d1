/*
 * Builds and serves the level-select model from the static chapter tables in LevelInfoData.
 * Initalize must run first: it numbers each level, sets its state from the level before it, splits
 * normal levels into pages of nine per chapter, and tallies stars and cups into static fields.
 * Selection, unlocking and lookups then read those pages together with the saved page and item
 * indices in GameSettings. UnlockNextLevel writes unlocks through GameSettings, moves the saved
 * indices forward, and refreshes the cached lowest unpassed career level.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelInfoModel {
	public const int NUM_ITEM_EACH_PAGE = 3 * 3;
	public const int NUM_ITEM_EACH_ROW = 3;

	private static List<List<LevelInfo>> s_levelInfoPageList = new List<List<LevelInfo>>();

	private static List<LevelInfo> s_listSpecialLevel = new List<LevelInfo>();

	private static List<int> s_listChapterId = new List<int>();

	private static int s_allStarCount = 0;
	private static int s_gotStarCount = 0;

	private static int s_gotCupCount = 0;
	private static LevelInfo s_selected;

	private static LevelInfo s_racingGuideLevel;

	private static LevelInfo s_minUnpassLevel;

	/// <summary>
	/// Appends to the static lists and adds to the counters without clearing them, so a second call
	/// would duplicate pages, chapter ids and totals.
	/// </summary>
	public static void Initalize() {
		string prevLevelMode = string.Empty;
		bool		prevLevelPass = true;
		int chapterNum = 0;
		for( int i = 0; i < LevelInfoData.listLevelInfo.Length; i++ ) {
			List<LevelInfo> levelInfoListInPage = new List<LevelInfo>();
			s_listChapterId.Add( LevelInfoData.listLevelInfo [ i ] [ 0 ].chapterId );
			// chapterNum only advances for non-negative chapter ids, so a negative-id chapter
			// keeps the previous chapter's serial number.
			if ( LevelInfoData.listLevelInfo [ i ] [ 0 ].chapterId >= 0 ) {
				++chapterNum;
			}
			for( int j = 0; j < LevelInfoData.listLevelInfo[i].Length; j++ ) {
				LevelInfo levelInfoNow = LevelInfoData.listLevelInfo[i][j];
				levelInfoNow.SetSerialNum( chapterNum, j + 1 );
				// The previous mode and pass flag carry across chapter boundaries, so a chapter's
				// first level is judged against the last level of the chapter before it.
				levelInfoNow.UpdateState( prevLevelMode, prevLevelPass );
				prevLevelMode = levelInfoNow.levelMode;
				prevLevelPass = levelInfoNow.rivalPass;
				// The full-page check runs before the add, so a ninth item is flushed when the
				// next level arrives. Pages restart per chapter, so 20 normal levels in one
				// chapter give pages of 9, 9 and 2.
				if ( levelInfoListInPage.Count == NUM_ITEM_EACH_PAGE ) {
					s_levelInfoPageList.Add( levelInfoListInPage );
					levelInfoListInPage = new List<LevelInfo>();
				}
				if ( levelInfoNow.isNormalMode ) {
					// Each normal level adds three to the possible stars, but a passed career
					// level adds only one to gotStarCount.
					s_allStarCount += 3;
					levelInfoListInPage.Add( levelInfoNow );
					if ( levelInfoNow.isCareerMode ) {
						if ( levelInfoNow.levelPass ) {
							++s_gotStarCount;
						}
					} else if ( levelInfoNow.unlocked ) {
						++s_gotCupCount;
					}
				} else if ( levelInfoNow.isGuideMode ) {
					// Only one guide level is kept; a later guide level replaces an earlier one.
					s_racingGuideLevel = levelInfoNow;
				} else if ( levelInfoNow.isSpecialMode ) {
					s_listSpecialLevel.Add( levelInfoNow );
				}
			}
			//If last page is not full then add it
			if ( levelInfoListInPage.Count > 0 ) {
				s_levelInfoPageList.Add( levelInfoListInPage );
			}
		}
		s_minUnpassLevel = GetMinUnpassCareerLevel();
	}

	public static int allStarCount {
		get { return s_allStarCount; }
	}

	public static int gotStarCount {
		get { return s_gotStarCount; }
	}

	public static int gotCupCount {
		get { return s_gotCupCount; }
	}

	public static int GetLevelPageCount() {
		return s_levelInfoPageList.Count;
	}

	public static int GetLevelPageIndexByChapterId( int chapterId ) {
		for ( int i = 0; i < s_levelInfoPageList.Count; ++i ) {
			LevelInfo levelInfo = s_levelInfoPageList [ i ] [ 0 ];
			if ( levelInfo.chapterId == chapterId ) {
				return i;
			}
		}
		// Returns 0 both when no page matches and when the first page matches.
		return 0;
	}


	public static ChapterInfo GetChapterInfoById(int szChapterId) {
		foreach (ChapterInfo chapterInfo in ChapterInfoData.listChapterInfo) {
			if (chapterInfo.id == szChapterId) {
				return chapterInfo;
			}
		}

		return null;
	}

	public static LevelInfo GetLevelInfoById( int levelId ) {
		for ( int i = 0; i < LevelInfoData.listLevelInfo.Length; i++ ) {
			for ( int j = 0; j < LevelInfoData.listLevelInfo[i].Length; j++ ) {
				LevelInfo levelInfo = LevelInfoData.listLevelInfo[i][j];
				if ( levelInfo.id == levelId ) {
					return levelInfo;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Scans the raw tables in chapter then level order, so the result is the earliest unpassed
	/// career level, or null when every career level is passed.
	/// </summary>
	public static LevelInfo GetMinUnpassCareerLevel() {
		for ( int i = 0; i < LevelInfoData.listLevelInfo.Length; i++ ) {
			for ( int j = 0; j < LevelInfoData.listLevelInfo[i].Length; j++ ) {
				LevelInfo levelInfo = LevelInfoData.listLevelInfo[i][j];
				if ( levelInfo.isCareerMode && !levelInfo.levelPass ) {
					return levelInfo;
				}
			}
		}
		return null;
	}

	public static LevelInfo baseLevel {
		// Throws if no pages were built.
		get { return s_levelInfoPageList [ 0 ] [ 0 ]; }
	}

	public static LevelInfo GetRacingLevelInfoByIndex( int chapterIndex ) {
		// 引导关卡没有列在关卡表里
		if ( chapterIndex == 0 ) {
			return s_racingGuideLevel;
		}

		// Positions are 1-based over all pages laid end to end; with a first page of 9 items,
		// index 10 returns the second page's first item. Indexes past the end return null.
		int checkIndex = 0;
		for( int i = 0; i < s_levelInfoPageList.Count; i ++ ) {
			for( int j = 0; j < s_levelInfoPageList[i].Count; j ++ ) {
				checkIndex ++;
				if( checkIndex == chapterIndex ) {
					return s_levelInfoPageList[i][j];
				}
			}
		}
		return null;
	}

	public static string GetChapterName( int chapterPage ) {
		// The chapter id of the page's first level is used directly as the i18n key.
		return i18n.GetString( s_levelInfoPageList [ chapterPage ] [ 0 ].chapterId );
	}

	public static LevelInfo[] GetChapterArray( int chapterId ) {
		for ( int i = 0; i < LevelInfoData.listLevelInfo.Length; i++ ) {
			if ( LevelInfoData.listLevelInfo [ i ] [ 0 ].chapterId == chapterId ) {
				// Returns the data array itself, so changes to it change LevelInfoData.
				return LevelInfoData.listLevelInfo [ i ];
			}
		}
		return new LevelInfo[ 0 ];
	}

	public static List<LevelInfo> GetLevelPageList( int index ) {
		return s_levelInfoPageList [ index ];
	}

	public static LevelInfo GetSelected() {
		// With nothing explicitly selected, the saved indices are clamped into range and written
		// back to GameSettings. The page is clamped first because the item range depends on which
		// page is used.
		if ( s_selected == null ) {
			if ( GameSettings.levelPageIndex > s_levelInfoPageList.Count - 1 ) {
				GameSettings.levelPageIndex = s_levelInfoPageList.Count - 1;
			}
			else if ( GameSettings.levelPageIndex < 0 ) {
				GameSettings.levelPageIndex = 0;
			}
			if ( GameSettings.levelItemIndex > s_levelInfoPageList [ GameSettings.levelPageIndex ].Count - 1 ) {
				GameSettings.levelItemIndex = s_levelInfoPageList [ GameSettings.levelPageIndex ].Count - 1;
			}
			else if ( GameSettings.levelItemIndex < 0 ) {
				GameSettings.levelItemIndex = 0;
			}
			return s_levelInfoPageList [ GameSettings.levelPageIndex ] [ GameSettings.levelItemIndex ];
		}
		else {
			return s_selected;
		}
	}

	/// <summary>
	/// 解锁可以解锁的下一个关卡
	/// </summary>
	public static void UnlockNextLevel() {
		// 获取当前关卡信息以及当前章节关卡序列
		LevelInfo nowLevelInfo = GetSelected();
		// Walks the whole chapter of the selected level. Levels before it only update rivalPass
		// and chapterPass; every level after it may be unlocked depending on the level just before
		// it.
		LevelInfo[] levelArray = GetChapterArray( nowLevelInfo.chapterId );

		//到到达当前关卡索引时，开始解锁下一关
		int unlockStep = -1;
		// rivalPass holds the levelPass of the most recent career level seen before the one being
		// checked, because it is updated only after each level is handled.
		bool rivalPass = false;
		bool chapterPass = true;
		for ( int i = 0; i < levelArray.Length; i++ ) {
			LevelInfo levelInfo = levelArray [ i ];
			if ( unlockStep < 0 ) {
				if ( levelInfo.id == nowLevelInfo.id ) {
					unlockStep = i;
				}
			}
			//寻找之前关卡，是否进入下一特定模式，是否解锁下一关卡
			else {
				//之前关卡
				LevelInfo prevLevelInfo = levelArray [ i - 1 ];
				//之前关卡为常规模式
				if ( prevLevelInfo.levelMode.Equals( LevelInfo.LevelModeEnum.career.ToString() ) ) {
					//之前关卡已通关，解锁下一关卡
					if ( prevLevelInfo.levelPass ) {
						GameSettings.UnlockLevel( levelInfo );
					}
				}
				//之前关卡为特殊模式
				else if ( prevLevelInfo.levelMode.Equals( LevelInfo.LevelModeEnum.special.ToString() ) ) {
					//下一关卡为常规模式，之前常规关卡已通关则解锁
					if ( levelInfo.levelMode.Equals( LevelInfo.LevelModeEnum.career.ToString() ) ) {
						// A career level that follows a special level unlocks only if the last
						// career level before it was passed.
						if ( rivalPass ) {
							GameSettings.UnlockLevel( levelInfo );
						}
					}
					//下一关卡也是特殊模式，之前特殊关卡失败则解锁
					else if ( levelInfo.levelMode.Equals( LevelInfo.LevelModeEnum.special.ToString() ) && !prevLevelInfo.rivalPass ) {
						GameSettings.UnlockLevel( levelInfo );
					}
				}
			}

			if ( levelInfo.levelMode.Equals( LevelInfo.LevelModeEnum.career.ToString() ) ) {
				rivalPass = levelInfo.levelPass;
			}
			// chapterPass becomes true only when every career level in the chapter is passed. A
			// chapter with no career levels also counts as passed.
			if ( chapterPass && levelInfo.levelMode.Equals( LevelInfo.LevelModeEnum.career.ToString() ) ) {
				chapterPass &= levelInfo.levelPass;
			}
		}
		//解锁下一章节“第1关（常规模式）”
		if( chapterPass ) {
			int nextChapterId = -1;
			// The next chapter follows the table order kept in s_listChapterId.
			int index = s_listChapterId.IndexOf( nowLevelInfo.chapterId );
			if ( ++index < s_listChapterId.Count ) {
				nextChapterId = s_listChapterId [ index ];
				GameSettings.UnlockLevel( GetChapterArray(nextChapterId)[0] );
			}
		}

		// 更新当前关卡至下一关卡
		// 当前索引关卡信息
		int itemIndex = GameSettings.levelItemIndex;
		int pageIndex = GameSettings.levelPageIndex;

		// 计算出下一关卡的索引
		itemIndex++;
		// Moving past a page's end goes to the next page's first item. On the last page, both
		// decrements undo the step and the saved position stays on the final item.
		if ( itemIndex >= s_levelInfoPageList[ pageIndex ].Count ) {
			pageIndex++;
			if ( pageIndex < GetLevelPageCount() ) {
				itemIndex = 0;
			}
			else {
				pageIndex --;
				itemIndex --;
			}
		}

		// 保存下一关卡的索引
		GameSettings.levelPageIndex = pageIndex;
		GameSettings.levelItemIndex = itemIndex;
		// The cached unpassed level is only refreshed here and in Initalize.
		s_minUnpassLevel = GetMinUnpassCareerLevel( );
	}

	public static void UnlockSpecialLevel( int chapterId ) {
		int nextChapterId = -1;
		// IndexOf gives -1 for an unknown id, so this becomes 0 and the first chapter's id is
		// used.
		int index = s_listChapterId.IndexOf( chapterId ) + 1;
		if ( index < s_listChapterId.Count ) {
			nextChapterId = s_listChapterId [ index ];
		}
		for ( int i = 0; i < LevelInfoData.listLevelInfo.Length; i++ ) {
			for ( int j = 0; j < LevelInfoData.listLevelInfo[i].Length; j++ ) {
				LevelInfo levelInfo = LevelInfoData.listLevelInfo[i][j];
				if ( ( levelInfo.chapterId == chapterId ) && ( levelInfo.levelMode.Equals( LevelInfo.LevelModeEnum.special.ToString() ) ) ) {
					GameSettings.UnlockLevel( levelInfo );
				}
				else if ( levelInfo.chapterId == nextChapterId ) {
					GameSettings.UnlockLevel( levelInfo );
					// The break only leaves the inner loop, so at most one level is unlocked per
					// chapter array, which is that chapter's first level.
					break;
				}
			}
		}
	}

	public static void UnlockSpecialLevelByChapter( int chapterId ) {
		LevelInfo[] targetList = GetChapterArray( chapterId ); 
		foreach ( LevelInfo item in targetList ) {
			if ( item.levelMode.Equals( LevelInfo.LevelModeEnum.special.ToString() ) ) {
				GameSettings.UnlockLevel( item );
			}
		}
	}

	public static void UnlockAllLevels( ) {
		for ( int i = 0; i < LevelInfoData.listLevelInfo.Length; i++ ) {
			LevelInfo[] levelArray = LevelInfoData.listLevelInfo [ i ];
			for ( int j = 0; j < levelArray.Length; j++ ) {
				// Writes straight to PlayerPrefs under each level's key instead of calling
				// GameSettings.UnlockLevel.
				PlayerPrefs.SetInt( Constant.GetKeyLevelLocked( levelArray [ j ].id ), -1 );
			}
		}
	}

	/// <summary>
	/// 解锁所有关卡（开发用）
	/// </summary>
	public static void UnlockAll() {
		for ( int i = 0; i < LevelInfoData.listLevelInfo.Length; i++ ) {
			for ( int j = 0; j < LevelInfoData.listLevelInfo[i].Length; j++ ) {
				// Includes guide and special levels, not just those on pages.
				GameSettings.UnlockLevel( LevelInfoData.listLevelInfo[i][j] );
			}
		}
	}

	/// <summary>
	/// 播放引导关卡内容
	/// </summary>
	public static string PlayLevelGuide(bool isFirstTime) {
		// Selecting the guide level makes GetSelected return it instead of reading the saved
		// indices.
		s_selected = s_racingGuideLevel;
		LevelInfo levelInfo = s_racingGuideLevel;

		// Config.
		RaceConfig levelConfig = RaceConfig.GetLevelConfig( levelInfo );

		// Player vehicle.
		VehicleInfo playerVehicleInfo = new VehicleInfo( human: true, 
		                                                carId: GameSettings.HeroName, 
		                                                record: GameSettings.HeroHead,
		                                                newCar: levelInfo.playerCarInfo, accel: null );
		// The rival count passed to the race is the length of the guide level's rival array.
		return RaceManager.StartLevel( levelConfig, playerVehicleInfo, levelInfo.rivalArray.Length, isFirstTime );
	}

	/// <summary>
	/// 播放测试关卡内容
	/// </summary>
    public static bool PlayLevelTest()
    {
        // 随机一个特殊关卡，使用玩家车辆进行测试
        var lockedCarList = CarInfoModel.GetLockedCarList();
        // A test level is only picked while at least one car is still locked.
        if (lockedCarList.Count > 0)
        {
            var playerCarInfo = CarInfoModel.GetCarInfo(GameSettings.playerCarInfoId);
            // The integer Random.Range excludes its upper bound, so any special level can be
            // chosen.
            var level = s_listSpecialLevel[UnityEngine.Random.Range(0, s_listSpecialLevel.Count)];
            level.SetTestCar(playerCarInfo);
            s_selected = level;
            return true;
        }
        else
        {
		    Debug.Log( "All car is unlocked" );
            return false;
        }
    }

	public static bool IsAssistantGuideLevel( LevelInfo levelInfo ) {
		// Compares ids with the first level of the first page.
		return s_levelInfoPageList [ 0 ] [ 0 ].id == levelInfo.id;
	}

	public static LevelInfo racingGuideLevel {
		get { return s_racingGuideLevel; }
	}

	/// <summary>
	/// currentLevel, CurrentLevel and selectedLevelInfo all share s_selected. Setting it to null
	/// makes GetSelected fall back to the saved indices.
	/// </summary>
	public static LevelInfo currentLevel {
		get { return s_selected; }
		set { s_selected = value; }
	}
	public static LevelInfo CurrentLevel { get { return s_selected; } set { s_selected = value; } }
	public static LevelInfo selectedLevelInfo { get { return s_selected; } }

	/// <summary>
	/// Both this property and chapters return the live list, not a copy.
	/// </summary>
	public static List<int> listChapterId {
		get { return s_listChapterId; }
	}
	public static List<int> chapters { get { return s_listChapterId; } }

	public static LevelInfo minUnpassLevel
	{
		get { return s_minUnpassLevel; }
	}
	/// <summary>
	/// Current returns the cached lowest unpassed career level, the same value as minUnpassLevel.
	/// </summary>
	public static LevelInfo Current { get { return s_minUnpassLevel; } }

	// 常规关卡和特殊关卡的总数
	public static int NORMAL_NUM { get { return CountLevels( LevelInfo.LevelModeEnum.career ); } }
	public static int SPECIAL_NUM { get { return CountLevels( LevelInfo.LevelModeEnum.special ); } }

	/// <summary>
	/// Recounts across all tables on every access by comparing each level's mode string with the
	/// enum's name.
	/// </summary>
	private static int CountLevels( LevelInfo.LevelModeEnum levelMode ) {
		int count = 0;
		foreach ( LevelInfo[] levelArray in LevelInfoData.listLevelInfo ) {
			foreach ( LevelInfo levelInfo in levelArray ) {
				if ( levelInfo.levelMode.Equals( levelMode.ToString() ) ) {
					++count;
				}
			}
		}
		return count;
	}
}
