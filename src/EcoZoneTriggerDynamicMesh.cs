using UnityEngine;

public class EcoZoneTriggerDynamicMesh : EcoZoneTrigger
{
	/// <summary>
	/// Adds the collider that the base Init needs, shaped by the zone mesh.
	/// </summary>
	public void Init(EcoZone pecoZone, EcoZoneMesh pmesh, EcoZoneTriggerType ptriggerType, EcoZoneState psetState)
	{
		gameObject.AddComponent<MeshCollider>().sharedMesh = pmesh.GetComponent<MeshFilter>().mesh;
		base.Init(pecoZone, ptriggerType, psetState);
	}
}
