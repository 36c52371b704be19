/*
 * Checks the race scripts against the in-memory PlayerPrefs and against the lines that AudioSource
 * and AndroidJavaClass print. The save tests go through PrefsHelper with map and car names of
 * their own, and the money test compares against the amount it found first, so other tests writing
 * prefs do not upset them. The sound and bridge tests capture Console output with Printed and
 * compare it, line by line and in order, with the calls they make.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so its tests run one at a time: they share PlayerPrefs and swap Console's output.
public class ScriptsTests
{
    /// <summary>
    /// Runs the action with Console redirected into a StringWriter and returns what it printed as
    /// separate lines.
    /// </summary>
    private static string[] Printed(Action action)
    {
        TextWriter original = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            // This restore sits in finally, so an action that throws cannot leave Console writing
            // into this StringWriter during later tests.
            Console.SetOut(original);
        }
        // RemoveEmptyEntries drops the empty piece after the last newline, so "a\nb\n" gives ["a",
        // "b"].
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void BestLapTimeIsKeptPerMap()
    {
        Assert.Equal(PrefsHelper.NO_RACE_TIME, PrefsHelper.GetMapTime("NeverRaced"));
        PrefsHelper.SetMapTime("Raced", 61500);
        Assert.Equal(61500, PrefsHelper.GetMapTime("Raced"));
        // A saved time answers only for its exact name: "Raced2" still reads NO_RACE_TIME after
        // "Raced" was set.
        Assert.Equal(PrefsHelper.NO_RACE_TIME, PrefsHelper.GetMapTime("Raced2"));
    }

    [Fact]
    public void CallersDefaultDecidesUntilMapIsUnlocked()
    {
        // Before any unlock, the caller's default is returned either way.
        Assert.True(PrefsHelper.IsMapUnlocked("Locked", true));
        Assert.False(PrefsHelper.IsMapUnlocked("Locked", false));
        PrefsHelper.UnlockMap("Locked");
        // Once the map is unlocked, a default of false no longer matters.
        Assert.True(PrefsHelper.IsMapUnlocked("Locked", false));
    }

    [Fact]
    public void MoneyAddsAndSubtracts()
    {
        // Compares against the amount found first, because PlayerPrefs is static and other tests
        // may already have changed money; 500 - 120 = 380.
        int before = PrefsHelper.GetMoney();
        PrefsHelper.AddMoney(500);
        PrefsHelper.AddMoney(-120);
        Assert.Equal(before + 380, PrefsHelper.GetMoney());
    }

    [Fact]
    public void OnlyTheUnlockedCarIsUnlocked()
    {
        PrefsHelper.UnlockCar("Buggy");
        Assert.True(PrefsHelper.IsCarUnlocked("Buggy"));
        // "Truck" was never unlocked, so this checks that unlocking one car affects only that
        // name.
        Assert.False(PrefsHelper.IsCarUnlocked("Truck"));
    }

    [Fact]
    public void SteeringControlTypeIsZeroUntilSet()
    {
        // This holds only if no earlier test in the run has saved a steering type.
        Assert.Equal(0, PrefsHelper.GetSteeringControlType());
        PrefsHelper.SetSteeringControlType(2);
        Assert.Equal(2, PrefsHelper.GetSteeringControlType());
    }

    [Fact]
    public void RaceSoundsPlayTheirOwnClips()
    {
        GameObject car = new GameObject("Car");
        car.AddComponent<AudioSource>();
        SoundController sounds = car.AddComponent<SoundController>();
        sounds.checkpointSound = new AudioClip { name = "checkpoint" };
        sounds.endcounter = new AudioClip { name = "endcounter" };
        sounds.startCounterNormal = new AudioClip { name = "normal" };
        sounds.startCounterHigh = new AudioClip { name = "high" };

        // Three one-shots come first. After them, the looping clip is set and played, and Stop
        // then names that same clip, which shows that StopAllSounds reached the looping source.
        Assert.Equal(new[]
        {
            "AudioSource: plays normal once over the current clip",
            "AudioSource: plays high once over the current clip",
            "AudioSource: plays checkpoint once over the current clip",
            "AudioSource: plays endcounter, looping",
            "AudioSource: stops endcounter",
        }, Printed(() =>
        {
            sounds.PlayStartCounterNormal();
            sounds.PlayStartCounterHigh();
            sounds.PlayCheckpointSound();
            sounds.PlayEndCounterLoop();
            sounds.StopAllSounds();
        }));
    }

    [Fact]
    public void ButtonsSetAndClearTheirFlags()
    {
        // UIListener only sets flags, so this needs no AudioSource.
        UIListener ui = new GameObject("UI").AddComponent<UIListener>();
        ui.OnForwardMotorButtonPressed();
        ui.OnBackwardMotorButtonPressed();
        ui.OnLeftButtonPressed();
        ui.OnRightButtonPressed();
        ui.OnHandBrakePressed();
        Assert.True(ui.fwBtnPressed && ui.bwBtnPressed && ui.leftBtnPressed && ui.rightBtnPressed && ui.handbrakePressed);

        // The releases are checked one at a time, so each assert shows which flags a release
        // clears and which it leaves set.
        ui.OnSteeringButtonReleased();
        Assert.False(ui.leftBtnPressed || ui.rightBtnPressed);
        Assert.True(ui.fwBtnPressed && ui.bwBtnPressed);
        ui.OnMotorButtonReleased();
        Assert.False(ui.fwBtnPressed || ui.bwBtnPressed);
        Assert.True(ui.handbrakePressed);
        ui.OnHandbrakeReleased();
        Assert.False(ui.handbrakePressed);
    }

    [Fact]
    public void EveryNativeCallReachesItsJavaMethodAndReleasesTheClass()
    {
        // Every bridge call is expected to go to this one Java class.
        string java = "AndroidJavaClass com.ixmelix.unity.NativeHandler.";
        string released = "AndroidJavaClass com.ixmelix.unity.NativeHandler released";
        // Each call is followed by its own release line, so every call must dispose its
        // AndroidJavaClass before the next one starts.
        Assert.Equal(new[]
        {
            java + "showInterstitial()", released,
            java + "showHouseInterstitial()", released,
            java + "goToUrl(String https://example.com)", released,
            java + "signIn()", released,
            java + "signOut()", released,
            java + "submitScore(Int64 1234, String laps)", released,
            java + "showLeaderboard(String laps)", released,
        }, Printed(() =>
        {
            NativeHandler.ShowInterstitial();
            NativeHandler.ShowHouseInterstitial();
            NativeHandler.GoToUrl("https://example.com");
            NativeHandler.signIn();
            NativeHandler.signOut();
            NativeHandler.submitScore(1234, "laps");
            NativeHandler.showLeaderboard("laps");
        }));
    }
}
