/*
 * Checks that the tutorial shows its steps in order as the game raises its events and the distance
 * grows, reset brings it back to step one, and it stays silent when the game is idle or the
 * tutorial has already been played. The constructor marks the tutorial unplayed, zeroes the
 * distance, starts a running game and records each prompt and completion.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TutorialTests : Scene
{
	List<string> prompts = new List<string>();
	int done;
	GameController game;

	public TutorialTests()
	{
		CryptoPlayerPrefs.SetString("tutorial_played", "false");
		PlayerProfile.Instance.DistanceCurrent = 0;
		game = Add<GameController>();
		game.State = GameState.Running;
		// Prompt keys lose their prefix, so a key ending in "_1" is recorded as "1".
		TutorialController.EventShowTutorial += key => prompts.Add(key.Replace("tutorial_step_", ""));
		EventManager.EventTutorialDone += () => done++;
	}

	/// <summary>
	/// Starting from zero, Drive(150) stops at 154, Drive(200) at 203, Drive(370) at 371 and
	/// Drive(380) at 385.
	/// </summary>
	static void Drive(int pto)
	{
		while (PlayerProfile.Instance.DistanceCurrent < pto)
		{
			// Seven metres a frame, so no frame lands on 150 or 300.
			PlayerProfile.Instance.DistanceCurrent += 7;
			Engine.Tick(0.02f);
		}
	}

	[Fact]
	public void TutorialRunsItsStepsOnceEachToTheEnd()
	{
		Add<TutorialController>();
		Engine.Tick(0.02f);
		Engine.Tick(0.02f);
		EventManager.Call_EventGearShiftUp(new VehicleGearboxGear());
		Engine.Tick(0.02f);
		EventManager.Call_EventPickupCoin(null);
		Drive(150);
		EventManager.Call_EventLaneSwitched();
		Drive(200);
		EventManager.Call_EventEcoZoneSuccess();
		Drive(370);
		// Six prompts by 371 metres with no completion yet, so the tutorial ends between 371 and
		// 385.
		Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, prompts);
		Assert.Equal(0, done);

		Drive(380);
		Assert.Equal(1, done);
		Assert.Equal("true", CryptoPlayerPrefs.GetString("tutorial_played", "false"));
		Assert.Contains("Sound: ui_start", log.ToString());
	}

	[Fact]
	public void ResetStartsTheTutorialOver()
	{
		Add<TutorialController>();
		Engine.Tick(0.02f);
		EventManager.Call_EventGearShiftUp(null);
		Engine.Tick(0.02f);
		game.ResetGame();
		Engine.Tick(0.02f);
		// Step 1 shows again after reset, following steps 1 and 2.
		Assert.Equal(new[] { "1", "2", "1" }, prompts);
	}

	[Fact]
	public void TutorialStaysQuietWhenNotRunningOrPlayed()
	{
		game.State = GameState.Idle;
		Add<TutorialController>();
		Engine.Tick(0.02f);
		// A fresh game and controller are built with the played flag set, and neither setup may
		// add a prompt.
		Engine.Clear();
		CryptoPlayerPrefs.SetString("tutorial_played", "true");
		Add<GameController>().State = GameState.Running;
		Add<TutorialController>();
		Engine.Tick(0.02f);
		Assert.Empty(prompts);
	}
}
