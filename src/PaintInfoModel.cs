//塗装の情報
// ReSharper disable UnusedMember.Global
using UnityEngine;

public class PaintInfoModel
{
	//プログラム上のIDから塗装の選択肢を作成する
	public static PaintInfo[] GetPaintList(int pid)
	{
		//塗装の識別があっていたら配列にして返す
		for (int i = 0; i < PaintInfoData.PARAM.Length; i++)
		{
			// Only each row's first entry is checked, so an empty row would throw here.
			if (pid == PaintInfoData.PARAM[i][0].pid)
			{
				// The shared PARAM row is returned, not a copy.
				return PaintInfoData.PARAM[i];
			}
		}
		return new PaintInfo[] { };
	}

	//IDから1つの塗装の情報を取得する
	public static PaintInfo GetPaintInfo(int id)
	{
		for (int i = 0; i < PaintInfoData.PARAM.Length; i++)
		{
			for (int j = 0; j < PaintInfoData.PARAM[i].Length; j++)
			{
				if (id == PaintInfoData.PARAM[i][j].idInt)
				{
					return PaintInfoData.PARAM[i][j];
				}
			}
		}
		// Null when no entry in any row has this idInt.
		return null;
	}

	//機種IDから、その機種のランダムな塗装を返す
	public static PaintInfo GetRandomPaint(int pid)
	{
		var paintList = GetPaintList(pid);
		return GetRandomPaint(paintList);
	}

	//配列からランダムな塗装を返す
	public static PaintInfo GetRandomPaint(PaintInfo[] list)
	{
		var paintCount = list.Length;
		// Random.Range(int, int) excludes the upper bound, so a 4-entry list gives 0–3; an empty
		// list gives 0 and list[0] throws.
		var selectPaintId = Random.Range(0, paintCount);
		var paintInfo = list[selectPaintId];
		return paintInfo;
	}

	/// <summary>
	/// パックに含まれるすべての色を、アンロック済みにする
	/// </summary>
	public static void UnlockAll()
	{
		for (var i = 0; i < PaintInfoData.PARAM.Length; i++)
		{
			for (var j = 0; j < PaintInfoData.PARAM[i].Length; j++)
			{
				// Each of the 74 entries is passed once, row by row.
				GameSettings.UnlockPaint(PaintInfoData.PARAM[i][j]);
			}
		}
	}
}
