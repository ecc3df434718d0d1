/*
 * Tracks the current language index and returns text from StringData.TEXT by language row and
 * string id. It falls back to Chinese when no language has been set.
 */
using UnityEngine;

public static class i18n {
	public enum LanguageEnum
	{
		Chinese,
		English,
		Default = Chinese
	}
	
	static int mCurrentLang = -1;
	public static int CurrentLanguage {
		get { return mCurrentLang;}
		set { 
			// Values of 2 or more are ignored. A negative value is stored, and the next GetString
			// call resets it to Chinese.
			if(value < 2)
			{
				mCurrentLang = value;
			}
		}
	}
	
	public static void InitCurrentLanguage()
	{
		mCurrentLang = (int)LanguageEnum.Default;
	}
	
	public static string GetString(int stringId)
	{
		if (mCurrentLang < 0) 
		{
			InitCurrentLanguage();
		}
		
		return StringData.TEXT[mCurrentLang, stringId];
	}
	
}
