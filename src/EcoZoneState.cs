/// <summary>
/// None comes first: a new zone starts there, so its Start to Idle is a real change.
/// </summary>
public enum EcoZoneState
{
	None,
	Idle,
	Active,
	Evaluate,
	Success,
	Failure,
	Inactive
}
