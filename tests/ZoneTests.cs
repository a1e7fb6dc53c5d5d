/*
 * Checks eco zones: state changes, colour targets and fading, drive-through triggers, gas
 * stations, static zone elements and Bezier curves. The constructor counts each begin, success,
 * failure and refuel event on the test instance. Because those handlers are fields of the test,
 * the counters keep working after Engine.Clear and must be reset by hand. DriveThrough builds a
 * zone on a mesh object and ticks once before returning.
 */
using UnityEngine;
using Xunit;

public class ZoneTests : Scene
{
	int begins, successes, failures, refuels;

	public ZoneTests()
	{
		EventManager.EventEcoZoneBegin += () => begins++;
		EventManager.EventEcoZoneSuccess += () => successes++;
		EventManager.EventEcoZoneFailure += () => failures++;
		EventManager.EventRefuel += () => refuels++;
	}

	/// <summary>
	/// Init needs an EcoZoneMesh on an object that already has a mesh filter and a renderer with a
	/// material. The zero-length tick lets new components run before the test reads them.
	/// </summary>
	static T DriveThrough<T>() where T : EcoZoneDriveThroughGeneric, new()
	{
		GameObject go = new GameObject("Mesh");
		go.AddComponent<MeshFilter>().mesh = new Mesh();
		go.AddComponent<MeshRenderer>().material = new Material("_Color");
		T zone = Add<T>("Zone");
		zone.Init(go.AddComponent<EcoZoneMesh>());
		Engine.Tick(0f);
		return zone;
	}

	[Fact]
	public void StatesRaiseTheirEventsFadeAndEndInactive()
	{
		EcoZone zone = DriveThrough<EcoZoneDriveThroughGeneric>();
		Assert.Equal(EcoZoneState.Idle, zone.State);
		Assert.Equal(Color.grey, zone.color);

		zone.State = EcoZoneState.Active;
		// Setting Active twice raises only one begin event.
		zone.State = EcoZoneState.Active;
		Assert.Equal(1, begins);
		zone.State = EcoZoneState.Success;
		Assert.Equal(new Color(1f, 1f, 1f, 0f), zone.targetColor);
		// Failure after Success adds no failure, and the zone ends Inactive.
		zone.State = EcoZoneState.Failure;
		Assert.Equal((1, 0, EcoZoneState.Inactive), (successes, failures, zone.State));

		Engine.Tick(0.05f);
		// One 0.05 s tick brings the alpha to 0.4 on its way to the transparent target.
		Assert.Equal(0.4f, zone.color.a, 3);

		// A fresh zone sent straight to Failure counts one failure and targets transparent red.
		zone = DriveThrough<EcoZoneDriveThroughGeneric>();
		zone.State = EcoZoneState.Failure;
		Assert.Equal((1, 1, EcoZoneState.Inactive), (successes, failures, zone.State));
		Assert.Equal(new Color(1f, 0f, 0f, 0f), zone.targetColor);
	}

	[Theory]
	[InlineData(false, EcoZoneState.Success)]
	[InlineData(true, EcoZoneState.Failure)]
	public void DriveThroughEndsThroughItsOwnTriggers(bool pleaveOnFailure, EcoZoneState pend)
	{
		EcoZoneDriveThroughGeneric zone = DriveThrough<EcoZoneDriveThroughGeneric>();
		zone.leaveOnFailure = pleaveOnFailure;
		// Triggers are looked up in the scene: the first starts the zone, the second ends it.
		EcoZoneTrigger[] triggers = Object.FindObjectsOfType<EcoZoneTrigger>();
		EcoZoneMesh mesh = Object.FindObjectOfType<EcoZoneMesh>();
		Assert.True(triggers[0].GetComponent<Collider>().isTrigger);

		triggers[0].gameObject.SendMessage("OnTriggerEnter", null);
		Assert.Equal(EcoZoneState.Active, zone.State);
		Assert.False(mesh.DynamicLength);
		Assert.False(triggers[0] == null);
		Engine.Tick(0f);
		// Entering the first trigger destroys it, but it only reads as null after the next tick.
		Assert.True(triggers[0] == null);

		triggers[1].gameObject.SendMessage("OnTriggerExit", null);
		Assert.Equal(EcoZoneState.Inactive, zone.State);
		// leaveOnFailure decides whether leaving through the second trigger counts a success or a
		// failure.
		Assert.Equal(pend == EcoZoneState.Success ? (1, 0) : (0, 1), (successes, failures));
	}

	[Fact]
	public void GasStationsRefuelAndSucceedOnlyWhileActive()
	{
		// Each pass clears the scene and the counters, so the drive-through and static stations
		// are checked alike.
		foreach (bool driveThrough in new[] { true, false })
		{
			Engine.Clear();
			successes = refuels = 0;
			EcoZone station = driveThrough ? DriveThrough<EcoZoneGasStation>() : Add<EcoZoneStaticGasStation>();
			Engine.Tick(0f);

			// RefuelDone while idle neither succeeds nor changes the state.
			EventManager.Call_EventRefuelDone();
			Assert.Equal(EcoZoneState.Idle, station.State);
			// Activation raises one refuel; a later RefuelDone counts a success and deactivates.
			station.State = EcoZoneState.Active;
			Assert.Equal(1, refuels);
			EventManager.Call_EventRefuelDone();
			Assert.Equal((1, EcoZoneState.Inactive), (successes, station.State));
		}
	}

	[Fact]
	public void StaticZoneRunsFromEntranceThroughArrowToExit()
	{
		EcoZoneStatic zone = Add<EcoZoneStatic>();
		Engine.Tick(0f);
		EcoZoneStaticElement[] elements = { Add<EcoZoneStaticEntrance>(), Add<EcoZoneStaticArrow>(), Add<EcoZoneStaticExit>() };
		// Each element is linked to the zone after creation, before any trigger fires.
		foreach (EcoZoneStaticElement element in elements) element.ecoZone = zone;

		elements[0].gameObject.SendMessage("OnTriggerEnter", null);
		Assert.Equal((EcoZoneState.Active, 1), (zone.State, begins));
		// The arrow plays ui_popup and leaves the zone active.
		elements[1].gameObject.SendMessage("OnTriggerEnter", null);
		Assert.Contains("Sound: ui_popup", log.ToString());
		Assert.Equal(EcoZoneState.Active, zone.State);
		elements[2].gameObject.SendMessage("OnTriggerEnter", null);
		Assert.Equal((EcoZoneState.Inactive, 1), (zone.State, successes));
	}

	[Fact]
	public void BezierCurvePointsLengthCloneAndDirection()
	{
		Transform road = new GameObject("Road").transform;
		road.position = new Vector3(1f, 2f, 3f);
		BezierCurve curve = BezierUtils.NewBezierCurve(road);
		Assert.Equal(road.position, curve.h2);

		// Control points evenly spaced on z at 0, 3, 6 and 9 give a straight curve: the length is
		// 9 and the point at t = 0.5 is 0.125·0 + 0.375·3 + 0.375·6 + 0.125·9 = 4.5.
		curve.p1t.position = Vector3.zero;
		curve.h1t.position = new Vector3(0f, 0f, 3f);
		curve.h2t.position = new Vector3(0f, 0f, 6f);
		curve.p2t.position = new Vector3(0f, 0f, 9f);
		curve.CalculateLength();
		Assert.Equal(9f, curve.Length, 3);
		Assert.Equal(4.5f, curve.GetPoint(0.5f).z, 3);
		Assert.Equal(curve.p2, curve.GetPoint(1f));

		// The clone keeps the handles, the endpoints and the computed length.
		BezierCurve clone = BezierUtils.CloneBezierCurve(curve, road);
		Assert.Equal((curve.h1, curve.p2, 9f), (clone.h1, clone.p2, clone.Length));
		Assert.True(curve.GetDirection(0f).z > 0f && curve.GetDirection(0.5f).z > 0f);
	}
}
