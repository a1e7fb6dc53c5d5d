using UnityEngine;

public class EcoZoneDriveThrough : EcoZone
{
	/// <summary>
	/// Evaluate decides at once: Failure where leaveOnFailure is set, else Success.
	/// </summary>
	protected override void OnSetState()
	{
		base.OnSetState();

		if (state == EcoZoneState.Evaluate)
		{
			SetState(leaveOnFailure ? EcoZoneState.Failure : EcoZoneState.Success);
		}
	}
}
