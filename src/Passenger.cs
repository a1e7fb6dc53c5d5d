/*
 * A pickup that, when the player vehicle has a free seat, hides its model, disables its collider
 * and raises a pickup event; once released, it reappears at a random heading, moves forward and is
 * destroyed after three seconds.
 */
using UnityEngine;

public class Passenger : Pickup
{
  public GameObject model;

  private PassengerState state;

  public override void Update()
  {
    base.Update();

    if (state == PassengerState.Escaping)
    {
      // Translate works in local space, so the passenger runs 8 units per second along its random
      // heading.
      transform.Translate(Vector3.forward * 8f * Time.deltaTime);
    }
  }

  public override void OnPickup()
  {
    if (!PlayerVehicle.Instance.HasFreeSeats()) return;

    base.OnPickup();

    if (state != PassengerState.Idle) return;

    state = PassengerState.Inactive;

    model.SetActive(false);
    GetComponent<Collider>().enabled = false;

    AudioController.Play("passenger_pickup");

    EventManager.Call_EventPickupPassenger(this);
  }

  public void OnRelease()
  {
    state = PassengerState.Escaping;

    model.SetActive(true);
    transform.rotation = Quaternion.Euler(new Vector3(0f, Random.Range(-360, 360), 0f));

    AudioController.Play("passenger_release");

    EventManager.Call_EventReleasePassenger(this);

    Destroy(gameObject, 3f);
  }
}
