/// <summary>
/// Idle comes first: the state before a run.
/// </summary>
public enum GameState
{
	Idle,
	Running
}
