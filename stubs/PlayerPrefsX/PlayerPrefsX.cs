// Stand-in for PlayerPrefsX (array extension of Unity's PlayerPrefs): int and float arrays kept in
// UnityEngine.PlayerPrefs as one comma-separated string per key (invariant culture).
// A missing key gives an empty array.
using System;
using System.Globalization;
using UnityEngine;

public static class PlayerPrefsX
{
    public static bool SetIntArray(string key, int[] intArray)
    {
        PlayerPrefs.SetString(key, Join(intArray, v => v.ToString(CultureInfo.InvariantCulture)));
        return true;
    }

    public static int[] GetIntArray(string key)
    {
        string[] parts = Split(key);
        int[] result = new int[parts.Length];
        for (int i = 0; i < parts.Length; i++)
            int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out result[i]);
        return result;
    }

    // A missing key gives defaultSize copies of defaultValue.
    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key)) return GetIntArray(key);
        int[] result = new int[defaultSize];
        for (int i = 0; i < defaultSize; i++) result[i] = defaultValue;
        return result;
    }

    public static bool SetFloatArray(string key, float[] floatArray)
    {
        PlayerPrefs.SetString(key, Join(floatArray, v => v.ToString("R", CultureInfo.InvariantCulture)));
        return true;
    }

    public static float[] GetFloatArray(string key)
    {
        string[] parts = Split(key);
        float[] result = new float[parts.Length];
        for (int i = 0; i < parts.Length; i++)
            float.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out result[i]);
        return result;
    }

    // A null array is stored as an empty one.
    static string Join<T>(T[] values, Func<T, string> format)
    {
        if (values == null) return "";
        string[] parts = new string[values.Length];
        for (int i = 0; i < values.Length; i++) parts[i] = format(values[i]);
        return string.Join(",", parts);
    }

    static string[] Split(string key)
    {
        if (!PlayerPrefs.HasKey(key)) return new string[0];
        string stored = PlayerPrefs.GetString(key);
        if (string.IsNullOrEmpty(stored)) return new string[0];
        return stored.Split(',');
    }
}
