/*
 * Tracks the passengers the car carries and turns the car's trigger contacts into pickups. Awake
 * subscribes to the pickup and release events and OnDestroy unsubscribes, so the list follows
 * those events only while the car exists. HasFreeSeats compares the list's count with seats.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerVehicle : MonoBehaviour
{
	private static PlayerVehicle instance;

	public int seats;

	private List<Passenger> passengers = new List<Passenger>();

	public static PlayerVehicle Instance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType<PlayerVehicle>();
			return instance;
		}
	}

	public void Awake()
	{
		EventManager.EventPickupPassenger += HandleEventPickupPassenger;
		EventManager.EventReleasePassenger += HandleEventReleasePassenger;
	}

	public void OnDestroy()
	{
		EventManager.EventPickupPassenger -= HandleEventPickupPassenger;
		EventManager.EventReleasePassenger -= HandleEventReleasePassenger;
	}

	void HandleEventPickupPassenger(Passenger ppassenger)
	{
		passengers.Add(ppassenger);
	}

	void HandleEventReleasePassenger(Passenger ppassenger)
	{
		passengers.Remove(ppassenger);
	}

	public bool HasFreeSeats()
	{
		// With seats 1, an empty list gives 0 < 1, which is true, and one passenger gives 1 < 1,
		// which is false.
		return passengers.Count < seats;
	}

	/// <summary>
	/// The car met something: a pickup there is picked up.
	/// </summary>
	public void OnTriggerEnter(Collider pother)
	{
		Pickup pickup = pother.GetComponent<Pickup>();
		if (pickup != null) pickup.OnPickup();
	}
}
