/*
 * Static helpers that format times and numbers, build colors, and clamp or place list indices.
 */
using System;
using UnityEngine;

public class Utils : System.Object {
	public static string ConvertTime2String(float time)
	{
		time = (float)Math.Round(time,2);
		// The time is rounded to two decimals and then truncated: 75.456 becomes 75.46, with 75
		// whole seconds, and the output is "01:15.46". TimeSpan Minutes wraps at 60, so hours are
		// dropped.
		int convertTime = (int)time;
        TimeSpan tmpTimeSpan = new TimeSpan(0, 0, 0, convertTime);
        return string.Format("{0:00}", tmpTimeSpan.Minutes) + ":" + string.Format("{0:00}", tmpTimeSpan.Seconds) + "." + string.Format("{0:00}",Math.Round(((time-convertTime)*100),0));
	}

	public static string ConvertTime2String(float time,string format)
	{
		time = (float)Math.Round(time,2);
		int convertTime = (int)time;
        TimeSpan tmpTimeSpan = new TimeSpan(0, 0, 0, convertTime);
        // The format receives {0} minutes, {1} seconds and {2} hundredths, each as two digits.
        return string.Format(format,string.Format("{0:00}", tmpTimeSpan.Minutes),string.Format("{0:00}", tmpTimeSpan.Seconds),string.Format("{0:00}",Math.Round(((time-convertTime)*100),0)));
	}

	public static string ConvertTime2String4HMS(float time,string format)
	{
		time = (float)Math.Round(time,2);
		int convertTime = (int)time;
        TimeSpan tmpTimeSpan = new TimeSpan(0, 0, 0, convertTime);
        // Here {0} is hours, followed by minutes, seconds and hundredths.
        return string.Format(format,string.Format("{0:00}", tmpTimeSpan.Hours),string.Format("{0:00}", tmpTimeSpan.Minutes),string.Format("{0:00}", tmpTimeSpan.Seconds),string.Format("{0:00}",Math.Round(((time-convertTime)*100),0)));
	}
	public static bool IsTimeArrived(DateTime time)
	{
		// True once the local time now reaches or passes the given time.
		return DateTime.Now.CompareTo(time) >= 0;
	}
	
	public static Color String2Color(string stringColor)
	{
		string[] rgb = stringColor.Split('_');
		// Expects "R_G_B" with parts from 0 to 255; for example "255_128_0" gives (1, 0.502, 0).
		return new Color((float)double.Parse(rgb[0])/255,(float)double.Parse(rgb[1])/255,(float)double.Parse(rgb[2])/255);
	}
	
	public static Color Int2Color(int rgbInt)
	{
		// Unpacks 0xRRGGBB: 16744448 gives r 255, g 128 and b 0.
		int r = rgbInt / 256 / 256;
		int g = rgbInt % (256*256) / 256;
		int b = rgbInt % (256*256) % 256;
		return new Color((float)(r) / 255, (float)(g) / 255, (float)(b) / 255);
	}

    /// <summary>
    /// 限制
    /// </summary>
    public static int LimitValue(int value, int minValue, int maxValue, bool cycle)
    {
        // Out-of-range values are clamped, or with cycle they jump to the other end: with 0..4, -1
        // gives 4 and 5 gives 0.
        if (value < minValue)
        {
            if (cycle)
            {
                value = maxValue;
            }
            else
            {
                value = minValue;
            }
        }
        else if (value > maxValue)
        {
            if (cycle)
            {
                value = minValue;
            }
            else
            {
                value = maxValue;
            }
        }
        return value;
    }
	
	public static float GetPositionOfList(int index,int listCount,int offsetValue)
	{
		float minKey = (listCount - 1) / 2f;
		
		// Centers the list on zero. A count of 5 with offset 100 places index 0 at -200 and index
		// 4 at 200; a count of 4 puts index 0 at -150.
		return (index - minKey) * offsetValue;
	}
	
	public static string FormatDoubleDigit(int i)
	{
		return FormatDigit(i, "{0:D2}");
	}


	public static string FormatThreeDigit(int i)
	{
		return FormatDigit(i, "{0:D3}");
	}

	public static string FormatDigit(int i,string format)
	{
		return string.Format(format,i);
	}

	
}
