/// <summary>
/// The game's events; each Call_ method raises its event where anyone listens.
/// </summary>
public static class EventManager
{
	/// <summary>
	/// One delegate type per payload: none, a passenger, a coin or a gear.
	/// </summary>
	public delegate void GameEvent();
	public delegate void PassengerEvent(Passenger ppassenger);
	public delegate void CoinEvent(PickupCoin pcoin);
	public delegate void GearEvent(VehicleGearboxGear pgear);

	/// <summary>
	/// The events are static, so subscribers stay for the whole program until they remove
	/// themselves, as PlayerVehicle does in OnDestroy.
	/// </summary>
	public static event GameEvent EventEcoZoneBegin;
	public static event GameEvent EventEcoZoneSuccess;
	public static event GameEvent EventEcoZoneFailure;
	public static event GameEvent EventRefuel;
	public static event GameEvent EventRefuelDone;
	public static event PassengerEvent EventPickupPassenger;
	public static event PassengerEvent EventReleasePassenger;
	public static event CoinEvent EventPickupCoin;
	public static event GearEvent EventGearShiftUp;
	public static event GameEvent EventLaneSwitched;
	public static event GameEvent EventTutorialDone;

	/// <summary>
	/// Each Call_ checks for null, so raising an event nobody listens to does nothing. Handlers run
	/// in the order they subscribed, and a handler that throws stops the rest and passes the
	/// exception to the caller.
	/// </summary>
	public static void Call_EventEcoZoneBegin()
	{
		if (EventEcoZoneBegin != null) EventEcoZoneBegin();
	}

	public static void Call_EventEcoZoneSuccess()
	{
		if (EventEcoZoneSuccess != null) EventEcoZoneSuccess();
	}

	public static void Call_EventEcoZoneFailure()
	{
		if (EventEcoZoneFailure != null) EventEcoZoneFailure();
	}

	public static void Call_EventRefuel()
	{
		if (EventRefuel != null) EventRefuel();
	}

	public static void Call_EventRefuelDone()
	{
		if (EventRefuelDone != null) EventRefuelDone();
	}

	/// <summary>
	/// The passenger is handed on as given. PlayerVehicle adds it to its list on pickup and removes
	/// it on release.
	/// </summary>
	public static void Call_EventPickupPassenger(Passenger ppassenger)
	{
		if (EventPickupPassenger != null) EventPickupPassenger(ppassenger);
	}

	public static void Call_EventReleasePassenger(Passenger ppassenger)
	{
		if (EventReleasePassenger != null) EventReleasePassenger(ppassenger);
	}

	public static void Call_EventPickupCoin(PickupCoin pcoin)
	{
		if (EventPickupCoin != null) EventPickupCoin(pcoin);
	}

	public static void Call_EventGearShiftUp(VehicleGearboxGear pgear)
	{
		if (EventGearShiftUp != null) EventGearShiftUp(pgear);
	}

	public static void Call_EventLaneSwitched()
	{
		if (EventLaneSwitched != null) EventLaneSwitched();
	}

	public static void Call_EventTutorialDone()
	{
		if (EventTutorialDone != null) EventTutorialDone();
	}
}
