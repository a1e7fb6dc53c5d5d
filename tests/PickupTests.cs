/*
 * xUnit tests of pickups made through the car's trigger. A passenger boards and takes the only
 * seat. A second passenger waits until the first is released, and the released one moves and is
 * later destroyed. A coin counts once and leaves play. The constructor builds a one-seat car and
 * records pickup, release and coin events in order, so each test can compare the list. Meet sends
 * only the car's OnTriggerEnter, not the pickup's own.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PickupTests : Scene
{
	List<string> events = new List<string>();
	PlayerVehicle car;

	public PickupTests()
	{
		car = Add<PlayerVehicle>("Car");
		car.seats = 1;
		EventManager.EventPickupPassenger += p => events.Add("pickup " + p.name);
		EventManager.EventReleasePassenger += p => events.Add("release " + p.name);
		EventManager.EventPickupCoin += c => events.Add("coin");
	}

	Passenger NewPassenger(string pname)
	{
		Passenger passenger = Add<Passenger>(pname);
		passenger.gameObject.AddComponent<BoxCollider>();
		passenger.model = Tools.NewGameObject("Model", passenger.transform);
		return passenger;
	}

	void Meet(Component pother)
	{
		car.gameObject.SendMessage("OnTriggerEnter", pother.GetComponent<Collider>());
	}

	[Fact]
	public void PassengerBoardsThroughTheVehicleTrigger()
	{
		Passenger passenger = NewPassenger("A");
		Meet(passenger);
		Assert.False(passenger.model.activeSelf);
		Assert.False(passenger.GetComponent<Collider>().enabled);
		Assert.Contains("Sound: passenger_pickup", log.ToString());
		Assert.Equal(new[] { "pickup A" }, events);
		Assert.False(car.HasFreeSeats());
	}

	[Fact]
	public void PassengerWaitsForASeatAndReleasedOneMovesOnAndGoes()
	{
		Passenger first = NewPassenger("A"), second = NewPassenger("B");
		// A zero-length frame runs Start on the new objects without moving time forward.
		Engine.Tick(0f);
		Meet(first);
		Meet(second);
		Assert.True(second.model.activeSelf);

		first.OnRelease();
		Assert.True(first.model.activeSelf);
		Assert.Contains("Sound: passenger_release", log.ToString());
		Engine.Tick(1f);
		Assert.NotEqual(Vector3.zero, first.transform.position);
		Meet(second);
		Assert.Equal(new[] { "pickup A", "release A", "pickup B" }, events);

		// The release was followed by 1 s and then 1.5 s, so 2.5 s after it the passenger still
		// exists. After the next 0.5 s, 3 s in all, it has been destroyed at the end of that
		// frame.
		Engine.Tick(1.5f);
		Assert.False(first == null);
		Engine.Tick(0.5f);
		Assert.True(first == null);
	}

	[Fact]
	public void CoinMetThroughTheTriggerCountsOnce()
	{
		PickupCoin coin = Add<PickupCoin>("Coin");
		coin.gameObject.AddComponent<BoxCollider>();
		Meet(coin);
		Assert.Equal(new[] { "coin" }, events);
		// FindObjectOfType skips inactive objects, so the coin, hidden by SetActive(false), is no
		// longer found.
		Assert.Null(Object.FindObjectOfType<PickupCoin>());
	}
}
