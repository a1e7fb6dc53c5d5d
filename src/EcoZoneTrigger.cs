/*
 * Moves a linked EcoZone to a preset state when a collider enters, stays in or leaves this object,
 * depending on triggerType. Init must run before any contact, because it links the zone and turns
 * the collider into a trigger. Enter and exit triggers fire once and then destroy their
 * GameObject. Stay triggers fire on every physics step and remain.
 */
using UnityEngine;

public class EcoZoneTrigger : MonoBehaviour 
{	
	
	public EcoZoneTriggerType 	triggerType;
	public EcoZone 				ecoZone;
	
	public EcoZoneState			setState;
	
	
	public virtual void Awake()
	{
		gameObject.layer = LayerMask.NameToLayer("Eco Zone");
	}
	
	public virtual void Start()
	{
	}

	public virtual void Init(EcoZone pecoZone, EcoZoneTriggerType ptriggerType, EcoZoneState psetState)
	{
		Collider collider = GetComponent<Collider>();
		if (collider == null) Debug.LogError("EcoZone Trigger needs a collider!");
		else collider.isTrigger = true;
		
		ecoZone = pecoZone;
		triggerType = ptriggerType;
		setState = psetState;
	}
	
	public virtual void Update()
	{
		
	}
	
	protected virtual void SetState(bool pdestroy)
	{
		ecoZone.SetState(setState);
		
		if (pdestroy)
		{
			Destroy(gameObject);
		}
	}
	
	
	
	public void OnTriggerEnter(Collider pother)
	{
		if (triggerType == EcoZoneTriggerType.OnEnter)
		{
			SetState(true);
		} 
	}
	
	public void OnTriggerStay(Collider pother)
	{
		// Repeated calls change nothing, since EcoZone.SetState ignores a state equal to the
		// current one.
		if (triggerType == EcoZoneTriggerType.OnStay)
		{
			SetState(false);
		}
	}
	
	public void OnTriggerExit(Collider pother)
	{
		if (triggerType == EcoZoneTriggerType.OnExit)
		{
			SetState(true);
		}
	}
	
}
