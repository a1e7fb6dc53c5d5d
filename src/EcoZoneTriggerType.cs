/// <summary>
/// Which trigger message a zone trigger answers to: enter, stay or exit.
/// </summary>
public enum EcoZoneTriggerType
{
	OnEnter,
	OnStay,
	OnExit
}
