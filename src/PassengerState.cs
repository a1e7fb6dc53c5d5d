/// <summary>
/// Idle comes first: a new passenger can board.
/// </summary>
public enum PassengerState
{
	Idle,
	Inactive,
	Escaping
}
