/*
 * Forwards ad, URL, sign-in, score and leaderboard requests from C# to static methods of one Java
 * class on Android. The methods share no state and return nothing, so the caller learns nothing of
 * the Java side's outcome. Arguments travel in an object array whose order must match the Java
 * method's parameters.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Static bridge to the Java class com.ixmelix.unity.NativeHandler; each call builds a fresh
/// AndroidJavaClass and calls one static method by name.
/// </summary>
[System.Serializable]
public class NativeHandler : MonoBehaviour
{
    /// <summary>
    /// Each method disposes its AndroidJavaClass on return through the using declaration, so no
    /// Java class reference outlives a single call.
    /// </summary>
    public static void ShowInterstitial()
    {
        using AndroidJavaClass clazz = new AndroidJavaClass("com.ixmelix.unity.NativeHandler");
        if( clazz != null )
        {
            clazz.CallStatic("showInterstitial");
        }
    }

    public static void GoToUrl(string url)
    {
        using AndroidJavaClass clazz = new AndroidJavaClass("com.ixmelix.unity.NativeHandler");
        if( clazz != null )
        {
            // The URL goes across unchanged, since nothing here inspects or alters it.
            clazz.CallStatic("goToUrl", new object[]{url});
        }
    }

    public static void ShowHouseInterstitial()
    {
        using AndroidJavaClass clazz = new AndroidJavaClass("com.ixmelix.unity.NativeHandler");
        if( clazz != null )
        {
            clazz.CallStatic("showHouseInterstitial");
        }
    }

    public static void signIn()
    {
        using AndroidJavaClass clazz = new AndroidJavaClass("com.ixmelix.unity.NativeHandler");
        if( clazz != null )
        {
            clazz.CallStatic("signIn");
        }
    }

    public static void signOut()
    {
        using AndroidJavaClass clazz = new AndroidJavaClass("com.ixmelix.unity.NativeHandler");
        if( clazz != null )
        {
            clazz.CallStatic("signOut");
        }
    }

    public static void submitScore(long score, string leaderboard)
    {
        using AndroidJavaClass clazz = new AndroidJavaClass("com.ixmelix.unity.NativeHandler");
        if( clazz != null )
        {
            // The score is boxed as a long, with score first and leaderboard name second to match
            // the Java parameter order.
            clazz.CallStatic("submitScore", new object[]{score, leaderboard});
        }
    }

    public static void showLeaderboard(string leaderboard)
    {
        using AndroidJavaClass clazz = new AndroidJavaClass("com.ixmelix.unity.NativeHandler");
        if( clazz != null )
        {
            clazz.CallStatic("showLeaderboard", new object[]{leaderboard});
        }
    }
}
