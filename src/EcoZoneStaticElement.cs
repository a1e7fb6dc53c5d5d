/*
 * Base for colliders tied to a static zone. Its empty OnTriggerEnter is virtual.
 */
using UnityEngine;

public class EcoZoneStaticElement : MonoBehaviour
{
	public EcoZoneStatic ecoZone;

	public virtual void OnTriggerEnter(Collider pother)
	{
	}
}
