using UnityEngine;

/// <summary>
/// The Tutorial Controller
/// </summary>
public class TutorialController : MonoBehaviour
{
	private static TutorialController instance;
	
	public delegate void ShowTutorialText (string tutorialKey);
	public static event ShowTutorialText EventShowTutorial;
	
	/// <summary>
	/// stepCount counts goals the player has met; actualStep counts prompts already shown. A prompt
	/// fires once when both agree, which keeps Update from raising the same text every frame.
	/// </summary>
	private int stepCount = 0;
	private int actualStep = 0;
	
	private bool tutorialActive = true;
	
	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <value>
	/// The instance.
	/// </value>
	public static TutorialController Instance
	{
		get
		{
			if(instance == null)
				instance = FindObjectOfType<TutorialController>();
			return instance;
		}
	}
	
	public bool TutorialActive
	{
		get { return tutorialActive; }
	}
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	public void Awake()
	{
		// The flag is kept as the text "true" or "false"; on a first run the default "false"
		// leaves the tutorial active.
		tutorialActive = !bool.Parse(CryptoPlayerPrefs.GetString("tutorial_played", "false"));
		
		EventManager.EventGearShiftUp 		+= HandleEventGearShiftUp;
		EventManager.EventPickupCoin 		+= HandleEventPickupCoin;
		EventManager.EventLaneSwitched 		+= HandleEventLaneSwitched;
		EventManager.EventEcoZoneSuccess 	+= HandleEventEcoZoneSuccess;
		GameController.EventResetGame 		+= HandleEventResetGame;
	}
	
	/// <summary>
	/// Stops listening to the game's events once the controller is destroyed.
	/// </summary>
	public void OnDestroy()
	{
		EventManager.EventGearShiftUp 		-= HandleEventGearShiftUp;
		EventManager.EventPickupCoin 		-= HandleEventPickupCoin;
		EventManager.EventLaneSwitched 		-= HandleEventLaneSwitched;
		EventManager.EventEcoZoneSuccess 	-= HandleEventEcoZoneSuccess;
		GameController.EventResetGame 		-= HandleEventResetGame;
	}

	void HandleEventEcoZoneSuccess ()
	{
		if(this.stepCount == 4)
		{
			this.stepCount += 1;
		}
	}
	
	void HandleEventLaneSwitched ()
	{
		if(this.stepCount == 3)
		{
			if(PlayerProfile.Instance.DistanceCurrent >= 150)
			{
				this.stepCount += 1;
			}
		}
	}
	
	void HandleEventPickupCoin (PickupCoin pcoin)
	{
		if(this.stepCount == 1)
		{
			this.stepCount += 1;
		}
	}

	void HandleEventResetGame()
	{
		// Both counters go back to zero and the stored flag is read again, so an unfinished
		// tutorial starts over from step 1.
		this.stepCount = 0;
		this.actualStep = 0;
		this.tutorialActive = !bool.Parse(CryptoPlayerPrefs.GetString("tutorial_played", "false"));
	}
	
	/// <summary>
	/// Handles the event gear shift up.
	/// </summary>
	/// <param name='pgear'>
	/// Pgear.
	/// </param>
	void HandleEventGearShiftUp (VehicleGearboxGear pgear)
	{
		if(this.stepCount == 0)
		{
			this.stepCount += 1;
		}
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public void Update()
	{
		if(tutorialActive)
		{
			if(GameController.Instance.State == GameState.Running)
			{
				//Start
				if(stepCount == 0 && actualStep == 0)
				{
					this.Call_EventShowTutorial("tutorial_step_1");
					actualStep = 1;
				}
				else if(stepCount == 1 && actualStep == 1)
				{
					this.Call_EventShowTutorial("tutorial_step_2");
					actualStep = 2;
				}
				else if(stepCount == 2)
				{
					this.Call_EventShowTutorial("tutorial_step_3");
					actualStep = 3;
					stepCount = 3;
				}
				// Step 4 shows on the first frame at or past 150 while actualStep is 3.
				if(PlayerProfile.Instance.DistanceCurrent >= 150 && actualStep == 3)
				{
					this.Call_EventShowTutorial("tutorial_step_4");
					actualStep = 4;	
					// Holding stepCount at 3 makes the lane switch handler the only way on to step
					// 5, and it also requires distance of at least 150.
					stepCount = 3;
				}
				else if(stepCount == 4 && actualStep == 4)
				{
					this.Call_EventShowTutorial("tutorial_step_5");
					actualStep = 5;
				}
				// Step 6 shows on the first frame at or past 300 while actualStep is 5.
				if(PlayerProfile.Instance.DistanceCurrent >= 300 && actualStep == 5)
				{
					this.Call_EventShowTutorial("tutorial_step_6");
					stepCount = 6;
					actualStep = 6;
				}
				//End
				if(this.stepCount == 6 && PlayerProfile.Instance.DistanceCurrent > 375)
				{
					tutorialActive = false;
					EventManager.Call_EventTutorialDone();
					// Stored so Awake and resets keep the tutorial off in later sessions.
					CryptoPlayerPrefs.SetString("tutorial_played", "true");
					AudioController.Play("ui_start");
				}
			}
		}
	}
	
	/// <summary>
	/// Raises EventShowTutorial.
	/// </summary>
	/// <param name='key'>
	/// Key.
	/// </param>
	private void Call_EventShowTutorial(string key)
	{
		// With no listener the prompt sound is skipped as well.
		if(EventShowTutorial != null)
		{
			EventShowTutorial(key);
			AudioController.Play("ui_ok");
		}
	}
}
