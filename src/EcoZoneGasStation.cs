/*
 * Requests a refuel when the zone becomes Active, and succeeds when a refuel-done event arrives
 * while the zone is still Active.
 */
using UnityEngine;

public class EcoZoneGasStation : EcoZoneDriveThroughGeneric 
{
	public override void Awake()
	{
		base.Awake();
		EventManager.EventRefuelDone += HandleEventRefuelDone;
	}
	
	public override void OnDestroy ()
	{
		base.OnDestroy();
		EventManager.EventRefuelDone -= HandleEventRefuelDone;
	}
	
	void HandleEventRefuelDone()
	{
		if (state == EcoZoneState.Active)
		{
			SetState(EcoZoneState.Success);
		}
	}
	
	protected override void OnSetState()
	{
		base.OnSetState();
		
		if (state == EcoZoneState.Active)
		{
			EventManager.Call_EventRefuel();
		}
		else
		{
			// Every other state raises refuel-done, including the nested Inactive step. The
			// handler ignores these calls because the state is no longer Active.
			EventManager.Call_EventRefuelDone();
		}
	}
}
