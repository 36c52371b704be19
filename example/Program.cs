/*
 * Drives the race scripts by hand, in the order a scene would call them. It builds a car
 * GameObject that carries an AudioSource and a SoundController and plays the race sounds. It then
 * toggles the on-screen button flags of a UIListener, reads and writes saved progress through
 * PrefsHelper, and calls each NativeHandler bridge method. Each section prints a heading, followed
 * by the lines its calls produce.
 */
using System;
using UnityEngine;

// Does the engine's part: sets up what the scene would hold, then calls the scripts as the
// on-screen buttons, the race and the menus would.
GameObject car = new GameObject("Car");
// Component.audio finds the AudioSource by searching the components of the same GameObject, so the
// car needs one beside the SoundController or audio is null.
car.AddComponent<AudioSource>();
SoundController sounds = car.AddComponent<SoundController>();
// Each clip is named, so every printed AudioSource line shows which clip a call used.
sounds.checkpointSound = new AudioClip { name = "checkpoint" };
sounds.endcounter = new AudioClip { name = "endcounter" };
sounds.startCounterNormal = new AudioClip { name = "startCounterNormal" };
sounds.startCounterHigh = new AudioClip { name = "startCounterHigh" };

Console.WriteLine("Race sounds:");
// The tests expect each call to print its own one-shot line over the current clip.
sounds.PlayStartCounterNormal();
sounds.PlayStartCounterNormal();
sounds.PlayStartCounterNormal();
sounds.PlayStartCounterHigh();
sounds.PlayCheckpointSound();
// The tests expect this to play endcounter as the looping clip, and StopAllSounds to stop it.
sounds.PlayEndCounterLoop();
sounds.StopAllSounds();

Console.WriteLine("\nOn-screen buttons:");
UIListener ui = new GameObject("UI").AddComponent<UIListener>();
// Prints all five flags, so each line shows which flags the last call changed and which it left
// alone.
void Show(string button)
{
    Console.WriteLine(button + ": forward " + ui.fwBtnPressed + ", backward " + ui.bwBtnPressed + ", left " + ui.leftBtnPressed
        + ", right " + ui.rightBtnPressed + ", handbrake " + ui.handbrakePressed);
}
ui.OnForwardMotorButtonPressed(); Show("forward pressed");
ui.OnBackwardMotorButtonPressed(); Show("backward pressed");
ui.OnMotorButtonReleased(); Show("motor released");
ui.OnLeftButtonPressed(); Show("left pressed");
ui.OnRightButtonPressed(); Show("right pressed");
ui.OnSteeringButtonReleased(); Show("steering released");
ui.OnHandBrakePressed(); Show("handbrake pressed");
ui.OnHandbrakeReleased(); Show("handbrake released");

Console.WriteLine("\nSaved progress:");
// A map with no saved time reads back as NO_RACE_TIME.
Console.WriteLine("Best lap on Desert before any race: " + PrefsHelper.GetMapTime("Desert") + " (NO_RACE_TIME)");
// Times are kept per map name, so Canyon still reads NO_RACE_TIME after this.
PrefsHelper.SetMapTime("Desert", 83250);
Console.WriteLine("Best lap on Desert after one: " + PrefsHelper.GetMapTime("Desert") + ", on Canyon: " + PrefsHelper.GetMapTime("Canyon"));
// The second argument is what comes back until UnlockMap saves the map.
Console.WriteLine("Canyon unlocked (default false): " + PrefsHelper.IsMapUnlocked("Canyon", false));
PrefsHelper.UnlockMap("Canyon");
Console.WriteLine("Canyon unlocked after UnlockMap: " + PrefsHelper.IsMapUnlocked("Canyon", false));
PrefsHelper.AddMoney(500);
// A negative amount subtracts, so money ends 380 above where it started.
PrefsHelper.AddMoney(-120);
Console.WriteLine("Money after +500 and -120: " + PrefsHelper.GetMoney());
PrefsHelper.UnlockCar("Buggy");
Console.WriteLine("Buggy unlocked: " + PrefsHelper.IsCarUnlocked("Buggy") + ", Truck unlocked: " + PrefsHelper.IsCarUnlocked("Truck"));
// Reads 0 until a type has been saved.
Console.WriteLine("Steering control type before saving: " + PrefsHelper.GetSteeringControlType());
PrefsHelper.SetSteeringControlType(2);
Console.WriteLine("Steering control type after saving 2: " + PrefsHelper.GetSteeringControlType());

Console.WriteLine("\nJava bridge:");
NativeHandler.ShowInterstitial();
NativeHandler.ShowHouseInterstitial();
NativeHandler.GoToUrl("https://example.com/more-games");
NativeHandler.signIn();
// The tests expect the score to reach the Java method as an Int64.
NativeHandler.submitScore(83250, "best_lap_Desert");
NativeHandler.showLeaderboard("best_lap_Desert");
NativeHandler.signOut();
