/*
 * Keeps a zone's state and tints its material to match. SetState drops repeated states and any
 * change after Inactive, then calls the overridable OnSetState. OnSetState turns the tint grey on
 * Idle and raises events. After Success or Failure it fades toward a transparent target and moves
 * the zone to Inactive. Update eases color toward targetColor every frame, and colours only apply
 * once Init(Material, string) has run and ecoZoneMesh is set.
 */
using UnityEngine;

public class EcoZone : MonoBehaviour 
{
	protected EcoZoneMesh		ecoZoneMesh;
	
	protected Material			mat;
	protected string 			matColorPropertyName = string.Empty; 
	
	
	public bool					autoInit;
	public bool 				leaveOnFailure;
	
	public Color				color = Color.white;
	public Color				targetColor = Color.white;
	
	public EcoZoneState 		state;							
	public EcoZoneState State
	{
		get 
		{
			return state;
		}
		set
		{
			SetState(value);
		}
	}
	
	
		
	public void SetState(EcoZoneState pstate)
	{
		
		// Inactive is final, so no later state is accepted.
		if (state == EcoZoneState.Inactive) return;
		
		if (state == pstate) return;
		
		state = pstate;
		
		OnSetState();
		
	}
	
	protected virtual void OnSetState()
	{
		
		if (state == EcoZoneState.Idle)
		{
			SetColor(Color.grey);
			return;
		}
		
		if (state == EcoZoneState.Active)
		{
			EventManager.Call_EventEcoZoneBegin();
			return;
		}
		
		if (state == EcoZoneState.Success)
		{
			SetColor(Color.white);
			SetTargetColor(new Color32(255, 255, 255, 0));
			EventManager.Call_EventEcoZoneSuccess();
			
			// This nested call runs OnSetState again for Inactive, which matches none of these
			// branches here.
			SetState(EcoZoneState.Inactive);
			
			return;
		}
		
		if (state == EcoZoneState.Failure)
		{
			SetColor(Color.white);
			SetTargetColor(new Color32(255, 0, 0, 0));		
			EventManager.Call_EventEcoZoneFailure();
			
			SetState(EcoZoneState.Inactive);
		
			return;
		}
		
		if (state == EcoZoneState.Evaluate)
		{
			return;
		}
	}
	
	
	
	public virtual void Awake()
	{
		if (autoInit)
		{
			Init();
		}
	}
		
	public virtual void Start()
	{
		SetState(EcoZoneState.Idle);
	}


	public virtual void Init()
	{
		
	}
	
	public virtual void Init(Material pmaterial, string pmaterialColorPropertyName)
	{
		mat = pmaterial; 
		matColorPropertyName = pmaterialColorPropertyName;
	}


	public virtual void OnDestroy()
	{

	}
	
	
	protected void SetColor(Color pcolor)
	{
		SetColor(matColorPropertyName, pcolor);
	}
	
	protected void SetColor(string pproperty, Color pcolor)
	{
		if (mat == null) return;
		
		// The default empty property name leaves the material untouched.
		if (pproperty == string.Empty) return;
		
		if (!mat.HasProperty(pproperty)) return;
		
		color = pcolor;
		mat.SetColor(pproperty, pcolor);
		
		ecoZoneMesh.MeshRenderer.material = mat;
	}
	
	protected void SetTargetColor(Color pcolor)
	{
		targetColor = pcolor;
	}
	
	public virtual void Update()
	{
		// The factor is 12 times deltaTime, which is about 0.2 at 60 fps, so each frame closes
		// about a fifth of the remaining gap.
		color = Color.Lerp(color, targetColor, 12.0f * Time.deltaTime);
			
		SetColor(color);
	}
}
