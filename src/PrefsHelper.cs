/*
 * Keeps race progress and settings in PlayerPrefs: best race time per map, map and car unlock
 * flags, a money total and the steering control type. Per-map and per-car keys are a fixed prefix
 * joined to the given name, so different names never share a key. Every method reads or writes
 * PlayerPrefs directly, with no cached copy.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class PrefsHelper : MonoBehaviour
{
    /// <summary>
    /// Sentinel time that GetMapTime returns when a map has no stored time.
    /// </summary>
    [System.NonSerialized]
    public static int NO_RACE_TIME = 9999999;

    public static int GetMapTime(string mapName)
    {
        // The key for map "A" is "race_time_A", and a missing key yields 9999999.
        return PlayerPrefs.GetInt(RuntimeServices.op_Addition("race_time_", mapName), NO_RACE_TIME);
    }

    public static void SetMapTime(string mapName, int time)
    {
        PlayerPrefs.SetInt(RuntimeServices.op_Addition("race_time_", mapName), time);
    }

    public static bool IsMapUnlocked(string mapName, bool defaultUnlockStatus)
    {
        int isUnlocked = PlayerPrefs.GetInt(RuntimeServices.op_Addition("map_unlocked_", mapName), -1);
        // Any stored value other than -1 counts as unlocked, even 0. The default applies only when
        // the key is absent, so after UnlockMap stores 1 the map always reads as unlocked.
        return isUnlocked == -1 ? defaultUnlockStatus : true;
    }

    public static void UnlockMap(string mapName)
    {
        PlayerPrefs.SetInt(RuntimeServices.op_Addition("map_unlocked_", mapName), 1);
    }

    public static void AddMoney(int money)
    {
        int currentMoney = PlayerPrefs.GetInt("current_money", 0);
        // A negative amount subtracts; for example, 50 stored plus -20 writes 30.
        PlayerPrefs.SetInt("current_money", currentMoney + money);
    }

    public static int GetMoney()
    {
        return PlayerPrefs.GetInt("current_money", 0);
    }

    public static bool IsCarUnlocked(string name)
    {
        // The key for car "X" is "car_X_unlocked", and any nonzero value counts as unlocked.
        return PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("car_", name), "_unlocked"), 0) != 0;
    }

    public static void UnlockCar(string name)
    {
        PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("car_", name), "_unlocked"), 1);
    }
    
    public static void SetSteeringControlType(int type)
    {
        PlayerPrefs.SetInt("steering_type", type);
    }
    
    public static int GetSteeringControlType()
    {
        return PlayerPrefs.GetInt("steering_type", 0);
    }
}
