/*
 * Owns every CoinPointItem under this object. Awake runs each item's Setup before the items' own
 * Start, Reset shows all rows again, and SetMaterialColor tints the shared coin material when one
 * is assigned.
 */
using UnityEngine;

public class CoinPointManager : MonoBehaviour
{
    public GameObject coinPrefab;
    public Material sharedMaterial;
    public int totalCoins;
    CoinPointItem[] items;

    void Awake()
    {
        items = gameObject.GetComponentsInChildren<CoinPointItem>();
        for (int i = 0; i < items.Length; i++)
        {
            items[i].Setup(this);
        }

    }

    public void Reset()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].Show(true);
        }

    }

    public void SetMaterialColor(Color color)
    {
        if (sharedMaterial != null)
        {
            sharedMaterial.color = color;
        }
    }

    public int CaculateCoinPointCount(WMCar car,float progress)
    {
        int cnt = 0;

        for (int i = 0; i < items.Length; i++)
        {
            if (items[i].IsActive)
            {
                // Counts only active rows whose point lies ahead of the car, that is with positive
                // z in the car's local space.
                Vector3 v1 = car.t_Self.InverseTransformPoint(items[i].point.position);
                if (v1.z > 0f)
                {
                    cnt ++;
                }
            }
        }

        return cnt;
    }
}
