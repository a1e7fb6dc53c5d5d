/*
 * When any collider enters, runs the base handling and then sets the linked zone to Active.
 */
using UnityEngine;

public class EcoZoneStaticEntrance : EcoZoneStaticElement 
{
	public override void OnTriggerEnter(Collider pother)
	{
		base.OnTriggerEnter(pother);
		ecoZone.SetState(EcoZoneState.Active);
	}
}
