/*
 * Base pickup that moves its object onto the Pickup layer at Awake and offers empty overridable
 * hooks.
 */
using UnityEngine;

public class Pickup : MonoBehaviour 
{
  public virtual void Awake()
  {
    gameObject.layer = LayerMask.NameToLayer("Pickup");
  }

	public virtual void Start () 
  {
	}
	
  public virtual void OnPickup()
  {
  }

	public virtual void Update () 
  {
	}
}
