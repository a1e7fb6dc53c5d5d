using UnityEngine;

public class GameController : MonoBehaviour
{
	private static GameController instance;

	public delegate void ResetGameEvent();
	public static event ResetGameEvent EventResetGame;

	/// <summary>
	/// The game's state, set by the game's flow.
	/// </summary>
	public GameState State;

	public static GameController Instance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType<GameController>();
			return instance;
		}
	}

	/// <summary>
	/// A run starts again.
	/// </summary>
	public void ResetGame()
	{
		if (EventResetGame != null) EventResetGame();
	}
}
