using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Saves objects in PlayerPrefs as JSON strings.
/// </summary>
public static class PlayerPrefsX
{
    /// <summary>
    /// The object saved under key, or default(T) when nothing is saved.
    /// </summary>
    public static T GetObject<T>(string key)
    {
        string json = PlayerPrefs.GetString(key, "");
        if (string.IsNullOrEmpty(json))
        {
            return default(T);
        }
        return JsonConvert.DeserializeObject<T>(json);
    }

    public static void SetObject(string key, object obj)
    {
        PlayerPrefs.SetString(key, JsonConvert.SerializeObject(obj));
    }
}
