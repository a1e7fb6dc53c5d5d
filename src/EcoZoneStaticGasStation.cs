/*
 * Follows the same refuel flow as the drive-through gas station, but on a static zone. Becoming
 * Active requests a refuel, a refuel-done event while Active leads to Success, and every other
 * state change raises refuel-done.
 */
using UnityEngine;

public class EcoZoneStaticGasStation : EcoZoneStatic 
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
			EventManager.Call_EventRefuelDone();
		}
	}
}
