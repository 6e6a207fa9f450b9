using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Time, number formatting and UI overlap helpers.
/// </summary>
public static class MathUtils
{
    private static string[] shortUnits = new string[] { "", "K", "M", "B", "T" };

    /// <summary>
    /// Wall-clock seconds since the Unix epoch.
    /// </summary>
    public static double GetCurrentTimeSecond()
    {
        return (DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds;
    }

    /// <summary>
    /// Below 1000 the whole number; otherwise truncated to two decimals with a unit: 1500 gives
    /// "1.5K", 1e15 gives "1aa", 3.68e24 gives "3.68ad".
    /// </summary>
    public static string GetSpecialUnitNumber(double value)
    {
        // One part in a million up, so figures made in float, such as 80 x 1.05f = 83.999996, read
        // 84, and 3.68 does not truncate to 3.67.
        value += Math.Abs(value) * 1e-6;
        if (value < 1000 || double.IsNaN(value) || double.IsInfinity(value))
        {
            return Math.Floor(value).ToString(CultureInfo.InvariantCulture);
        }

        int k = 0;
        while (value >= Math.Pow(1000, k + 1))
        {
            k++;
        }
        double shown = Math.Floor(value / Math.Pow(1000, k) * 100) / 100;
        return shown.ToString("0.##", CultureInfo.InvariantCulture) + GetUnit(k);
    }

    /// <summary>
    /// K, M, B, T for 1000^1 to 1000^4, then aa, ab, ... az, ba, ... from 1000^5 on.
    /// </summary>
    private static string GetUnit(int k)
    {
        if (k < shortUnits.Length)
        {
            return shortUnits[k];
        }
        int index = k - shortUnits.Length;
        return new string(new char[] { (char)('a' + index / 26), (char)('a' + index % 26) });
    }

    /// <summary>
    /// True when the world-space bounds of the two rects intersect.
    /// </summary>
    public static bool CheckRectTransformOverlap(RectTransform a, RectTransform b)
    {
        Vector3 aMin, aMax, bMin, bMax;
        GetWorldBounds(a, out aMin, out aMax);
        GetWorldBounds(b, out bMin, out bMax);
        return aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y;
    }

    private static void GetWorldBounds(RectTransform rectTransform, out Vector3 min, out Vector3 max)
    {
        Vector3[] corners = new Vector3[4];
        rectTransform.GetWorldCorners(corners);
        min = corners[0];
        max = corners[0];
        for (int i = 1; i < corners.Length; i++)
        {
            min.x = Mathf.Min(min.x, corners[i].x);
            min.y = Mathf.Min(min.y, corners[i].y);
            max.x = Mathf.Max(max.x, corners[i].x);
            max.y = Mathf.Max(max.y, corners[i].y);
        }
    }
}
