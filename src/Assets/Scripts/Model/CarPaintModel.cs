/*
 * Looks up paints in CarPaintInfoData.data by scanning groups and entries in order. It either
 * returns one entry by PaintName0 or gathers one car's paint names.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CarPaintModel
{
    public CarPaintModel()
    {

    }

    public static CarPaintInfo QueryCarPaint(string paintName)
    {
        for (int i = 0; i < CarPaintInfoData.data.Length; i++)
        {
            CarPaintInfo[] carPaintList = CarPaintInfoData.data[i];
            for (int j = 0; j < carPaintList.Length; j++)
            {
                // First match wins: "MUSTANG_1" resolves to the MUSTANG group's entry, never
                // JEEP1's. A null paintName throws here, and an unknown name logs and returns
                // null.
                if (paintName.Equals(carPaintList[j].PaintName0))
                {
                    return carPaintList[j];
                }
            }
        }
        Debug.Log("QueryCarPaint not found:" + paintName);
        return null;
    }

    public static List<string> QueryPaintList(int carId)
    {
        List<string> paintList = new List<string>();
        for (int i = 0; i < CarPaintInfoData.data.Length; i++)
        {
            // Compares the group's first CarName with the decimal text of carId. No match returns
            // an empty list, and matching groups would be appended in table order.
            if (CarPaintInfoData.data[i][0].CarName.Equals(carId.ToString()))
            {
                CarPaintInfo[] carPaintList = CarPaintInfoData.data[i];
                for (int j = 0; j < carPaintList.Length; j++)
                {
                    paintList.Add(carPaintList[j].PaintName0);
                }
            }
        }
        return paintList;
    }

}
