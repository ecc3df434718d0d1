/*
 * Runs the car and level model initialisers once and forwards paint queries to CarPaintModel. It
 * also holds static coin and star price tables.
 */
using System;
using System.Collections.Generic;

public class MetaData
{
	
	public MetaData()
	{
		
	}

	public static int[] CompletedGoalCoin = new int[4] { 20000, 50000, 100000, 200000 };
	public static int[] LevelStarPrice = new int[3] { 0, 8, 6 };
	public static int[] LevelStarIds = new int[4] { 2, 4, 6, 20 };

    private static bool isLoaded = false;

    public static void LoadDatas()
    {
        if (!isLoaded)
        {
            CarInfoModel.Initialize();
            LevelInfoModel.Initalize();
            // Set only after both initialisers return, so if either one throws, the next LoadDatas
            // call runs both again.
            isLoaded = true;
        }
    }

    public static void UnlockAllLevels()
    {
        LevelInfoModel.UnlockAllLevels();
    }
   
    public static CarPaintInfo QueryCarPaint(String paintName)
    {
        return CarPaintModel.QueryCarPaint(paintName);
    }

    public static List<string> QueryPaintList(int carId)
    {
        return CarPaintModel.QueryPaintList(carId);
    }

}
