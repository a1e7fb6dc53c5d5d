// The start: does the engine's part for a small scene of the game's own components (the fields that
// an inspector would set are set here), runs its frames and sends what physics, NGUI's input and the
// driving code would send, and prints what the game's code does in answer.
using UnityEngine;

// Subscribed before any object is made, so every event raised from Awake, Start or the run below
// is printed.
EventManager.EventEcoZoneBegin += () => Debug.Log("Event: eco zone begin");
EventManager.EventEcoZoneSuccess += () => Debug.Log("Event: eco zone success");
EventManager.EventEcoZoneFailure += () => Debug.Log("Event: eco zone failure");
EventManager.EventRefuel += () => Debug.Log("Event: refuel");
EventManager.EventRefuelDone += () => Debug.Log("Event: refuel done");
EventManager.EventPickupPassenger += p => Debug.Log("Event: pickup " + p.name);
EventManager.EventReleasePassenger += p => Debug.Log("Event: release " + p.name);
EventManager.EventPickupCoin += c => Debug.Log("Event: pickup " + c.name);
EventManager.EventGearShiftUp += g => Debug.Log("Event: gear shift up");
EventManager.EventLaneSwitched += () => Debug.Log("Event: lane switched");
EventManager.EventTutorialDone += () => Debug.Log("Event: tutorial done");
// TextManager.Get gives the key's text in the current language, or the key itself where the texts
// have none. Its first call loads Resources/texts.
TutorialController.EventShowTutorial += key => Debug.Log("Tutorial: " + key + ": " + TextManager.Get(key));

// AddComponent runs Awake at once. Start waits for the first Engine.Tick.
GameController game = new GameObject("GameController").AddComponent<GameController>();
new GameObject("TutorialController").AddComponent<TutorialController>();
// UIController collects the UIBase objects in its Start, so the menu built below is already there
// when the first tick runs.
new GameObject("UIController").AddComponent<UIController>();
GameObject car = new GameObject("PlayerVehicle");
// One seat: with the first passenger aboard, HasFreeSeats is false when the second passenger is
// met at metre 31.
car.AddComponent<PlayerVehicle>().seats = 1;
// Passed as the other collider whenever something meets the car.
Collider carCollider = car.AddComponent<BoxCollider>();

// Element, a local function, reads zone, so zone must be assigned before Element is called.
EcoZoneStatic zone = new GameObject("StaticZone").AddComponent<EcoZoneStatic>();
Collider entrance = Element<EcoZoneStaticEntrance>(), arrow = Element<EcoZoneStaticArrow>(), exit = Element<EcoZoneStaticExit>();

// MeshFilter and MeshRenderer come first because EcoZoneMesh.Awake reads the renderer's material
// as soon as EcoZoneMesh is added.
GameObject meshObject = new GameObject("GasStationMesh");
meshObject.AddComponent<MeshFilter>().mesh = new Mesh();
// The material gets one colour property, _Color, so HasProperty answers true only for that name.
meshObject.AddComponent<MeshRenderer>().material = new Material("_Color");
EcoZoneMesh mesh = meshObject.AddComponent<EcoZoneMesh>();
EcoZoneGasStation station = new GameObject("GasStation").AddComponent<EcoZoneGasStation>();
station.Init(mesh);

Collider coin = Pickup<PickupCoin>("Coin").GetComponent<Collider>();
Passenger first = Pickup<Passenger>("Passenger 1"), second = Pickup<Passenger>("Passenger 2");

GameObject menu = new GameObject("Menu");
menu.AddComponent<UIPanel>();
UIBase panel = menu.AddComponent<UIBase>();
// Child puts each object under menu at menu's position, so an inactive menu makes its children
// inactive in the hierarchy too.
GameObject labelObject = Child("Label");
UILabelTranslate translate = labelObject.AddComponent<UILabelTranslate>();
translate.label = labelObject.AddComponent<UILabel>();
translate.key = "tutorial_step_1";
UIButtonSetLanguage language = Child("Language").AddComponent<UIButtonSetLanguage>();
language.langCode = LangCode.DE;
GameObject show = Child("Show"), back = Child("Back"), share = Child("Share"), toggle = Child("Toggle");
show.AddComponent<UIButtonShowUI>().type = UIType.Game;
back.AddComponent<UIButtonShowUI>().showLast = true;
share.AddComponent<UIButtonShowUI>().isSharing = true;
UIToggleSwitch toggleSwitch = toggle.AddComponent<UIToggleSwitch>();
toggleSwitch.spriteToggle = Child("Knob").AddComponent<UISprite>();
toggleSwitch.toggleOffsetOn = 20f;

// The four points are symmetric about (5, 0, 10): each end pairs with the other end, and each
// handle with the other handle.
BezierCurve curve = BezierUtils.NewBezierCurve(new GameObject("Road").transform);
curve.p1t.position = new Vector3(0f, 0f, 0f);
curve.h1t.position = new Vector3(0f, 0f, 10f);
curve.h2t.position = new Vector3(10f, 0f, 10f);
curve.p2t.position = new Vector3(10f, 0f, 20f);

// The first frame runs every Start and fills UIController's list, which ShowUI needs on the next
// line.
Engine.Tick(0.02f);
// With no delay ShowNext runs now: the last type becomes the default, Menu, and each UIBase shows
// or hides by its Type.
UIController.Instance.ShowUI(UIType.Menu, 0f);
Debug.Log("Zones: " + zone.State + ", " + station.State + "; label: " + translate.label.text);
game.State = GameState.Running;
// Each step is one metre and one 0.02 s frame: 401 steps, for metres 0 to 400.
for (int metre = 0; metre <= 400; metre++)
{
	PlayerProfile.Instance.DistanceCurrent = metre;
	if (metre == 10) EventManager.Call_EventGearShiftUp(new VehicleGearboxGear());
	if (metre == 20) Meet(coin);
	if (metre == 30) Meet(first.GetComponent<Collider>());
	// The only seat is taken here. The log shows whether the second passenger's model was hidden
	// and whether a seat is free.
	if (metre == 31)
	{
		Meet(second.GetComponent<Collider>());
		Debug.Log("Passenger 2 boards: " + !second.model.activeSelf + " (free seat: " + PlayerVehicle.Instance.HasFreeSeats() + ")");
	}
	// Released by a direct call, not by a trigger.
	if (metre == 40) first.OnRelease();
	if (metre == 160) EventManager.Call_EventLaneSwitched();
	if (metre == 200) Meet(entrance);
	if (metre == 205) Meet(arrow);
	if (metre == 210) Meet(exit);
	// Trigger reaches only zone triggers on active objects, because FindObjectsOfType skips
	// inactive ones.
	if (metre == 250) Trigger(EcoZoneTriggerType.OnEnter, "OnTriggerEnter");
	if (metre == 255) EventManager.Call_EventRefuelDone();
	if (metre == 260) Trigger(EcoZoneTriggerType.OnExit, "OnTriggerExit");
	// The frame runs after this metre's messages, so Update's reactions to them appear in the log
	// below.
	Engine.Tick(0.02f);
	// Logs at 200, 210 and so on up to 260: seven lines.
	if (metre % 10 == 0 && metre > 190 && metre < 270) Debug.Log(metre + " m: static zone " + zone.State + ", gas station " + station.State);
}
// first == null turns true once first is destroyed, because a destroyed object equals null. From
// the release at metre 40, 361 frames (7.22 s) have passed.
Debug.Log("Passenger 1 " + (first == null ? "gone" : "still there") + ", passenger 2 model shown: " + second.model.activeSelf + ", free seat: " + PlayerVehicle.Instance.HasFreeSeats());

language.LangChange();
Debug.Log("Language DE, label: " + translate.label.text);
// SendMessage stands in for NGUI's click. The 10 frames (0.2 s) let a delayed ShowUI fire from
// UIController.Update before alpha is read.
show.SendMessage("OnClick");
Frames(10);
Debug.Log("Show Game: menu panel alpha " + menu.GetComponent<UIPanel>().alpha);
back.SendMessage("OnClick");
Frames(10);
Debug.Log("Back: menu panel alpha " + menu.GetComponent<UIPanel>().alpha);
share.SendMessage("OnClick");
// A press and then its release, in the order NGUI sends them.
toggle.SendMessage("OnPress", true);
toggle.SendMessage("OnPress", false);
Frames(30);
Debug.Log("Toggle: " + toggleSwitch.value + ", knob x " + toggleSwitch.spriteToggle.transform.localPosition.x.ToString("F2"));

// Length is read only after CalculateLength.
curve.CalculateLength();
Debug.Log("Curve: length " + curve.Length.ToString("F2") + ", middle " + curve.GetPoint(0.5f) + ", direction there " + curve.GetDirection(0.5f));

// Runs pcount frames of 0.02 s each. Zero or less runs none.
void Frames(int pcount)
{
	for (int i = 0; i < pcount; i++) Engine.Tick(0.02f);
}

// Physics sends OnTriggerEnter to both objects that meet.
void Meet(Collider pother)
{
	// The car's handler runs first, so a pickup is already picked up when its own handler sees the
	// car's collider.
	car.SendMessage("OnTriggerEnter", pother);
	pother.gameObject.SendMessage("OnTriggerEnter", carCollider);
}

void Trigger(EcoZoneTriggerType ptype, string pmessage)
{
	// Only triggers whose triggerType matches get the message, each with the car's collider as the
	// other.
	foreach (EcoZoneTrigger trigger in Object.FindObjectsOfType<EcoZoneTrigger>())
	{
		if (trigger.triggerType == ptype) trigger.gameObject.SendMessage(pmessage, carCollider);
	}
}

Collider Element<T>() where T : EcoZoneStaticElement, new()
{
	GameObject go = new GameObject(typeof(T).Name);
	// Awake runs inside AddComponent, so an element's Awake still sees ecoZone unset. It is set
	// just after.
	go.AddComponent<T>().ecoZone = zone;
	return go.AddComponent<BoxCollider>();
}

T Pickup<T>(string pname) where T : Pickup, new()
{
	GameObject go = new GameObject(pname);
	T pickup = go.AddComponent<T>();
	// The collider is added after the pickup component, so the pickup's Awake runs before the
	// object has one.
	go.AddComponent<BoxCollider>();
	// A passenger gets a child Model placed at its own position.
	if (pickup is Passenger) (pickup as Passenger).model = Tools.NewGameObject("Model", go.transform);
	return pickup;
}

GameObject Child(string pname)
{
	return Tools.NewGameObject(pname, menu.transform);
}
