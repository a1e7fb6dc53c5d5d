/*
 * Builds a drive-through zone around a mesh. It uses the mesh's material with "_Color" and adds
 * two child triggers: one sets Active on entry and the other sets Evaluate on exit. Becoming
 * Active also turns off the mesh's dynamic length.
 */
using UnityEngine;

public class EcoZoneDriveThroughGeneric : EcoZoneDriveThrough 
{		
	public void Init(EcoZoneMesh pmesh)
	{		
		base.Init(pmesh.Mat, "_Color");
		
		ecoZoneMesh = pmesh;
		
		Tools.NewGameObject("Trigger", pmesh.transform).AddComponent<EcoZoneTriggerDynamicMesh>().Init(this, pmesh, EcoZoneTriggerType.OnEnter, EcoZoneState.Active);
		Tools.NewGameObject("Trigger", pmesh.transform).AddComponent<EcoZoneTriggerDynamicMesh>().Init(this, pmesh, EcoZoneTriggerType.OnExit, EcoZoneState.Evaluate);
	}
	
	protected override void OnSetState()
	{
		base.OnSetState();
		
		if (state == EcoZoneState.Active)
		{
			ecoZoneMesh.DynamicLength = false;
		}
	}
}
