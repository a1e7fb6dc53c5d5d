using UnityEngine;

public class PickupCoin : Pickup
{
	/// <summary>
	/// The coin leaves play once picked up, so it counts once.
	/// </summary>
	public override void OnPickup()
	{
		base.OnPickup();
		EventManager.Call_EventPickupCoin(this);
		gameObject.SetActive(false);
	}
}
