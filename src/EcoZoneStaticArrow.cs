/*
 * After the base trigger handling, plays the "ui_popup" sound whenever a collider enters.
 */
using UnityEngine;

public class EcoZoneStaticArrow : EcoZoneStaticElement 
{

	public override void OnTriggerEnter(Collider pother)
	{
		base.OnTriggerEnter(pother);
		AudioController.Play("ui_popup");
	}
}
