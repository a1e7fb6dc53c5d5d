/*
 * When any collider enters, runs the base handling and then sets the linked zone to Success.
 */
using UnityEngine;

public class EcoZoneStaticExit : EcoZoneStaticElement 
{
	public override void OnTriggerEnter(Collider pother)
	{
		base.OnTriggerEnter(pother);
		ecoZone.SetState(EcoZoneState.Success);
	}
}
